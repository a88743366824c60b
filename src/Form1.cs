/*
 * Code-behind of the main window. The layout in Form1.Designer.cs reads its sizes from the
 * constants below. When the window is first shown it searches the serial ports for the meter and
 * keeps the first that answers in clsShared.Device, then checks for updates; the Audit Trail
 * button opens the one AuditTrailForm. The calibration button shows or hides the calibration strip
 * of channel 1 and stacks channels 2 to 4 under it again; the main panel gets a thin border; a
 * click on the device label opens the password prompt of the utility access and logs its outcome.
 * The Language button offers English and Italiano; a choice is saved and every fixed caption of
 * this window and of the audit trail follows it.
 */
using System.IO.Ports;
using DataLink_.Utils;

namespace DataLink_
{
    public partial class Form1 : Form
    {
        private const int HEADER_HEIGHT = 65;
        private const int SIDEBAR_LEFT_WIDTH = 80;
        private const int MARGIN = 10;
        private const int CHANNEL_HEIGHT_COLLAPSED = 50;
        private const int CHANNEL_HEIGHT_WITHOUT_CALIBRATION = 135;
        private const int CHANNEL_HEIGHT_WITH_CALIBRATION = 193;

        private AuditTrailForm? _auditTrailForm;
        /// <summary>
        /// Follows the current UI culture, as AuditTrailForm's does.
        /// </summary>
        private System.Resources.ResourceManager _ResourceManager;
        private ContextMenuStrip cmsLanguage = new ContextMenuStrip();

        public Form1()
        {
            _ResourceManager = new System.Resources.ResourceManager(typeof(Form1));
            InitializeComponent();
            cmsLanguage.Items.Add("English", Properties.Resources.usa_50, (s, e) => ChangeLanguage("en"));
            cmsLanguage.Items.Add("Italiano", Properties.Resources.italia_50, (s, e) => ChangeLanguage("it"));
            btnLanguage.Click += (s, e) => cmsLanguage.Show(btnLanguage, new Point(btnLanguage.Width, 0));
            btnAuditTrail.Click += btnAuditTrail_Click;
            Shown += Form1_Shown;
            // The saved language, applied before the window was created, shows at start.
            Translate();
        }

        /// <summary>
        /// An unknown code throws in CultureManager before it is saved.
        /// </summary>
        private void ChangeLanguage(string languageCode)
        {
            CultureManager.ChangeAndPersist(languageCode);
            Translate();
            _auditTrailForm?.Translate();
        }

        /// <summary>
        /// Sets every fixed caption from the resources of the current UI culture, with the English
        /// text where a resource is missing; the device name stays while a meter is connected.
        /// </summary>
        private void Translate()
        {
            bttSaveFile.Text = _ResourceManager.GetString("bttSaveFile.Text") ?? "Save File";
            btnAuditTrail.Text = _ResourceManager.GetString("btnAuditTrail.Text") ?? "Audit Trail";
            btnAnalysis.Text = _ResourceManager.GetString("btnAnalysis.Text") ?? "Analysis";
            bttOpenFile.Text = _ResourceManager.GetString("bttOpenFile.Text") ?? "Open File";
            btnInterval.Text = _ResourceManager.GetString("btnInterval.Text") ?? "Interval";
            btnGetData.Text = _ResourceManager.GetString("btnGetData.Text") ?? "Get Data";
            btnDownload.Text = _ResourceManager.GetString("btnDownload.Text") ?? "Download all";
            btnExcel.Text = _ResourceManager.GetString("btnExcel.Text") ?? "Excel";
            btnPDF.Text = _ResourceManager.GetString("btnPDF.Text") ?? "PDF";
            btnLanguage.Text = _ResourceManager.GetString("btnLanguage.Text") ?? "Language";
            btnSettings.Text = _ResourceManager.GetString("btnSettings.Text") ?? "Settings";
            lblTable.Text = _ResourceManager.GetString("lblTable.Text") ?? "Table";
            lblChartTitle.Text = _ResourceManager.GetString("lblChartTitle.Text") ?? "Chart";
            btnClearAll.Text = _ResourceManager.GetString("btnClearAll.Text") ?? "Clear All";

            GroupBox[] channels = { grpChannel1, grpChannel2, grpChannel3, grpChannel4 };
            Label[] calibrationTitles = { lblCalibrationTitle, lblCalibrationTitle2, lblCalibrationTitle3, lblCalibrationTitle4 };
            Label[] statuses = { lblChannel1Status, lblChannel2Status, lblChannel3Status, lblChannel4Status };
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i].Text = (_ResourceManager.GetString("Channel") ?? "Channel") + " " + (i + 1);
                calibrationTitles[i].Text = _ResourceManager.GetString("Calibration") ?? "Calibration";
                statuses[i].Text = _ResourceManager.GetString("Disconnected") ?? "Disconnected";
            }

            if (clsShared.Device == null)
                lblDeviceModel.Text = _ResourceManager.GetString("NoDevice") ?? "No Device";
        }

        /// <summary>
        /// With no meter on any port the layout's "No Device" texts stay. The update check follows
        /// the device search.
        /// </summary>
        private async void Form1_Shown(object? sender, EventArgs e)
        {
            foreach (string portName in SerialPort.GetPortNames())
            {
                clsDevice device = new clsDevice();
                if (device.Connect(portName))
                {
                    clsShared.Device = device;
                    lblDeviceModel.Text = device.ModelName;
                    lblDeviceInfo.Text = $"S/N: {device.SerialNumber}     Port: {portName}     Connection: ✓ Connected";
                    btnAuditTrail.Visible = true;
                    break;
                }
            }
            await UpdateChecker.CheckForUpdatesAsync();
        }

        /// <summary>
        /// Closing the audit trail only hides it, so the same window and its rows come back.
        /// </summary>
        private void btnAuditTrail_Click(object? sender, EventArgs e)
        {
            _auditTrailForm ??= new AuditTrailForm(this);
            _auditTrailForm.ShowDialog(this);
            // Mono leaves the owner disabled when a modal window ends by hiding itself.
            Enabled = true;
        }

        private void btnCalibrationInfo_Click(object? sender, EventArgs e)
        {
            bool show = !pnlCalibration.Visible;
            pnlCalibration.Visible = show;
            grpChannel1.Height = show ? CHANNEL_HEIGHT_WITH_CALIBRATION : CHANNEL_HEIGHT_WITHOUT_CALIBRATION;
            grpChannel2.Top = grpChannel1.Bottom + MARGIN;
            grpChannel3.Top = grpChannel2.Bottom + MARGIN;
            grpChannel4.Top = grpChannel3.Bottom + MARGIN;
        }

        private void panelMain_Paint(object? sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(233, 236, 239), 1))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, panelMain.Width - 1, panelMain.Height - 1);
            }
        }

        private void lblDeviceModel_Click_1(object? sender, EventArgs e)
        {
            using (var passwordForm = new PasswordForm())
            {
                passwordForm.ShowDialog(this);
                LogService.Info(LogCategory.UI, passwordForm.IsAuthenticated ? "Utility access granted" : "Utility access cancelled");
            }
        }
    }
}
