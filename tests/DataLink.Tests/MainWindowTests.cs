/*
 * The main window as the program starts it: its layout, the calibration strip of channel 1, the
 * border of the main panel and the password prompt behind the device label.
 */
using System.Drawing;
using DataLink_.Utils;

namespace DataLink_.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The boxes are listed top to bottom, since the stacking checks compare each box with the
        /// one before it.
        /// </summary>
        private static GroupBox[] Channels(Form1 form) =>
            new[] { "grpChannel1", "grpChannel2", "grpChannel3", "grpChannel4" }.Select(n => Ui.Field<GroupBox>(form, n)).ToArray();

        [Fact]
        public void MainWindowOpensWithItsLayout()
        {
            Ui.Run(() =>
            {
                // Started from a shortcut, the working folder is not the program's.
                string folder = Directory.GetCurrentDirectory();
                // Building a Form1 with the temporary folder as working directory must not throw.
                // The folder is restored in finally so later tests keep theirs.
                Directory.SetCurrentDirectory(Path.GetTempPath());
                try { using var elsewhere = new Form1(); }
                finally { Directory.SetCurrentDirectory(folder); }

                using var form = new Form1();
                form.Show();
                Application.DoEvents();

                Assert.Equal("Data Link+", form.Text);
                Assert.Equal("No Device", Ui.Field<Label>(form, "lblDeviceModel").Text);
                // Without a device, the Audit Trail button stays hidden.
                Assert.False(Ui.Field<Button>(form, "btnAuditTrail").Visible);
                Assert.True(Ui.Field<DataGridView>(form, "dataGridView").Visible);
                Assert.True(Ui.Field<Panel>(form, "panelChart").Visible);
                var channels = Channels(form);
                // Each channel box must start below the bottom of the one above, so none overlap.
                for (int i = 1; i < channels.Length; i++)
                    Assert.True(channels[i].Top > channels[i - 1].Bottom);

                var panel = Ui.Field<Panel>(form, "panelMain");
                // The panel is drawn into a bitmap and sampled half way down. Column 0 must have
                // the border colour and column 1 white, so the border is one pixel wide.
                using var bitmap = new Bitmap(panel.Width, panel.Height);
                panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                Assert.Equal(Color.FromArgb(233, 236, 239).ToArgb(), bitmap.GetPixel(0, panel.Height / 2).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(1, panel.Height / 2).ToArgb());
            });
        }

        [Fact]
        public void CalibrationButtonHidesAndShowsTheStripAndRestacksTheChannels()
        {
            Ui.Run(() =>
            {
                using var form = new Form1();
                form.Show();
                Application.DoEvents();
                var button = Ui.Field<Button>(form, "btnCalibrationInfo");
                var strip = Ui.Field<Panel>(form, "pnlCalibration");
                var channels = Channels(form);

                // Hiding the strip must shrink channel 1 to 135 and move every later box up to 10
                // pixels below the one before it.
                button.PerformClick();
                Assert.False(strip.Visible);
                Assert.Equal(135, channels[0].Height);
                for (int i = 1; i < channels.Length; i++)
                    Assert.Equal(channels[i - 1].Bottom + 10, channels[i].Top);

                // Showing the strip again restores the height of 193 and moves channel 2 back down
                // with the same gap.
                button.PerformClick();
                Assert.True(strip.Visible);
                Assert.Equal(193, channels[0].Height);
                Assert.Equal(channels[0].Bottom + 10, channels[1].Top);
            });
        }

        [Theory]
        [InlineData("DataLink+Dev", "btnOk", "Utility access granted")]
        [InlineData("DataLink+Dev", "btnCancel", "Utility access cancelled")]
        public void DeviceLabelOpensThePasswordPromptAndLogsItsOutcome(string password, string button, string expected)
        {
            Ui.Run(() =>
            {
                using var form = new Form1();
                form.Show();
                Application.DoEvents();
                using var timer = new System.Windows.Forms.Timer { Interval = 50 };
                // The label handler returns only after the prompt closes, so the timer fills it in
                // and clicks the button. It stops first so that it acts only once.
                timer.Tick += (s, e) =>
                {
                    var prompt = Application.OpenForms.OfType<PasswordForm>().FirstOrDefault();
                    if (prompt == null) return;
                    timer.Stop();
                    Ui.Field<TextBox>(prompt, "txtPassword").Text = password;
                    Ui.Field<Button>(prompt, button).PerformClick();
                };
                timer.Start();

                Ui.Call(form, "lblDeviceModel_Click_1", form, EventArgs.Empty);

                // The outcome must be the newest log entry, under the UI category.
                Assert.EndsWith("[UI] " + expected, LogService.GetLogHistory().Last());
            });
        }

        [Fact]
        public void EnterChecksThePasswordWhenPressedNotWhenReleased()
        {
            Ui.Run(() =>
            {
                using var prompt = new PasswordForm();
                prompt.Show();
                var box = Ui.Field<TextBox>(prompt, "txtPassword");
                box.Text = "DataLink+Dev";

                // The release of the Enter that closed the "Invalid password!" box reaches the box.
                Ui.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Enter));
                Assert.False(prompt.IsAuthenticated);

                // Only the key press checks the password and authenticates.
                Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(prompt.IsAuthenticated);
            });
        }
    }
}
