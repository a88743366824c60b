/*
 * Example of MultiviewItemControl, the reading tile: one window with a tile for each state it
 * shows: a stable reading, a held one, one in a high alarm, one in a low alarm, one in big view,
 * and a last tile without the separator line.
 */
using DataLink_;

var tiles = new[]
{
    new MultiviewItemControl { Mode = "pH", MeasureValue = "7.01", MeasureUnit = "pH", Temperature = "25.0", ProbeId = "P-101", Stable = true },
    new MultiviewItemControl { Mode = "COND", MeasureValue = "1413", MeasureUnit = "µS/cm", Temperature = "24.8", ModeColor = Color.SteelBlue, Stable = true, Hold = true },
    new MultiviewItemControl { Mode = "ORP", MeasureValue = "612", MeasureUnit = "mV", ModeColor = Color.DarkOrange, IsAlarmMax = true, Alarm = true },
    new MultiviewItemControl { Mode = "O2", MeasureValue = "1.2", MeasureUnit = "mg/L", Temperature = "77.0", TemperatureMeasureUnit = "°F", ModeColor = Color.Teal, IsAlarmMin = true, Alarm = true },
    new MultiviewItemControl { Mode = "ISE", MeasureValue = "12.5", MeasureUnit = "ppm", ModeColor = Color.Purple, ProbeId = "I-7", BigView = true, Stable = true },
    new MultiviewItemControl { Mode = "pH", MeasureValue = "---", MeasureUnit = "pH", IsLastOnScreen = true }
};

var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.White };
panel.Controls.AddRange(tiles);
var form = new Form { Text = "MultiviewItemControl example", ClientSize = new Size(320, tiles.Sum(t => t.Height) + 20), BackColor = Color.White };
form.Controls.Add(panel);
Application.EnableVisualStyles();
Application.Run(form);
