/*
 * The Language button: a choice is applied and saved, and the captions of the main window, the
 * audit trail and the password prompt follow it; the saved language is read back at start.
 */
using System.Globalization;
using DataLink_.Properties;
using DataLink_.Utils;

namespace DataLink_.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ChoosingItalianoTurnsTheCaptionsItalianAndEnglishTurnsThemBack()
        {
            Ui.Run(() =>
            {
                // No device is connected, so the captions checked are those of the empty main
                // window, such as the no-device label.
                clsShared.Device = null;
                CultureManager.ApplyCulture("en");
                using var form = new Form1();
                form.Show();
                Application.DoEvents();
                // The click handler returns only once the audit trail is closed, so the timer
                // closes it. The form stays in _auditTrailForm, which lets the test check that an
                // already built audit trail follows the language change.
                using var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Ui.Field<AuditTrailForm?>(form, "_auditTrailForm")?.Close();
                timer.Start();
                Ui.Call(form, "btnAuditTrail_Click", form, EventArgs.Empty);
                timer.Stop();
                var audit = Ui.Field<AuditTrailForm>(form, "_auditTrailForm");
                var menu = Ui.Field<ContextMenuStrip>(form, "cmsLanguage");

                // Item 1 of the language menu picks Italian, and item 0 picks English.
                menu.Items[1].PerformClick();

                Assert.Equal("Lingua", Ui.Field<Button>(form, "btnLanguage").Text);
                Assert.Equal("Cancella tutto", Ui.Field<Button>(form, "btnClearAll").Text);
                Assert.Equal("Canale 3", Ui.Field<GroupBox>(form, "grpChannel3").Text);
                Assert.Equal("Calibrazione", Ui.Field<Label>(form, "lblCalibrationTitle4").Text);
                Assert.Equal("Disconnesso", Ui.Field<Label>(form, "lblChannel2Status").Text);
                Assert.Equal("Nessun dispositivo", Ui.Field<Label>(form, "lblDeviceModel").Text);
                Assert.Equal("Registro eventi", audit.Text);
                Assert.Equal("Esporta PDF", Ui.Field<Button>(audit, "btnExportPDF").Text);
                Assert.Equal("Utente", Ui.Field<DataGridView>(audit, "dataGridView").Columns[2].HeaderText);
                // A PasswordForm created after the switch takes the Italian captions too.
                using (var prompt = new PasswordForm())
                    Assert.Equal("Annulla", Ui.Field<Button>(prompt, "btnCancel").Text);
                // The short date format changes to day first along with the language.
                Assert.Equal("dd/MM/yyyy", clsShared.DateShortFormat);
                // Reload reads the saved settings back, so the check proves the choice was
                // persisted and not only held in memory.
                Settings.Default.Reload();
                Assert.Equal("it", Settings.Default.Language);

                menu.Items[0].PerformClick();

                Assert.Equal("Language", Ui.Field<Button>(form, "btnLanguage").Text);
                Assert.Equal("Channel 3", Ui.Field<GroupBox>(form, "grpChannel3").Text);
                Assert.Equal("Audit Trail", audit.Text);
                Settings.Default.Reload();
                Assert.Equal("en", Settings.Default.Language);
                // The audit trail outlives its closing, so it is disposed here.
                audit.Dispose();
            });
        }

        [Fact]
        public void BlankSavedLanguageStartsInEnglishAndAnUnknownCodeIsNotSaved()
        {
            Ui.Run(() =>
            {
                // A value of only spaces counts as no saved language.
                Settings.Default.Language = "  ";
                CultureManager.ApplySavedCulture();
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);

                Settings.Default.Language = "en";
                // An unknown code throws before anything is saved, so the setting keeps "en".
                Assert.Throws<CultureNotFoundException>(() => CultureManager.ChangeAndPersist("not-a-language"));
                Assert.Equal("en", Settings.Default.Language);
            });
        }
    }
}
