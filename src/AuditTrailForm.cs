/*
 * Reads the connected device's event log into a read-only grid and writes the grid's contents to a
 * landscape A4 PDF. UpdateData first asks clsShared.Device for the event count and then for the
 * events, and turns each entry into a date, a type label, a profile label and a one-line detail
 * through the helper methods. It runs once after the form is first shown and again on each Refresh
 * click. The export reads only what is already in the grid, plus device details read at export
 * time. Captions come from the ResourceManager with English fallbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace DataLink_
{
    /// <summary> 
    /// AuditTrailForm — Event log viewer with export functionality.
    /// Translated, non-resizable, modern design.
    /// </summary>
    public class AuditTrailForm : Form
    {
        #region Fields

        private Panel pnlHeader;
        private Label lblTitle;
        private Panel pnlContent;
        private Panel pnlToolbar;
        private Button btnExportPDF;
        private Button btnRefresh;
        private DataGridView dataGridView;
        /// <summary>
        /// Shared by every export; the export handler resets its title, filter and suggested name
        /// before each use.
        /// </summary>
        SaveFileDialog sfdFileToSave;
        /// <summary>
        /// Hidden except while rows load or a PDF is written; UpdateData sets its Maximum to the
        /// device's event count.
        /// </summary>
        private ProgressBar pgbProgress;
        
        private Form1 _mainForm;
        /// <summary>
        /// Built from the form's own type, so lookups search the resources named after
        /// AuditTrailForm and follow the current UI culture.
        /// </summary>
        private ResourceManager _ResourceManager;
        /// <summary>
        /// Disposed in Dispose; child controls are disposed through the form's Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The controls must exist before LocalizeForm runs, because it writes into their Text and
        /// HeaderText properties.
        /// </summary>
        public AuditTrailForm(Form1 mainForm)
        {
            _mainForm = mainForm;
            // Initialize ResourceManager directly
            _ResourceManager = new ResourceManager(typeof(AuditTrailForm));
            
            InitializeComponent();
            // Localize manually to ensure correct ResourceManager usage
            LocalizeForm();
            
            // Update data when form is displayed to ensure everything is loaded properly
            this.Shown += AuditTrailForm_Shown;
        }

        /// <summary>
        /// Handles only the first Shown event, so the device is read once when the window opens;
        /// later reloads come from Refresh or a call to UpdateData.
        /// </summary>
        private void AuditTrailForm_Shown(object sender, EventArgs e)
        {
            // Use BeginInvoke to allow immediate UI paint before data processing
            this.BeginInvoke(new Action(() => 
            {
                // Queued through BeginInvoke so the empty form paints before UpdateData blocks the
                // UI thread talking to the device.
                UpdateData();
            }));
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the fixed 900x600 layout: a purple header strip, then a content panel holding the
        /// toolbar, the grid and the progress bar. The grid gets four columns (Date, Type, User,
        /// Info), and LocalizeForm and the PDF export both depend on that count and order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new Panel();
            this.lblTitle = new Label();
            this.pnlContent = new Panel();
            this.pnlToolbar = new Panel();
            this.btnExportPDF = new Button();
            this.btnRefresh = new Button();
            this.dataGridView = new DataGridView();
            this.pgbProgress = new ProgressBar();
            this.sfdFileToSave = new SaveFileDialog();

            // Suspend layout to prevent flickering during setup
            this.pnlHeader.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlToolbar.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();

            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(127, 85, 224);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 60);
            this.pnlHeader.TabIndex = 0;

            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(20, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Audit Trail";

            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pnlToolbar);
            this.pnlContent.Controls.Add(this.dataGridView);
            this.pnlContent.Controls.Add(this.pgbProgress);
            this.pnlContent.Location = new System.Drawing.Point(0, 60);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new Padding(20);
            this.pnlContent.Size = new System.Drawing.Size(900, 540);
            this.pnlContent.TabIndex = 1;

            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlToolbar.BackColor = System.Drawing.Color.White;
            this.pnlToolbar.Controls.Add(this.btnExportPDF);
            this.pnlToolbar.Controls.Add(this.btnRefresh);
            this.pnlToolbar.Location = new System.Drawing.Point(20, 10);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(860, 40);
            this.pnlToolbar.TabIndex = 0;

            // 
            // btnExportPDF
            // 
            this.btnExportPDF.Location = new System.Drawing.Point(0, 5);
            this.btnExportPDF.Name = "btnExportPDF";
            this.btnExportPDF.Size = new System.Drawing.Size(100, 30);
            this.btnExportPDF.TabIndex = 1;
            this.btnExportPDF.Text = "Export PDF";
            this.btnExportPDF.UseVisualStyleBackColor = true;
            this.btnExportPDF.Click += new System.EventHandler(this.BtnExportPDF_Click);

            // 
            // btnRefresh - Right aligned
            // 
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.Location = new System.Drawing.Point(760, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 30);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);


            // 
            // dataGridView
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(73, 80, 87);
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(73, 80, 87);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;

            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(52, 58, 64);
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(206, 212, 218);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(33, 37, 41);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeight = 38;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(233, 236, 239);
            this.dataGridView.Location = new System.Drawing.Point(20, 60);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 32;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(860, 430);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.Columns.Add("colDate", "Date");
            this.dataGridView.Columns.Add("colType", "Type");
            this.dataGridView.Columns.Add("colUser", "User");
            this.dataGridView.Columns.Add("colInfo", "Info");

            this.dataGridView.Columns["colDate"].Width = 150;
            this.dataGridView.Columns["colType"].Width = 200;
            this.dataGridView.Columns["colUser"].Width = 180;
            this.dataGridView.Columns["colInfo"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // 
            // pgbProgress
            // 
            this.pgbProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pgbProgress.Location = new System.Drawing.Point(20, 500);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(300, 20);
            this.pgbProgress.TabIndex = 2;
            this.pgbProgress.Visible = false;

          

            // 
            // AuditTrailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuditTrailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Audit Trail";

            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlToolbar.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose; the base call still runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Localization

        /// <summary>
        /// Each lookup falls back to an English literal when the resource is missing, so a culture
        /// without translations still shows readable captions.
        /// </summary>
        private void LocalizeForm()
        {
            // Form title
            this.Text = _ResourceManager.GetString("FormTitle") ?? "Audit Trail";
            
            // Header labels
            lblTitle.Text = _ResourceManager.GetString("lblTitle.Text") ?? "Audit Trail";
            
            // Button labels
            btnExportPDF.Text = _ResourceManager.GetString("btnExportPDF.Text") ?? "Export PDF";
            btnRefresh.Text = _ResourceManager.GetString("btnRefresh.Text") ?? "Refresh";
            
            // DataGridView column headers
            if (dataGridView.Columns.Count >= 4)
            {
                // Columns are addressed by position, which matches the order they were added in
                // InitializeComponent; the guard above skips this if fewer than four exist.
                dataGridView.Columns[0].HeaderText = _ResourceManager.GetString("colDate") ?? "Date";
                dataGridView.Columns[1].HeaderText = _ResourceManager.GetString("colType") ?? "Type";
                dataGridView.Columns[2].HeaderText = _ResourceManager.GetString("colUser") ?? "User";
                dataGridView.Columns[3].HeaderText = _ResourceManager.GetString("colInfo") ?? "Info";
            }
        }

        #endregion

        #region Event Handlers

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads everything from the device; any earlier rows and styles are discarded by
            // UpdateData.
            UpdateData();
        }

        /// <summary>
        /// Exports only what is already in the grid; it does not query the device for rows.
        /// </summary>
        private void BtnExportPDF_Click(object sender, EventArgs e)
        {
            // Check if there's data to export
            if (dataGridView.Rows.Count == 0)
            {
                MessageBox.Show(_ResourceManager.GetString("NoDataToExport") ?? "No data to export.", 
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            sfdFileToSave.Title = _ResourceManager.GetString("SavePdfTitle") ?? "Export to PDF";
            sfdFileToSave.Filter = "PDF Files (*.pdf)|*.pdf";
            sfdFileToSave.DefaultExt = "pdf";
            // Suggests a name stamped with the current local time, eight date digits then six time
            // digits, so repeated exports do not collide by default.
            sfdFileToSave.FileName = $"AuditTrail_Export_{DateTime.Now:yyyyMMdd_HHmmss}.pdf";
            
            if (sfdFileToSave.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Show wait cursor and progress bar
                    this.Cursor = Cursors.WaitCursor;
                    pgbProgress.Visible = true;
                    pgbProgress.Value = 0;
                    
                    // Any failure while composing or writing the file surfaces as an exception
                    // caught below, not as a false result.
                    if (ExportToPDF(sfdFileToSave.FileName))
                    {
                        pgbProgress.Visible = false;
                        this.Cursor = Cursors.Default;
                        
                        string successMsg = _ResourceManager.GetString("ExportSuccess") ?? "Export completed successfully!";
                        string question = _ResourceManager.GetString("OpenFileQuestion") ?? "Do you want to open the file?";
                            
                        if (MessageBox.Show(successMsg + "\n\n" + question, 
                            this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // UseShellExecute lets Windows open the PDF with whatever application
                            // is associated with the extension; without it the path would be
                            // treated as an executable.
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = sfdFileToSave.FileName,
                                UseShellExecute = true
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Restores the UI before showing the message, so the wait cursor does not
                    // linger behind the dialog.
                    pgbProgress.Visible = false;
                    this.Cursor = Cursors.Default;
                    MessageBox.Show((_ResourceManager.GetString("ExportError") ?? "Export error") + ": " + ex.Message, 
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Snapshots header texts and cell values into plain lists, then composes and writes the
        /// document in one pass. Returns true once GeneratePdf completes; write errors such as a
        /// locked target file propagate to the caller as exceptions.
        /// </summary>
        private bool ExportToPDF(string fileName)
        {
            // Set QuestPDF license (Community = free)
            QuestPDF.Settings.License = LicenseType.Community;

            // Colors
            string headerColorHex = "#7F55E0";

            // Prepare Data
            bool deviceConnected = clsShared.Device != null;
            // Falls back from model name to model ID to a dash, so the report line is never blank
            // while a device is connected.
            string deviceModelName = deviceConnected ? (clsShared.Device.ModelName ?? clsShared.Device.ModelID ?? "-") : "-";
            string deviceSerialNumber = deviceConnected ? (clsShared.Device.SerialNumber ?? "-") : "-";
            // Left null when no device is present; the firmware line is printed only for a
            // non-empty value.
            string deviceFirmware = deviceConnected ? clsShared.Device.FirmwareVersion : null;
            // Short date in the UI culture's pattern plus a 24-hour time.
            string exportDate = DateTime.Now.ToString("d", Thread.CurrentThread.CurrentUICulture) + " " + DateTime.Now.ToString("HH:mm:ss");
            // Always at least one here, because the caller refuses to export an empty grid.
            int totalRecords = dataGridView.Rows.Count;

            string title = _ResourceManager.GetString("FormTitle") ?? "Audit Trail";

            // Prepare Headers
            List<string> headers = new List<string>();
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                // Uses the on-screen header texts, so the PDF column titles follow the current
                // translation.
                headers.Add(dataGridView.Columns[i].HeaderText);
            }

            // Prepare Data Rows
            List<List<string>> dataRows = new List<List<string>>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                List<string> row = new List<string>();
                for (int col = 0; col < dataGridView.Columns.Count; col++)
                {
                    var cellValue = dataGridView.Rows[i].Cells[col].Value;
                    // Null cells become empty strings so every row keeps exactly one entry per
                    // column and the table cells stay aligned.
                    row.Add(cellValue != null ? cellValue.ToString() : "");
                }
                dataRows.Add(row);
            }

            QuestPDF.Fluent.Document.Create(container =>
            {
                container.Page(page =>
                {
                    // Landscape A4 leaves about 762 points between the 40-point margins; the three
                    // fixed columns take 400, so Info gets roughly 362.
                    page.Size(PageSizes.A4.Landscape());
                    page.Margin(40);
                    page.DefaultTextStyle(x => x.FontSize(10));

                    // Header Section
                    page.Header().Column(column =>
                    {
                        // The title wording around the localized form title stays in English, as
                        // do the info labels below.
                        column.Item().Text("DataLink+ " + title + " Report")
                            .FontSize(20).Bold().FontColor(headerColorHex);

                        column.Item().PaddingTop(10).Column(infoCol =>
                        {
                            infoCol.Item().Text(text =>
                            {
                                text.Span("Export Date: ").Bold();
                                text.Span(exportDate);
                            });

                            if (deviceConnected)
                            {
                                infoCol.Item().Text(text =>
                                {
                                    text.Span("Device Model: ").Bold();
                                    text.Span(deviceModelName);
                                });
                                infoCol.Item().Text(text =>
                                {
                                    text.Span("Serial Number: ").Bold();
                                    text.Span(deviceSerialNumber);
                                });
                                if (!string.IsNullOrEmpty(deviceFirmware))
                                {
                                    infoCol.Item().Text(text =>
                                    {
                                        text.Span("Firmware: ").Bold();
                                        text.Span(deviceFirmware);
                                    });
                                }
                            }
                            
                            infoCol.Item().Text(text =>
                            {
                                text.Span("Total Records: ").Bold();
                                text.Span(totalRecords.ToString());
                            });
                        });
                        
                        column.Item().PaddingTop(15).LineHorizontal(1).LineColor(Colors.Grey.Lighten2);
                    });

                    // Table
                    page.Content().PaddingTop(20).Table(table =>
                    {
                        // Four definitions to match the grid's four columns; cells are placed left
                        // to right and wrap to a new row after the fourth, so a different grid
                        // column count would shift every row.
                        table.ColumnsDefinition(columns =>
                        {
                            columns.ConstantColumn(110);  // Date
                            columns.ConstantColumn(160);  // Type
                            columns.ConstantColumn(130);  // User
                            columns.RelativeColumn();     // Info
                        });

                        // Header Cells
                        foreach (string header in headers)
                        {
                            table.Cell().Background(headerColorHex).Padding(6)
                                .Text(header).FontColor(Colors.White).Bold().FontSize(10);
                        }

                        // Data Rows
                        for (int rowIndex = 0; rowIndex < dataRows.Count; rowIndex++)
                        {
                            // Even rows white, odd rows light grey, the same alternation
                            // UpdateData applies on screen.
                            var bgColor = rowIndex % 2 == 0 ? Colors.White : Colors.Grey.Lighten4;
                            
                            for (int colIndex = 0; colIndex < dataRows[rowIndex].Count; colIndex++)
                            {
                                string cellValue = dataRows[rowIndex][colIndex];

                                table.Cell().Background(bgColor)
                                    .BorderBottom(1).BorderColor(Colors.Grey.Lighten2)
                                    .Padding(5).AlignLeft().AlignMiddle()
                                    .Text(cellValue).FontSize(9);
                            }
                        }
                    });

                    // Footer
                    page.Footer().AlignCenter().Text(text =>
                    {
                        // Page number and total page count are filled in by QuestPDF while the
                        // document is laid out.
                        text.Span("Page ");
                        text.CurrentPageNumber();
                        text.Span(" of ");
                        text.TotalPages();
                    });
                });
            }).GeneratePdf(fileName);
            return true;
        }

        #endregion

        #region Data Update

        /// <summary>
        /// Order matters: the event count is read first to size the progress bar and to stop early
        /// when there is nothing to fetch, then the events themselves are read. A false result from
        /// either device command leaves the grid empty without a message. The finally block
        /// restores the cursor and hides the progress bar on every exit inside the try.
        /// </summary>
        public void UpdateData()
        {
            // Cleared before the device check, so with no device the grid ends empty and export
            // will report no data.
            dataGridView.Rows.Clear();
            
            if (clsShared.Device == null) return;

            // Show wait cursor and progress bar
            this.Cursor = Cursors.WaitCursor;
            pgbProgress.Visible = true;
            pgbProgress.Value = 0;
            // Refresh and Export PDF wait for the load: DoEvents below would run their clicks
            // inside this loop.
            pnlToolbar.Enabled = false;

            try
            {
                // Read logs from device
                if (!clsShared.Device.Command_GetEventLogsCount())
                {
                    pgbProgress.Visible = false;
                    this.Cursor = Cursors.Default;
                    return;
                }
                
                if (clsShared.Device.EventsLogCount == 0)
                {
                    pgbProgress.Visible = false;
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(_ResourceManager.GetString("NoEventsFound") ?? "No events found on device.", 
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Values assigned in the loop run from 1 to this count, so they never exceed
                // Maximum; for a count of 3 the bar reads 1, 2, then 3.
                pgbProgress.Maximum = clsShared.Device.EventsLogCount;

                if (!clsShared.Device.Command_GetEventLogs())
                {
                    pgbProgress.Visible = false;
                    this.Cursor = Cursors.Default;
                    return;
                }

                for (int i = 0; i < clsShared.Device.EventsLogCount; i++)
                {
                    // The same index i is passed to GetLogDescription, which reads this entry
                    // again from EventsLog, so both must refer to the same list.
                    clsDevice.t_EventLog log = clsShared.Device.EventsLog[i];
                    
                    // The slash in a custom format stands for the current culture's date
                    // separator, so some cultures show dots or dashes here.
                    String date = log.DateAndTime.ToString("dd/MM/yyyy HH:mm:ss");
                    String type = GetLogTypeDescription((clsDevice.enm_EventLogType)log.LogType, log.LogSubType);
                    string deviceProfileName = ComputeProfileFullDescription(log.ProfileId, log.ProfileNickName);
                    // Calibration text arrives with each newline expanded to CR, LF and a space;
                    // removing both characters yields one grid line. For example "a\nb" becomes
                    // "a\r\n b", then "a\r  b", then "a  b".
                    string description = GetLogDescription((clsDevice.enm_EventLogType)log.LogType, i).Replace("\n", " ").Replace("\r", "");

                    dataGridView.Rows.Add(date, type, deviceProfileName, description);
                    
                    pgbProgress.Value = i + 1;
                    // Pumps pending window messages so the progress bar repaints while the loop
                    // keeps the UI thread busy.
                    Application.DoEvents();
                }

                // Alternate row colors
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // Only odd rows get a tint; even rows keep the grid's white default style.
                    if (i % 2 == 1)
                    {
                        dataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
                    }
                }
            }
            finally
            {
                // Hide progress and reset cursor
                pgbProgress.Visible = false;
                this.Cursor = Cursors.Default;
                pnlToolbar.Enabled = true;
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds the User cell from the profile found by ID and the nickname stored in the log
        /// entry. An UNKNOWN profile yields the log's nickname; a profile without a Name yields its
        /// own nickname, or else the log's. A named profile yields the name plus a bracketed
        /// nickname, preferring the profile's own. For example Name "Lab", empty profile nickname
        /// and log nickname "Night" give "Lab (Night)"; with both nicknames empty the result is
        /// just "Lab".
        /// </summary>
        private string ComputeProfileFullDescription(int profileId, string masterNickName)
        {
            string retVal = "";
            clsDevice.t_Profile profile = clsShared.GetProfileFromId(profileId);
            if(profile.ProfileType == clsDevice.enm_ProfileType.UNKNOWN)
                retVal = masterNickName;
            else
            {
                if(string.IsNullOrEmpty(profile.Name)) //Guest
                    retVal = (string.IsNullOrEmpty(profile.NickName) ? masterNickName : profile.NickName);
                else
                {
                    retVal = profile.Name;
                    if(string.IsNullOrEmpty(profile.NickName))
                    {
                        if(string.IsNullOrEmpty(masterNickName))
                            return retVal;
                        else
                            retVal += " (" + masterNickName + ")";
                    }
                    else
                        retVal += " (" + profile.NickName + ")";
                }
            }
            
            return retVal;
        }

        /// <summary>
        /// Unrecognised subtype values give an empty string, so the Type cell then reads
        /// "Calibration ()".
        /// </summary>
        private string GetCalibrationSubTypeDescription(clsDevice.enm_EventLogSubType_Calibration subType)
        {
            switch (subType)
            {
                case clsDevice.enm_EventLogSubType_Calibration.pH: return "pH";
                case clsDevice.enm_EventLogSubType_Calibration.COND: return "COND";
                // The ION subtype is shown with the ISE label, matching the Menu_ION wording in
                // GetLogTypeDescription.
                case clsDevice.enm_EventLogSubType_Calibration.ION: return "ISE";
                case clsDevice.enm_EventLogSubType_Calibration.ORP: return "ORP";
                default: return "";
            }
        }
        
        /// <summary>
        /// Unrecognised subtype values give an empty string, so the Type cell reads "Profile ()".
        /// </summary>
        private string GetProfileSubTypeDescription(clsDevice.enm_EventLogSubType_Profile subType)
        {
            switch (subType)
            {
                case clsDevice.enm_EventLogSubType_Profile.Login: return _ResourceManager.GetString("Login") ?? "Login";
                case clsDevice.enm_EventLogSubType_Profile.Logout: return _ResourceManager.GetString("Logout") ?? "Logout";
                case clsDevice.enm_EventLogSubType_Profile.Ins_Profile: return _ResourceManager.GetString("Inserted") ?? "Inserted";
                case clsDevice.enm_EventLogSubType_Profile.Del_Profile: return _ResourceManager.GetString("Deleted") ?? "Deleted";
                case clsDevice.enm_EventLogSubType_Profile.Upd_Profile: return _ResourceManager.GetString("Updated") ?? "Updated";
                default: return "";
            }
        }

        /// <summary>
        /// The subtype byte is interpreted only for Calibration and Profile entries, each through
        /// its own enum. All translated fragments are looked up on every call, which happens once
        /// per log row. Unrecognised types give an empty Type cell.
        /// </summary>
        string GetLogTypeDescription(clsDevice.enm_EventLogType type, byte subType)
        {
            string modifiedMenu = _ResourceManager.GetString("ModifiedMenu") ?? "Modified Menu";
            string calibration = _ResourceManager.GetString("Calibration") ?? "Calibration";
            string profile = _ResourceManager.GetString("Profile") ?? "Profile";
            string analysis = _ResourceManager.GetString("Analysis") ?? "Analysis";
            string multiview = _ResourceManager.GetString("MultiView") ?? "MultiView";
            string datalogger = _ResourceManager.GetString("DataLogger") ?? "DataLogger";
            string configuration = _ResourceManager.GetString("Configuration") ?? "Configuration";

            switch (type)
            {
                case clsDevice.enm_EventLogType.Menu_pH: return modifiedMenu + " (pH)";
                case clsDevice.enm_EventLogType.Menu_Cond: return modifiedMenu + " (Cond/TDS)";
                case clsDevice.enm_EventLogType.Menu_ION: return modifiedMenu + " (ISE)";
                case clsDevice.enm_EventLogType.Menu_ORP: return modifiedMenu + " (ORP)";
                case clsDevice.enm_EventLogType.Menu_O2: return modifiedMenu + " (O2)";
                case clsDevice.enm_EventLogType.Menu_Analysis: return modifiedMenu + " (" + analysis + ")";
                case clsDevice.enm_EventLogType.Menu_Multiview: return modifiedMenu + " (" + multiview + ")";
                case clsDevice.enm_EventLogType.Menu_DataLog: return modifiedMenu + " (" + datalogger + ")";
                case clsDevice.enm_EventLogType.Menu_Config: return modifiedMenu + " (" + configuration + ")";
                case clsDevice.enm_EventLogType.Calibration: return calibration + " (" + GetCalibrationSubTypeDescription((clsDevice.enm_EventLogSubType_Calibration)subType) + ")";
                case clsDevice.enm_EventLogType.Profile: return profile + " (" + GetProfileSubTypeDescription((clsDevice.enm_EventLogSubType_Profile)subType) + ")";
                default: return "";
            }
        }

        /// <summary>
        /// Used only inside profile descriptions; values outside the enum give an empty string.
        /// </summary>
        string GetProfileTypeDescription(clsDevice.enm_ProfileType type)
        {
            switch (type)
            {
                case clsDevice.enm_ProfileType.Admin: return _ResourceManager.GetString("Admin") ?? "Admin";
                case clsDevice.enm_ProfileType.PowerUser: return _ResourceManager.GetString("PowerUser") ?? "Power User";
                case clsDevice.enm_ProfileType.User: return _ResourceManager.GetString("User") ?? "User";
                case clsDevice.enm_ProfileType.Guest: return _ResourceManager.GetString("Guest") ?? "Guest";
                case clsDevice.enm_ProfileType.UNKNOWN: return _ResourceManager.GetString("Unknown") ?? "Unknown";
                default: return "";
            }
        }

        /// <summary>
        /// Reads the entry at index from clsShared.Device.EventsLog again and picks the payload
        /// that matches the type: calibration text, profile data, or menu data. Every type other
        /// than Calibration and Profile is treated as a menu change.
        /// </summary>
        private string GetLogDescription(clsDevice.enm_EventLogType type, int index)
        {
            string retVal = string.Empty;

            if(type == clsDevice.enm_EventLogType.Calibration)
                retVal = clsShared.Device.EventsLog[index].CalibrationData.TextDescription.Replace("\n", "\r\n ");
            else if(type == clsDevice.enm_EventLogType.Profile)
            {
                clsDevice.enm_EventLogSubType_Profile subType = (clsDevice.enm_EventLogSubType_Profile)clsShared.Device.EventsLog[index].LogSubType;
                clsDevice.t_EventLogProfileData profileData = clsShared.Device.EventsLog[index].ProfileData;
                string typeStr = _ResourceManager.GetString("Type") ?? "Type";
                string nameStr = _ResourceManager.GetString("Name") ?? "Name";
                string nickStr = _ResourceManager.GetString("Nick") ?? "Nick";
                string newProfileStr = _ResourceManager.GetString("NewProfile") ?? "New Profile";
                string deletedProfileStr = _ResourceManager.GetString("DeletedProfile") ?? "Deleted Profile";
                string oldProfileDataStr = _ResourceManager.GetString("OldProfileData") ?? "Old Profile Data";
                string newProfileDataStr = _ResourceManager.GetString("NewProfileData") ?? "New Profile Data";
                string passwordChangeStr = _ResourceManager.GetString("PasswordChange") ?? "Password Change";

                switch(subType)
                {
                    // Login and logout carry no extra detail; the profile itself already appears
                    // in the User column.
                    case clsDevice.enm_EventLogSubType_Profile.Login:
                    case clsDevice.enm_EventLogSubType_Profile.Logout:
                        retVal = string.Empty;
                        break;

                    case clsDevice.enm_EventLogSubType_Profile.Ins_Profile:
                        retVal = $"{newProfileStr}: {typeStr}: {GetProfileTypeDescription(profileData.Profile.ProfileType)}, {nameStr}: {profileData.Profile.Name}, {nickStr}: {profileData.Profile.NickName}";
                        break;

                    case clsDevice.enm_EventLogSubType_Profile.Del_Profile:
                        retVal = $"{deletedProfileStr}: {typeStr}: {GetProfileTypeDescription(profileData.Profile.ProfileType)}, {nameStr}: {profileData.Profile.Name}, {nickStr}: {profileData.Profile.NickName}";
                        break;

                    // A password change shows only its label; other updates show old and new
                    // Type/Name/Nick separated by slashes, joined by an arrow.
                    case clsDevice.enm_EventLogSubType_Profile.Upd_Profile:
                        if(profileData.IsPasswordChange)
                            retVal = passwordChangeStr;
                        else
                            retVal = $"{oldProfileDataStr}: {GetProfileTypeDescription(profileData.OldProfileData.ProfileType)}/{profileData.OldProfileData.Name}/{profileData.OldProfileData.NickName} -> {newProfileDataStr}: {GetProfileTypeDescription(profileData.Profile.ProfileType)}/{profileData.Profile.Name}/{profileData.Profile.NickName}";
                        break;
                    
                    default:
                        break;
                }
            }
            else
            {
                clsDevice.t_EventLogMenuData menuData = clsShared.Device.EventsLog[index].MenuData;
                // For example a parameter "Temp" with before "20" and after "25" gives "Temp (20
                // -> 25)"; with both values empty only the parameter text remains.
                retVal = menuData.ParameterDescription;
                if(!string.IsNullOrEmpty(menuData.ValueBeforeChange) || !string.IsNullOrEmpty(menuData.ValueAfterChange))
                    retVal += " (" + menuData.ValueBeforeChange + " -> " + menuData.ValueAfterChange + ")";
            }

            return retVal;
        }

        #endregion
        #region Translation

        /// <summary>
        /// Refreshes only captions and column headers; Type and Info texts already in the grid keep
        /// their old language until the next UpdateData.
        /// </summary>
        public void Translate()
        {
            LocalizeForm();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// A user close only hides the window so the same instance, with its loaded rows, can be
        /// shown again; other close reasons such as application shutdown are let through.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }

        #endregion
    }
}
