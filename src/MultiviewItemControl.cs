/*
 * Builds a fixed-layout tile for one reading and keeps it in sync through setter-driven
 * properties. Each public property stores its value in a backing field, then pushes it to its
 * child control. InitializeComponent reads those field defaults when it builds the children, so a
 * new tile shows "---" with an empty mode and unit. Stable and Hold share state: the stable dot
 * shows only while the reading is not held. The alarm properties together decide the value color
 * and the direction arrow. BigView swaps fonts and height, and OnPaint draws a separator under
 * every tile except the last.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataLink_.Properties;

namespace DataLink_
{
    /// <summary>
    /// Compact item for multiview cards
    /// </summary>
    public class MultiviewItemControl : UserControl
    {
        private Panel pnlColorIndicator;
        private Label lblMode;
        private Label lblValue;
        private Label lblUnit;
        private Label lblTemperature;
        private PictureBox pctStable;
        private PictureBox pctAlarm;
        private PictureBox pctAlarmArrow;
        private Label lblProbeId;
        private Label lblHold;

        /// <summary>
        /// Field initializers run before this body, so InitializeComponent sees the defaults.
        /// UpdateLayout then applies the compact sizes, because BigView starts false.
        /// </summary>
        public MultiviewItemControl()
        {
            InitializeComponent();
            UpdateLayout();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = Color.White;
            this.Size = new Size(300, 56);
            this.Padding = new Padding(0);
            this.Margin = new Padding(0);

            // Color indicator (small vertical bar)
            pnlColorIndicator = new Panel
            {
                Size = new Size(6, 40),
                Location = new Point(4, 8),
                BackColor = _modeColor
            };
            ApplyRoundedCorners(pnlColorIndicator, 3);

            // Mode label - small bold text
            lblMode = new Label
            {
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.FromArgb(73, 80, 87),
                Location = new Point(16, 6),
                Size = new Size(60, 18),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = _mode
            };

            // Main value - large bold number
            lblValue = new Label
            {
                Font = new Font("Segoe UI", 16F, FontStyle.Bold),
                ForeColor = Color.FromArgb(33, 37, 41),
                Location = new Point(96, 2),
                Size = new Size(110, 30),
                TextAlign = ContentAlignment.MiddleRight,
                Text = _measureValue
            };

            // Unit shown in smaller, lighter font
            lblUnit = new Label
            {
                Font = new Font("Segoe UI", 10F, FontStyle.Regular),
                ForeColor = Color.FromArgb(108, 117, 125),
                Location = new Point(208, 8),
                Size = new Size(55, 20),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = _measureUnit
            };

            // Temperature on second line - small gray text
            lblTemperature = new Label
            {
                Font = new Font("Segoe UI", 9F, FontStyle.Regular),
                ForeColor = Color.FromArgb(108, 117, 125),
                Location = new Point(96, 32),
                Size = new Size(110, 16),
                TextAlign = ContentAlignment.MiddleRight,
                Text = ""
            };

            // Indicators - positioned at right side
            pctStable = new PictureBox
            {
                Size = new Size(16, 16),
                Location = new Point(this.Width - 36, 20),
                BackColor = Color.Transparent,
                Visible = false,
                Anchor = AnchorStyles.Right | AnchorStyles.Top
            };
            DrawStableIndicator();

            pctAlarm = new PictureBox
            {
                Size = new Size(16, 16),
                Location = new Point(this.Width - 18, 20),
                BackColor = Color.Transparent,
                Visible = false,
                Anchor = AnchorStyles.Right | AnchorStyles.Top
            };

            pctAlarmArrow = new PictureBox
            {
                Size = new Size(16, 20),
                Location = new Point(78, 18),
                BackColor = Color.Transparent,
                Visible = false
            };

            // Probe ID label - bottom left, small gray text
            lblProbeId = new Label
            {
                Font = new Font("Segoe UI", 7.5F, FontStyle.Regular),
                ForeColor = Color.FromArgb(108, 117, 125),
                Location = new Point(16, 28),
                Size = new Size(80, 14),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = ""
            };

            // HOLD label - yellow text
            lblHold = new Label
            {
                Font = new Font("Segoe UI", 8F, FontStyle.Bold),
                ForeColor = Color.FromArgb(255, 193, 7),
                Location = new Point(16, 38),
                Size = new Size(50, 14),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "HOLD",
                Visible = false
            };

            this.Controls.Add(pnlColorIndicator);
            this.Controls.Add(lblMode);
            this.Controls.Add(lblValue);
            this.Controls.Add(lblUnit);
            this.Controls.Add(lblTemperature);
            this.Controls.Add(pctStable);
            this.Controls.Add(pctAlarm);
            this.Controls.Add(pctAlarmArrow);
            this.Controls.Add(lblProbeId);
            this.Controls.Add(lblHold);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Renders the dot once into a 16x16 bitmap, as a 12-pixel circle inset 2 pixels on each
        /// side so the antialiased edge stays inside the image. After this, Stable only toggles
        /// visibility.
        /// </summary>
        private void DrawStableIndicator()
        {
            // Draw a filled circle as stable indicator
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (var brush = new SolidBrush(Color.FromArgb(25, 135, 84)))
                {
                    g.FillEllipse(brush, 2, 2, 12, 12);
                }
            }
            pctStable.Image = bitmap;
        }

        // Public properties
        private Color _modeColor = Color.FromArgb(25, 135, 84);
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ModeColor
        {
            get => _modeColor;
            // Empty or Transparent falls back to the initial default color, so the bar never
            // vanishes against the white background.
            set
            {
                // Ensure minimum visible color
                if (value.IsEmpty || value == Color.Transparent)
                {
                    _modeColor = Color.FromArgb(25, 135, 84);
                }
                else
                {
                    _modeColor = value;
                }
                // The null guard keeps the setter from failing if the bar does not exist yet; the
                // field is still stored for InitializeComponent to read.
                if (pnlColorIndicator != null) pnlColorIndicator.BackColor = _modeColor;
            }
        }

        private string _mode = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Mode
        {
            get => _mode;
            set { _mode = value; if (lblMode != null) lblMode.Text = value; }
        }

        private string _measureValue = "---";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MeasureValue
        {
            get => _measureValue;
            set { _measureValue = value; if (lblValue != null) lblValue.Text = value; }
        }

        private string _measureUnit = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MeasureUnit
        {
            get => _measureUnit;
            set { _measureUnit = value; if (lblUnit != null) lblUnit.Text = value; }
        }

        private string _temperature = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Temperature
        {
            get => _temperature;
            set { _temperature = value; UpdateTemperatureDisplay(); }
        }

        private string _temperatureMeasureUnit = "°C";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TemperatureMeasureUnit
        {
            get => _temperatureMeasureUnit;
            set { _temperatureMeasureUnit = value; UpdateTemperatureDisplay(); }
        }

        private bool _stable = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Stable
        {
            get => _stable;
            // The dot stays hidden while Hold is on, even if the reading is stable.
            set { _stable = value; if (pctStable != null) pctStable.Visible = value && !_hold; }
        }

        private bool _hold = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Hold
        {
            get => _hold;
            // Clearing Hold restores the dot only if Stable is still true: Stable=true with
            // Hold=true hides it, and Hold=false shows it again.
            set { _hold = value; if (lblHold != null) lblHold.Visible = value; if (pctStable != null) pctStable.Visible = _stable && !value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HoldText
        {
            get => lblHold?.Text ?? "HOLD";
            // Null or empty text is ignored, so the label keeps its last text.
            set { if (lblHold != null && !string.IsNullOrEmpty(value)) lblHold.Text = value; }
        }

        private bool _alarm = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Alarm
        {
            get => _alarm;
            // Blue while IsAlarmMin is true, otherwise red, and the default dark text when false;
            // IsAlarmMin applies it again when it changes.
            set { _alarm = value; if (lblValue != null) lblValue.ForeColor = value ? (_isAlarmMin ? Color.Blue : Color.Red) : Color.FromArgb(33, 37, 41); }
        }

        private bool _isAlarmMin = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAlarmMin { get => _isAlarmMin; set { _isAlarmMin = value; UpdateAlarmArrow(); Alarm = _alarm; } }

        private bool _isAlarmMax = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAlarmMax { get => _isAlarmMax; set { _isAlarmMax = value; UpdateAlarmArrow(); } }

        /// <summary>
        /// A null or empty id blanks the label; any other id gets a prefix, so "A7" shows as "ID:
        /// A7".
        /// </summary>
        private string _probeId = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ProbeId { get => _probeId; set { _probeId = value; if (lblProbeId != null) lblProbeId.Text = string.IsNullOrEmpty(value) ? "" : "ID: " + value; } }

        private bool _bigView = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BigView { get => _bigView; set { _bigView = value; UpdateLayout(); } }

        /// <summary>
        /// Only OnPaint reads this, and the setter does not repaint, so the separator changes on
        /// the next paint.
        /// </summary>
        private bool _isLastOnScreen = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsLastOnScreen { get => _isLastOnScreen; set { _isLastOnScreen = value; } }

        /// <summary>
        /// Joins value and unit with a space, so "23.5" and "°C" give "23.5 °C". An empty
        /// temperature clears the label even if a unit is set.
        /// </summary>
        private void UpdateTemperatureDisplay()
        {
            if (lblTemperature != null)
            {
                if (!string.IsNullOrEmpty(_temperature))
                {
                    lblTemperature.Text = _temperature + " " + _temperatureMeasureUnit;
                }
                else
                {
                    lblTemperature.Text = "";
                }
            }
        }

        /// <summary>
        /// Switches between two fixed sizes: 66 px high with 20/12 pt fonts, or 56 px with 16/10
        /// pt. Only the height, the value and unit fonts, and the value label's size change; every
        /// child keeps its position.
        /// </summary>
        private void UpdateLayout()
        {
            Font? oldValueFont = lblValue?.Font, oldUnitFont = lblUnit?.Font;
            if (_bigView)
            {
                this.Height = 66;
                if (lblValue != null) lblValue.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
                if (lblValue != null) lblValue.Size = new Size(120, 34);
                if (lblUnit != null) lblUnit.Font = new Font("Segoe UI", 12F, FontStyle.Regular);
            }
            else
            {
                this.Height = 56;
                if (lblValue != null) lblValue.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
                if (lblValue != null) lblValue.Size = new Size(110, 30);
                if (lblUnit != null) lblUnit.Font = new Font("Segoe UI", 10F, FontStyle.Regular);
            }
            oldValueFont?.Dispose();
            oldUnitFont?.Dispose();
        }

        /// <summary>
        /// When both limit flags are true, the red upward arrow wins because the max flag is tested
        /// first.
        /// </summary>
        private void UpdateAlarmArrow()
        {
            if (pctAlarmArrow == null) return;
            if (_isAlarmMax)
            {
                DrawArrow(Color.Red, true);
                pctAlarmArrow.Visible = true;
            }
            else if (_isAlarmMin)
            {
                DrawArrow(Color.Blue, false);
                pctAlarmArrow.Visible = true;
            }
            else
            {
                pctAlarmArrow.Visible = false;
            }
        }

        /// <summary>
        /// Draws a filled triangle in a new 16x20 bitmap. The upward one has its tip at (8,1) and
        /// base at y=13; the downward one mirrors it with its tip at (8,19) and base at y=7.
        /// </summary>
        private void DrawArrow(Color color, bool pointUp)
        {
            var bitmap = new Bitmap(16, 20);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                Point[] points;
                if (pointUp)
                    points = new Point[] { new Point(8, 1), new Point(15, 13), new Point(1, 13) };
                else
                    points = new Point[] { new Point(8, 19), new Point(15, 7), new Point(1, 7) };
                using (var brush = new SolidBrush(color))
                {
                    g.FillPolygon(brush, points);
                }
            }
            var oldBitmap = pctAlarmArrow.Image;
            pctAlarmArrow.Image = bitmap;
            oldBitmap?.Dispose();
        }

        /// <summary>
        /// Clips the control to four quarter arcs of diameter 2*radius, taken from the control's
        /// size at call time, so the size must be set first. For the 6x40 bar with radius 3, the
        /// arcs span the full width, so both ends become semicircles.
        /// </summary>
        private void ApplyRoundedCorners(Control control, int radius)
        {
            if (control == null) return;
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, radius * 2, radius * 2, 180, 90);
            path.AddArc(control.Width - radius * 2, 0, radius * 2, radius * 2, 270, 90);
            path.AddArc(control.Width - radius * 2, control.Height - radius * 2, radius * 2, radius * 2, 0, 90);
            path.AddArc(0, control.Height - radius * 2, radius * 2, radius * 2, 90, 90);
            path.CloseAllFigures();
            control.Region = new Region(path);
        }

        /// <summary>
        /// The line sits on the bottom pixel row, inset 16 px on each side, for example from x=16
        /// to x=284 on a 300-wide tile.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draw subtle bottom border/shadow - skip for last item
            if (!_isLastOnScreen)
            {
                using (var pen = new Pen(Color.FromArgb(233, 236, 239), 1))
                {
                    e.Graphics.DrawLine(pen, 16, this.Height - 1, this.Width - 16, this.Height - 1);
                }
            }
        }
    }
}
