/*
 * The rules of the reading tile: value colour and arrow from the alarm flags, the stable dot hidden
 * while held, the probe id prefix, the temperature text, and the big and compact sizes.
 */
using System.Drawing;

namespace DataLink_.Tests
{
    /// <summary>
    /// Each test builds a MultiviewItemControl in a shown Form on Ui.Run's STA thread, sets its
    /// public properties, then reads its private child controls by name through Ui.Field to check
    /// what the tile displays. The theory checks three alarm-flag combinations; the fact drives one
    /// tile through a sequence of setters, so each assert depends on the state the earlier lines
    /// left.
    /// </summary>
    public class MultiviewItemControlTests
    {
        /// <summary>
        /// Rows cover no alarm, a max alarm and a min alarm; the colour strings are parsed with
        /// ColorTranslator.FromHtml.
        /// </summary>
        [Theory]
        [InlineData(false, false, false, "#212529", false)]
        [InlineData(true, false, true, "#FF0000", true)]
        [InlineData(false, true, true, "#0000FF", true)]
        public void AlarmFlagsSetTheValueColourAndTheArrow(bool isAlarmMax, bool isAlarmMin, bool alarm, string colour, bool arrow)
        {
            // Failures inside the lambda come back wrapped as the inner exception of Ui.Run's "UI
            // work failed".
            Ui.Run(() =>
            {
                using var form = new Form();
                var tile = new MultiviewItemControl { IsAlarmMax = isAlarmMax, IsAlarmMin = isAlarmMin, Alarm = alarm };
                form.Controls.Add(tile);
                // In WinForms a child reports Visible as false while its parent is hidden, so the
                // form must be shown before any Visible check.
                form.Show();

                // ToArgb compares only the colour values, not whether a Color is named.
                Assert.Equal(ColorTranslator.FromHtml(colour).ToArgb(), Ui.Field<Label>(tile, "lblValue").ForeColor.ToArgb());
                Assert.Equal(arrow, Ui.Field<PictureBox>(tile, "pctAlarmArrow").Visible);
            });
        }

        [Fact]
        public void HoldHidesTheStableDotAndTextsAndSizesFollowTheirProperties()
        {
            Ui.Run(() =>
            {
                using var form = new Form();
                var tile = new MultiviewItemControl { Stable = true, ProbeId = "P-101", Temperature = "25.0" };
                form.Controls.Add(tile);
                form.Show();
                var dot = Ui.Field<PictureBox>(tile, "pctStable");
                var hold = Ui.Field<Label>(tile, "lblHold");

                Assert.True(dot.Visible);
                tile.Hold = true;
                Assert.False(dot.Visible);
                Assert.True(hold.Visible);
                // Stable is still true, so clearing Hold should bring the dot back.
                tile.Hold = false;
                Assert.True(dot.Visible);

                Assert.Equal("ID: P-101", Ui.Field<Label>(tile, "lblProbeId").Text);
                // An empty ProbeId clears the label rather than leaving the "ID: " prefix.
                tile.ProbeId = "";
                Assert.Equal("", Ui.Field<Label>(tile, "lblProbeId").Text);
                Assert.Equal("25.0 °C", Ui.Field<Label>(tile, "lblTemperature").Text);
                // The assert above shows that °C is the default unit.
                tile.TemperatureMeasureUnit = "°F";
                Assert.Equal("25.0 °F", Ui.Field<Label>(tile, "lblTemperature").Text);
                tile.Temperature = "";
                Assert.Equal("", Ui.Field<Label>(tile, "lblTemperature").Text);

                // Compact is 56 pixels high with a 16-point value font; BigView gives 66 and 20.
                Assert.Equal(56, tile.Height);
                tile.BigView = true;
                Assert.Equal(66, tile.Height);
                Assert.Equal(20F, Ui.Field<Label>(tile, "lblValue").Font.Size);
                tile.BigView = false;
                Assert.Equal(56, tile.Height);
                Assert.Equal(16F, Ui.Field<Label>(tile, "lblValue").Font.Size);
            });
        }
    }
}
