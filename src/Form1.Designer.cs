using System.Drawing;
using System.Windows.Forms;

namespace DataLink_
{
    public partial class Form1 : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new Panel();
            pnlLoggedUser = new Panel();
            picUserIcon = new PictureBox();
            lblLoggedUser = new Label();
            lblLoggedUserFullName = new Label();
            btnCalibrationInfo = new Button();
            pictureBox1 = new PictureBox();
            lblDeviceModel = new Label();
            lblDeviceInfo = new Label();
            panelLeftSidebar = new Panel();
            bttSaveFile = new Button();
            btnAuditTrail = new Button();
            btnAnalysis = new Button();
            bttOpenFile = new Button();
            btnInterval = new Button();
            btnGetData = new Button();
            btnDownload = new Button();
            btnExcel = new Button();
            btnPDF = new Button();
            btnLanguage = new Button();
            btnSettings = new Button();
            panelMain = new Panel();
            lblTable = new Label();
            btnClearAll = new Button();
            btnToggleTable = new Button();
            dataGridView = new DataGridView();
            panelChart = new Panel();
            lblChartTitle = new Label();
            btnToggleChart = new Button();
            panelRightSidebar = new Panel();
            grpChannel1 = new GroupBox();
            pctAlarmArrow1 = new PictureBox();
            lblChannel1Value = new Label();
            lblChannel1MeasureType = new Label();
            lblChannel1Unit = new Label();
            lblChannel1Temp = new Label();
            lblChannel1MtcAtc = new Label();
            lblChannel1Status = new Label();
            pnlCalibration = new Panel();
            lblCalibrationTitle = new Label();
            lblCalValue1 = new Label();
            lblCalValue2 = new Label();
            grpChannel2 = new GroupBox();
            pctAlarmArrow2 = new PictureBox();
            btnToggleChannel2 = new Button();
            lblChannel2Value = new Label();
            lblChannel2MeasureType = new Label();
            lblChannel2Unit = new Label();
            lblChannel2Temp = new Label();
            lblChannel2MtcAtc = new Label();
            lblChannel2Status = new Label();
            pnlCalibration2 = new Panel();
            lblCalibrationTitle2 = new Label();
            lblCalValue2_1 = new Label();
            lblCalValue2_2 = new Label();
            grpChannel3 = new GroupBox();
            pctAlarmArrow3 = new PictureBox();
            btnToggleChannel3 = new Button();
            lblChannel3Value = new Label();
            lblChannel3MeasureType = new Label();
            lblChannel3Unit = new Label();
            lblChannel3Temp = new Label();
            lblChannel3MtcAtc = new Label();
            lblChannel3Status = new Label();
            pnlCalibration3 = new Panel();
            lblCalibrationTitle3 = new Label();
            lblCalValue3_1 = new Label();
            lblCalValue3_2 = new Label();
            grpChannel4 = new GroupBox();
            pctAlarmArrow4 = new PictureBox();
            btnToggleChannel4 = new Button();
            lblChannel4Value = new Label();
            lblChannel4MeasureType = new Label();
            lblChannel4Unit = new Label();
            lblChannel4Temp = new Label();
            lblChannel4MtcAtc = new Label();
            lblChannel4Status = new Label();
            pnlCalibration4 = new Panel();
            lblCalibrationTitle4 = new Label();
            lblCalValue4_1 = new Label();
            lblCalValue4_2 = new Label();
            panelTop.SuspendLayout();
            pnlLoggedUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picUserIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow4).BeginInit();
            panelLeftSidebar.SuspendLayout();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            panelChart.SuspendLayout();
            panelRightSidebar.SuspendLayout();
            grpChannel1.SuspendLayout();
            pnlCalibration.SuspendLayout();
            grpChannel2.SuspendLayout();
            pnlCalibration2.SuspendLayout();
            grpChannel3.SuspendLayout();
            pnlCalibration3.SuspendLayout();
            grpChannel4.SuspendLayout();
            pnlCalibration4.SuspendLayout();
            SuspendLayout();
            
            // panelTop
            panelTop.BackColor = Color.White;
            panelTop.Controls.Add(pnlLoggedUser);
            panelTop.Controls.Add(btnCalibrationInfo);
            panelTop.Controls.Add(pictureBox1);
            panelTop.Controls.Add(lblDeviceModel);
            panelTop.Controls.Add(lblDeviceInfo);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(1300, HEADER_HEIGHT);
            panelTop.TabIndex = 0;

            // pnlLoggedUser (right side)
            pnlLoggedUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlLoggedUser.BackColor = Color.Transparent;
            pnlLoggedUser.Controls.Add(picUserIcon);
            pnlLoggedUser.Controls.Add(lblLoggedUser);
            pnlLoggedUser.Controls.Add(lblLoggedUserFullName);
            pnlLoggedUser.Location = new Point(1090, 5);
            pnlLoggedUser.Name = "pnlLoggedUser";
            pnlLoggedUser.Size = new Size(200, 50);
            pnlLoggedUser.TabIndex = 10;
            pnlLoggedUser.Visible = false; // Hidden until logged in

            // picUserIcon
            picUserIcon.BackColor = Color.Transparent;
            picUserIcon.Location = new Point(0, 1);
            picUserIcon.Name = "picUserIcon";
            picUserIcon.Size = new Size(50, 50);
            picUserIcon.SizeMode = PictureBoxSizeMode.Zoom;
            picUserIcon.TabIndex = 0;
            picUserIcon.TabStop = false;

            // lblLoggedUser (username)
            lblLoggedUser.AutoSize = true;
            lblLoggedUser.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblLoggedUser.ForeColor = Color.FromArgb(33, 37, 41);
            lblLoggedUser.Location = new Point(52, 4);
            lblLoggedUser.Name = "lblLoggedUser";
            lblLoggedUser.Size = new Size(0, 19);
            lblLoggedUser.TabIndex = 1;

            // lblLoggedUserFullName
            lblLoggedUserFullName.AutoSize = true;
            lblLoggedUserFullName.Font = new Font("Segoe UI", 8F);
            lblLoggedUserFullName.ForeColor = Color.FromArgb(108, 117, 125);
            lblLoggedUserFullName.Location = new Point(52, 26);
            lblLoggedUserFullName.Name = "lblLoggedUserFullName";
            lblLoggedUserFullName.Size = new Size(0, 13);
            lblLoggedUserFullName.TabIndex = 2;

            // btnCalibrationInfo (next to device title)
            btnCalibrationInfo.BackColor = Color.Transparent;
            btnCalibrationInfo.Cursor = Cursors.Hand;
            btnCalibrationInfo.FlatAppearance.BorderSize = 0;
            btnCalibrationInfo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCalibrationInfo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnCalibrationInfo.FlatStyle = FlatStyle.Flat;
            btnCalibrationInfo.Image = DataLink_.Properties.Resources.calibration;
            btnCalibrationInfo.Location = new Point(380, 5);
            btnCalibrationInfo.Name = "btnCalibrationInfo";
            btnCalibrationInfo.Size = new Size(32, 32);
            btnCalibrationInfo.TabIndex = 4;
            btnCalibrationInfo.UseVisualStyleBackColor = false;
            btnCalibrationInfo.Click += btnCalibrationInfo_Click;
            
            // pictureBox1
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            pictureBox1.Image = DataLink_.Properties.Resources.example_device;
            pictureBox1.Location = new Point(5, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(80, 50);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            
            // lblDeviceModel
            lblDeviceModel.BackColor = Color.Transparent;
            lblDeviceModel.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblDeviceModel.ForeColor = Color.FromArgb(33, 37, 41);
            lblDeviceModel.ImageAlign = ContentAlignment.MiddleLeft;
            lblDeviceModel.Location = new Point(87, 4);
            lblDeviceModel.Name = "lblDeviceModel";
            lblDeviceModel.Size = new Size(290, 36);
            lblDeviceModel.TabIndex = 1;
            lblDeviceModel.Text = "No Device";
            lblDeviceModel.TextAlign = ContentAlignment.MiddleLeft;
            lblDeviceModel.Click += lblDeviceModel_Click_1;
            
            // lblDeviceInfo
            lblDeviceInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblDeviceInfo.Font = new Font("Segoe UI", 8F);
            lblDeviceInfo.ForeColor = Color.FromArgb(108, 117, 125);
            lblDeviceInfo.Location = new Point(87, 40);
            lblDeviceInfo.Name = "lblDeviceInfo";
            lblDeviceInfo.Size = new Size(311, 23);
            lblDeviceInfo.TabIndex = 2;
            lblDeviceInfo.Text = "S/N: ---     Port: ---     Connection: ✗ Disconnected";
            
            // panelLeftSidebar
            panelLeftSidebar.BackColor = Color.White;
            panelLeftSidebar.Controls.Add(bttSaveFile);
            panelLeftSidebar.Controls.Add(btnAuditTrail);
            panelLeftSidebar.Controls.Add(btnAnalysis);
            panelLeftSidebar.Controls.Add(bttOpenFile);
            panelLeftSidebar.Controls.Add(btnInterval);
            panelLeftSidebar.Controls.Add(btnGetData);
            panelLeftSidebar.Controls.Add(btnDownload);
            panelLeftSidebar.Controls.Add(btnExcel);
            panelLeftSidebar.Controls.Add(btnPDF);
            panelLeftSidebar.Controls.Add(btnLanguage);
            panelLeftSidebar.Controls.Add(btnSettings);
            panelLeftSidebar.Dock = DockStyle.Left;
            panelLeftSidebar.Location = new Point(0, HEADER_HEIGHT);
            panelLeftSidebar.Name = "panelLeftSidebar";
            panelLeftSidebar.Size = new Size(SIDEBAR_LEFT_WIDTH, 760);
            panelLeftSidebar.TabIndex = 1;
            
             //Save File
            bttSaveFile.BackColor = Color.Transparent;
            bttSaveFile.Cursor = Cursors.Hand;
            bttSaveFile.FlatAppearance.BorderSize = 0;
            bttSaveFile.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bttSaveFile.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bttSaveFile.FlatStyle = FlatStyle.Flat;
            bttSaveFile.Font = new Font("Segoe UI", 8F);
            bttSaveFile.ForeColor = Color.FromArgb(73, 80, 87);
            bttSaveFile.Image = DataLink_.Properties.Resources.saveFile;
            bttSaveFile.ImageAlign = ContentAlignment.TopCenter;
            bttSaveFile.Location = new Point(5, 462);
            bttSaveFile.Name = "bttSaveFile";
            bttSaveFile.Size = new Size(70, 72);
            bttSaveFile.TabIndex = 7;
            bttSaveFile.Text = "Save File";
            bttSaveFile.TextAlign = ContentAlignment.BottomCenter;
            bttSaveFile.TextImageRelation = TextImageRelation.ImageAboveText;
            bttSaveFile.UseVisualStyleBackColor = false;
            
            // Analysis
            btnAnalysis.BackColor = Color.Transparent;
            btnAnalysis.Cursor = Cursors.Hand;
            btnAnalysis.FlatAppearance.BorderSize = 0;
            btnAnalysis.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnAnalysis.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnAnalysis.FlatStyle = FlatStyle.Flat;
            btnAnalysis.Font = new Font("Segoe UI", 8F);
            btnAnalysis.ForeColor = Color.FromArgb(73, 80, 87);
            btnAnalysis.Image = DataLink_.Properties.Resources.analysis;
            btnAnalysis.ImageAlign = ContentAlignment.TopCenter;
            btnAnalysis.Location = new Point(5, 539);
            btnAnalysis.Name = "btnAnalysis";
            btnAnalysis.Size = new Size(70, 72);
            btnAnalysis.TabIndex = 11;
            btnAnalysis.Text = "Analysis";
            btnAnalysis.TextAlign = ContentAlignment.BottomCenter;
            btnAnalysis.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAnalysis.UseVisualStyleBackColor = false;
            btnAnalysis.Visible = false;
            
            // Audit Trail
            btnAuditTrail.BackColor = Color.Transparent;
            btnAuditTrail.Cursor = Cursors.Hand;
            btnAuditTrail.FlatAppearance.BorderSize = 0;
            btnAuditTrail.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnAuditTrail.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnAuditTrail.FlatStyle = FlatStyle.Flat;
            btnAuditTrail.Font = new Font("Segoe UI", 8F);
            btnAuditTrail.ForeColor = Color.FromArgb(73, 80, 87);
            btnAuditTrail.Image = DataLink_.Properties.Resources.audit_trail;
            btnAuditTrail.ImageAlign = ContentAlignment.TopCenter;
            btnAuditTrail.Location = new Point(5, 616);
            btnAuditTrail.Name = "btnAuditTrail";
            btnAuditTrail.Size = new Size(70, 72);
            btnAuditTrail.TabIndex = 12;
            btnAuditTrail.Text = "Audit Trail";
            btnAuditTrail.TextAlign = ContentAlignment.BottomCenter;
            btnAuditTrail.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAuditTrail.UseVisualStyleBackColor = false;
            btnAuditTrail.Visible = false;
            
            // Open File
            bttOpenFile.BackColor = Color.Transparent;
            bttOpenFile.Cursor = Cursors.Hand;
            bttOpenFile.FlatAppearance.BorderSize = 0;
            bttOpenFile.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bttOpenFile.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bttOpenFile.FlatStyle = FlatStyle.Flat;
            bttOpenFile.Font = new Font("Segoe UI", 8F);
            bttOpenFile.ForeColor = Color.FromArgb(73, 80, 87);
            bttOpenFile.Image = DataLink_.Properties.Resources.openFile;
            bttOpenFile.ImageAlign = ContentAlignment.TopCenter;
            bttOpenFile.Location = new Point(5, 385);
            bttOpenFile.Name = "bttOpenFile";
            bttOpenFile.Size = new Size(70, 72);
            bttOpenFile.TabIndex = 6;
            bttOpenFile.Text = "Open File";
            bttOpenFile.TextAlign = ContentAlignment.BottomCenter;
            bttOpenFile.TextImageRelation = TextImageRelation.ImageAboveText;
            bttOpenFile.UseVisualStyleBackColor = false;
            
            // Interval
            btnInterval.BackColor = Color.Transparent;
            btnInterval.Cursor = Cursors.Hand;
            btnInterval.FlatAppearance.BorderSize = 0;
            btnInterval.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnInterval.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnInterval.FlatStyle = FlatStyle.Flat;
            btnInterval.Font = new Font("Segoe UI", 8F);
            btnInterval.ForeColor = Color.FromArgb(73, 80, 87);
            btnInterval.Image = DataLink_.Properties.Resources.interval;
            btnInterval.ImageAlign = ContentAlignment.TopCenter;
            btnInterval.Location = new Point(5, 0);
            btnInterval.Name = "btnInterval";
            btnInterval.Size = new Size(70, 72);
            btnInterval.TabIndex = 0;
            btnInterval.Text = "Interval";
            btnInterval.TextAlign = ContentAlignment.BottomCenter;
            btnInterval.TextImageRelation = TextImageRelation.ImageAboveText;
            btnInterval.UseVisualStyleBackColor = false;
            
            // Get Data
            btnGetData.BackColor = Color.Transparent;
            btnGetData.Cursor = Cursors.Hand;
            btnGetData.FlatAppearance.BorderSize = 0;
            btnGetData.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnGetData.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnGetData.FlatStyle = FlatStyle.Flat;
            btnGetData.Font = new Font("Segoe UI", 8F);
            btnGetData.ForeColor = Color.FromArgb(73, 80, 87);
            btnGetData.Image = DataLink_.Properties.Resources.get_data;
            btnGetData.ImageAlign = ContentAlignment.TopCenter;
            btnGetData.Location = new Point(5, 77);
            btnGetData.Name = "btnGetData";
            btnGetData.Size = new Size(70, 72);
            btnGetData.TabIndex = 1;
            btnGetData.Text = "Get Data";
            btnGetData.TextAlign = ContentAlignment.BottomCenter;
            btnGetData.TextImageRelation = TextImageRelation.ImageAboveText;
            btnGetData.UseVisualStyleBackColor = false;

            // Download all (below Get Data)
            btnDownload.BackColor = Color.Transparent;
            btnDownload.Cursor = Cursors.Hand;
            btnDownload.FlatAppearance.BorderSize = 0;
            btnDownload.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnDownload.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnDownload.FlatStyle = FlatStyle.Flat;
            btnDownload.Font = new Font("Segoe UI", 8F);
            btnDownload.ForeColor = Color.FromArgb(73, 80, 87);
            btnDownload.Image = DataLink_.Properties.Resources.download;
            btnDownload.ImageAlign = ContentAlignment.TopCenter;
            btnDownload.Location = new Point(5, 154);
            btnDownload.Name = "btnDownload";
            btnDownload.Padding = new Padding(0);
            btnDownload.Size = new Size(70, 72);
            btnDownload.TabIndex = 10;
            btnDownload.Text = "Download all";
            btnDownload.TextAlign = ContentAlignment.BottomCenter;
            btnDownload.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDownload.UseVisualStyleBackColor = false;

            // Excel
            btnExcel.BackColor = Color.Transparent;
            btnExcel.Cursor = Cursors.Hand;
            btnExcel.FlatAppearance.BorderSize = 0;
            btnExcel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnExcel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnExcel.FlatStyle = FlatStyle.Flat;
            btnExcel.Font = new Font("Segoe UI", 8F);
            btnExcel.ForeColor = Color.FromArgb(73, 80, 87);
            btnExcel.Image = DataLink_.Properties.Resources.excel;
            btnExcel.ImageAlign = ContentAlignment.TopCenter;
            btnExcel.Location = new Point(5, 231);
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new Size(70, 72);
            btnExcel.TabIndex = 2;
            btnExcel.Text = "Excel";
            btnExcel.TextAlign = ContentAlignment.BottomCenter;
            btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            btnExcel.UseVisualStyleBackColor = false;
            
            // PDF
            btnPDF.BackColor = Color.Transparent;
            btnPDF.Cursor = Cursors.Hand;
            btnPDF.FlatAppearance.BorderSize = 0;
            btnPDF.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnPDF.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnPDF.FlatStyle = FlatStyle.Flat;
            btnPDF.Font = new Font("Segoe UI", 8F);
            btnPDF.ForeColor = Color.FromArgb(73, 80, 87);
            btnPDF.Image = DataLink_.Properties.Resources.pdf;
            btnPDF.ImageAlign = ContentAlignment.TopCenter;
            btnPDF.Location = new Point(5, 308);
            btnPDF.Name = "btnPDF";
            btnPDF.Size = new Size(70, 72);
            btnPDF.TabIndex = 3;
            btnPDF.Text = "PDF";
            btnPDF.TextAlign = ContentAlignment.BottomCenter;
            btnPDF.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPDF.UseVisualStyleBackColor = false;
            
            //btnLanguage
            btnLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnLanguage.AutoSize = true;
            btnLanguage.BackColor = Color.Transparent;
            btnLanguage.Cursor = Cursors.Hand;
            btnLanguage.FlatAppearance.BorderSize = 0;
            btnLanguage.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnLanguage.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnLanguage.FlatStyle = FlatStyle.Flat;
            btnLanguage.Font = new Font("Segoe UI", 8F);
            btnLanguage.ForeColor = Color.FromArgb(73, 80, 87);
            btnLanguage.Image = DataLink_.Properties.Resources.translate;
            btnLanguage.ImageAlign = ContentAlignment.TopCenter;
            btnLanguage.Location = new Point(5, 628);
            btnLanguage.Name = "btnLanguage";
            btnLanguage.Size = new Size(70, 72);
            btnLanguage.TabIndex = 4;
            btnLanguage.Text = "Language";
            btnLanguage.TextAlign = ContentAlignment.BottomCenter;
            btnLanguage.TextImageRelation = TextImageRelation.ImageAboveText;
            btnLanguage.UseVisualStyleBackColor = false;
            
            // Gear
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.BackColor = Color.Transparent;
            btnSettings.Cursor = Cursors.Hand;
            btnSettings.FlatAppearance.BorderSize = 0;
            btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnSettings.FlatStyle = FlatStyle.Flat;
            btnSettings.Font = new Font("Segoe UI", 8F);
            btnSettings.ForeColor = Color.FromArgb(73, 80, 87);
            btnSettings.Image = DataLink_.Properties.Resources.settings;
            btnSettings.ImageAlign = ContentAlignment.TopCenter;
            btnSettings.Location = new Point(5, 693);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(70, 72);
            btnSettings.TabIndex = 5;
            btnSettings.Text = "Settings";
            btnSettings.TextAlign = ContentAlignment.BottomCenter;
            btnSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSettings.UseVisualStyleBackColor = false;
            
            // panelMain
            panelMain.Anchor = AnchorStyles.None;
            panelMain.BackColor = Color.White;
            panelMain.Controls.Add(lblTable);
            panelMain.Controls.Add(btnClearAll);
            panelMain.Controls.Add(btnToggleTable);
            panelMain.Controls.Add(dataGridView);
            panelMain.Location = new Point(110, 117);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(880, 320);
            panelMain.TabIndex = 2;
            panelMain.Paint += panelMain_Paint;
            
            // lblTable header label
            lblTable.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblTable.ForeColor = Color.FromArgb(73, 80, 87);
            lblTable.Location = new Point(20, MARGIN);
            lblTable.Name = "lblTable";
            lblTable.Size = new Size(150, 25);
            lblTable.TabIndex = 3;
            lblTable.Text = "Table";
            
            // btnClearAll (Top right next to Table label)
            btnClearAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClearAll.BackColor = Color.FromArgb(66, 0, 153);
            btnClearAll.Cursor = Cursors.Hand;
            btnClearAll.FlatAppearance.BorderSize = 0;
            btnClearAll.FlatStyle = FlatStyle.Flat;
            btnClearAll.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnClearAll.ForeColor = Color.White;
            btnClearAll.Location = new Point(700, MARGIN);
            btnClearAll.Name = "btnClearAll";
            btnClearAll.Size = new Size(120, 32);
            btnClearAll.TabIndex = 4;
            btnClearAll.Text = "Clear All";
            btnClearAll.UseVisualStyleBackColor = false;
            
            // btnToggleTable
            btnToggleTable.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnToggleTable.BackColor = Color.Transparent;
            btnToggleTable.Cursor = Cursors.Hand;
            btnToggleTable.FlatAppearance.BorderSize = 0;
            btnToggleTable.FlatStyle = FlatStyle.Flat;
            btnToggleTable.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnToggleTable.ForeColor = Color.FromArgb(108, 117, 125);
            btnToggleTable.Location = new Point(830, MARGIN);
            btnToggleTable.Name = "btnToggleTable";
            btnToggleTable.Size = new Size(40, 32);
            btnToggleTable.TabIndex = 0;
            btnToggleTable.Text = "▲";
            btnToggleTable.UseVisualStyleBackColor = false;
            
            // dataGridView
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.Anchor = AnchorStyles.None;
            dataGridView.BackgroundColor = Color.White;
            dataGridView.BorderStyle = BorderStyle.None;
            dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridView.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = Color.FromArgb(248, 249, 250), Font = new Font("Segoe UI", 9F, FontStyle.Bold), ForeColor = Color.FromArgb(73, 80, 87), Padding = new Padding(8, 4, 8, 4), SelectionBackColor = SystemColors.Highlight, SelectionForeColor = SystemColors.HighlightText, WrapMode = DataGridViewTriState.True };
            dataGridView.ColumnHeadersHeight = 38;
            dataGridView.DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = Color.White, Font = new Font("Segoe UI", 9F), ForeColor = Color.FromArgb(52, 58, 64), Padding = new Padding(8, 4, 8, 4), SelectionBackColor = Color.FromArgb(206, 212, 218), SelectionForeColor = Color.FromArgb(33, 37, 41), WrapMode = DataGridViewTriState.False };
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.GridColor = Color.FromArgb(233, 236, 239);
            dataGridView.Location = new Point(20, 55);
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowTemplate.Height = 32;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new Size(840, 250);
            dataGridView.TabIndex = 2;
            
            // panelChart
            panelChart.Anchor = AnchorStyles.None;
            panelChart.BackColor = Color.White;
            panelChart.Controls.Add(lblChartTitle);
            panelChart.Controls.Add(btnToggleChart);
            panelChart.Location = new Point(110, 452);
            panelChart.Name = "panelChart";
            panelChart.Size = new Size(880, 50);
            panelChart.TabIndex = 3;
            
            // lblChartTitle header label
            lblChartTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblChartTitle.ForeColor = Color.FromArgb(73, 80, 87);
            lblChartTitle.Location = new Point(20, 14);
            lblChartTitle.Name = "lblChartTitle";
            lblChartTitle.Size = new Size(150, 25);
            lblChartTitle.TabIndex = 0;
            lblChartTitle.Text = "Chart";
            
            // btnToggleChart
            btnToggleChart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnToggleChart.BackColor = Color.Transparent;
            btnToggleChart.Cursor = Cursors.Hand;
            btnToggleChart.FlatAppearance.BorderSize = 0;
            btnToggleChart.FlatStyle = FlatStyle.Flat;
            btnToggleChart.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnToggleChart.ForeColor = Color.FromArgb(108, 117, 125);
            btnToggleChart.Location = new Point(830, MARGIN);
            btnToggleChart.Name = "btnToggleChart";
            btnToggleChart.Size = new Size(40, 32);
            btnToggleChart.TabIndex = 1;
            btnToggleChart.Text = "▼";
            btnToggleChart.UseVisualStyleBackColor = false;
            
            // panelRightSidebar
            panelRightSidebar.BackColor = Color.FromArgb(240, 242, 245);
            panelRightSidebar.Controls.Add(grpChannel1);
            panelRightSidebar.Controls.Add(grpChannel2);
            panelRightSidebar.Controls.Add(grpChannel3);
            panelRightSidebar.Controls.Add(grpChannel4);
            panelRightSidebar.Dock = DockStyle.Right;
            panelRightSidebar.Location = new Point(968, HEADER_HEIGHT);
            panelRightSidebar.Name = "panelRightSidebar";
            panelRightSidebar.Padding = new Padding(3);
            panelRightSidebar.Size = new Size(332, 760);
            panelRightSidebar.TabIndex = 4;
            
            // Measurement controls
            grpChannel1.BackColor = Color.White;
            grpChannel1.Controls.Add(pctAlarmArrow1);
            grpChannel1.Controls.Add(lblChannel1Value);
            grpChannel1.Controls.Add(lblChannel1MeasureType);
            grpChannel1.Controls.Add(lblChannel1Unit);
            grpChannel1.Controls.Add(lblChannel1Temp);
            grpChannel1.Controls.Add(lblChannel1MtcAtc);
            grpChannel1.Controls.Add(lblChannel1Status);
            grpChannel1.Controls.Add(pnlCalibration);
            grpChannel1.FlatStyle = FlatStyle.Flat;
            grpChannel1.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            grpChannel1.ForeColor = Color.FromArgb(73, 80, 87);
            grpChannel1.Location = new Point(5, 15);
            grpChannel1.Margin = new Padding(3, MARGIN, 3, 3);
            grpChannel1.Name = "grpChannel1";
            grpChannel1.Padding = new Padding(3, 8, 3, 3);
            grpChannel1.Size = new Size(318, CHANNEL_HEIGHT_WITH_CALIBRATION);
            grpChannel1.TabIndex = 0;
            grpChannel1.TabStop = false;
            grpChannel1.Text = "Channel 1";
            
            // pctAlarmArrow1
            pctAlarmArrow1.BackColor = Color.Transparent;
            pctAlarmArrow1.Location = new Point(296, 55);
            pctAlarmArrow1.Name = "pctAlarmArrow1";
            pctAlarmArrow1.Size = new Size(16, 20);
            pctAlarmArrow1.SizeMode = PictureBoxSizeMode.StretchImage;
            pctAlarmArrow1.TabIndex = 10;
            pctAlarmArrow1.TabStop = false;
            pctAlarmArrow1.Visible = false;
            
            // lblChannel1Value (moved down for status space)
            lblChannel1Value.Font = new Font("Segoe UI", 44F, FontStyle.Bold);
            lblChannel1Value.Location = new Point(6, 17);
            lblChannel1Value.Name = "lblChannel1Value";
            lblChannel1Value.Size = new Size(224, 68);
            lblChannel1Value.TabIndex = 0;
            lblChannel1Value.Text = "---";
            lblChannel1Value.TextAlign = ContentAlignment.MiddleLeft;
            
            // lblChannel1Unit (stays at original value position height)
            lblChannel1Unit.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblChannel1Unit.ForeColor = Color.FromArgb(73, 80, 87);
            lblChannel1Unit.Location = new Point(227, 52);
            lblChannel1Unit.Name = "lblChannel1Unit";
            lblChannel1Unit.Size = new Size(94, 32);
            lblChannel1Unit.TabIndex = 1;
            lblChannel1Unit.Text = "N/A";
            lblChannel1Unit.TextAlign = ContentAlignment.MiddleLeft;
            
            // lblChannel1MeasureType (above unit, within the 68px value container)
            lblChannel1MeasureType.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel1MeasureType.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel1MeasureType.Location = new Point(227, 35);
            lblChannel1MeasureType.Name = "lblChannel1MeasureType";
            lblChannel1MeasureType.Size = new Size(94, 18);
            lblChannel1MeasureType.TabIndex = 5;
            lblChannel1MeasureType.Text = "";
            lblChannel1MeasureType.TextAlign = ContentAlignment.MiddleLeft;
            
            // lblChannel1Temp (moved down a bit)
            lblChannel1Temp.Font = new Font("Segoe UI", 11F);
            lblChannel1Temp.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel1Temp.Location = new Point(6, 88);
            lblChannel1Temp.Name = "lblChannel1Temp";
            lblChannel1Temp.Size = new Size(170, 18);
            lblChannel1Temp.TabIndex = 2;
            lblChannel1Temp.Text = "-- °C";
            
            // lblChannel1MtcAtc (next to temp, chip style)
            lblChannel1MtcAtc.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel1MtcAtc.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel1MtcAtc.Location = new Point(176, 90);
            lblChannel1MtcAtc.Name = "lblChannel1MtcAtc";
            lblChannel1MtcAtc.Size = new Size(50, 16);
            lblChannel1MtcAtc.TabIndex = 6;
            lblChannel1MtcAtc.Text = "";
            
            // lblChannel1Status (enough space for 26px & near to Visible state)
            lblChannel1Status.Font = new Font("Segoe UI", 10F);
            lblChannel1Status.Location = new Point(18, 103);
            lblChannel1Status.Name = "lblChannel1Status";
            lblChannel1Status.Size = new Size(160, 26);
            lblChannel1Status.TabIndex = 3;
            lblChannel1Status.Text = "Disconnected";
            
            // pnlCalibration
            pnlCalibration.BackColor = Color.FromArgb(248, 249, 252);
            pnlCalibration.Controls.Add(lblCalibrationTitle);
            pnlCalibration.Controls.Add(lblCalValue1);
            pnlCalibration.Controls.Add(lblCalValue2);
            pnlCalibration.Location = new Point(6, 133);
            pnlCalibration.Name = "pnlCalibration";
            pnlCalibration.Size = new Size(306, 51);
            pnlCalibration.TabIndex = 4;
            
            // lblCalibrationTitle
            lblCalibrationTitle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblCalibrationTitle.ForeColor = Color.FromArgb(108, 117, 125);
            lblCalibrationTitle.Location = new Point(MARGIN, 6);
            lblCalibrationTitle.Name = "lblCalibrationTitle";
            lblCalibrationTitle.Size = new Size(100, 20);
            lblCalibrationTitle.TabIndex = 0;
            lblCalibrationTitle.Text = "Calibration";
            
            // lblCalValue1
            lblCalValue1.AutoSize = true;
            lblCalValue1.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue1.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue1.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue1.Location = new Point(MARGIN, 26);
            lblCalValue1.Name = "lblCalValue1";
            lblCalValue1.Padding = new Padding(2, 1, 2, 1);
            lblCalValue1.TabIndex = 1;
            lblCalValue1.Text = "---";
            lblCalValue1.TextAlign = ContentAlignment.MiddleCenter;
            
            // lblCalValue2
            lblCalValue2.AutoSize = true;
            lblCalValue2.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue2.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue2.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue2.Location = new Point(80, 26);
            lblCalValue2.Name = "lblCalValue2";
            lblCalValue2.Padding = new Padding(2, 1, 2, 1);
            lblCalValue2.TabIndex = 2;
            lblCalValue2.Text = "---";
            lblCalValue2.TextAlign = ContentAlignment.MiddleCenter;
            
            // grpChannel2
            grpChannel2.BackColor = Color.White;
            grpChannel2.Controls.Add(pctAlarmArrow2);
            grpChannel2.Controls.Add(btnToggleChannel2);
            grpChannel2.Controls.Add(lblChannel2Value);
            grpChannel2.Controls.Add(lblChannel2MeasureType);
            grpChannel2.Controls.Add(lblChannel2Unit);
            grpChannel2.Controls.Add(lblChannel2Temp);
            grpChannel2.Controls.Add(lblChannel2MtcAtc);
            grpChannel2.Controls.Add(lblChannel2Status);
            grpChannel2.Controls.Add(pnlCalibration2);
            grpChannel2.FlatStyle = FlatStyle.Flat;
            grpChannel2.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpChannel2.ForeColor = Color.FromArgb(73, 80, 87);
            grpChannel2.Location = new Point(5, 218);
            grpChannel2.Name = "grpChannel2";
            grpChannel2.Size = new Size(318, CHANNEL_HEIGHT_COLLAPSED);
            grpChannel2.TabIndex = 1;
            grpChannel2.TabStop = false;
            grpChannel2.Text = "Channel 2";
            
            // btnToggleChannel2
            btnToggleChannel2.BackColor = Color.Transparent;
            btnToggleChannel2.Cursor = Cursors.Hand;
            btnToggleChannel2.FlatAppearance.BorderSize = 0;
            btnToggleChannel2.FlatStyle = FlatStyle.Flat;
            btnToggleChannel2.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            btnToggleChannel2.ForeColor = Color.FromArgb(108, 117, 125);
            btnToggleChannel2.Location = new Point(240, 12);
            btnToggleChannel2.Name = "btnToggleChannel2";
            btnToggleChannel2.Size = new Size(38, 28);
            btnToggleChannel2.TabIndex = 0;
            btnToggleChannel2.Text = "▼";
            btnToggleChannel2.UseVisualStyleBackColor = false;
            
            // pctAlarmArrow2
            pctAlarmArrow2.BackColor = Color.Transparent;
            pctAlarmArrow2.Location = new Point(296, 55);
            pctAlarmArrow2.Name = "pctAlarmArrow2";
            pctAlarmArrow2.Size = new Size(16, 20);
            pctAlarmArrow2.SizeMode = PictureBoxSizeMode.StretchImage;
            pctAlarmArrow2.TabIndex = 10;
            pctAlarmArrow2.TabStop = false;
            pctAlarmArrow2.Visible = false;
            
            // lblChannel2Value
            lblChannel2Value.Font = new Font("Segoe UI", 44F, FontStyle.Bold);
            lblChannel2Value.Location = new Point(6, 22);
            lblChannel2Value.Name = "lblChannel2Value";
            lblChannel2Value.Size = new Size(224, 68);
            lblChannel2Value.TabIndex = 1;
            lblChannel2Value.Text = "---";
            lblChannel2Value.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel2Value.Visible = false;
            
            // lblChannel2Unit
            lblChannel2Unit.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblChannel2Unit.ForeColor = Color.FromArgb(73, 80, 87);
            lblChannel2Unit.Location = new Point(227, 52);
            lblChannel2Unit.Name = "lblChannel2Unit";
            lblChannel2Unit.Size = new Size(94, 32);
            lblChannel2Unit.TabIndex = 2;
            lblChannel2Unit.Text = "N/A";
            lblChannel2Unit.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel2Unit.Visible = false;
            
            // lblChannel2MeasureType (above unit, within the 68px value container)
            lblChannel2MeasureType.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel2MeasureType.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel2MeasureType.Location = new Point(227, 35);
            lblChannel2MeasureType.Name = "lblChannel2MeasureType";
            lblChannel2MeasureType.Size = new Size(94, 18);
            lblChannel2MeasureType.TabIndex = 6;
            lblChannel2MeasureType.Text = "";
            lblChannel2MeasureType.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel2MeasureType.Visible = false;
            
            // lblChannel2Temp (moved down a bit)
            lblChannel2Temp.Font = new Font("Segoe UI", 11F);
            lblChannel2Temp.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel2Temp.Location = new Point(6, 88);
            lblChannel2Temp.Name = "lblChannel2Temp";
            lblChannel2Temp.Size = new Size(170, 18);
            lblChannel2Temp.TabIndex = 3;
            lblChannel2Temp.Text = "-- °C";
            lblChannel2Temp.Visible = false;
            
            // lblChannel2MtcAtc (next to temp, chip style)
            lblChannel2MtcAtc.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel2MtcAtc.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel2MtcAtc.Location = new Point(176, 90);
            lblChannel2MtcAtc.Name = "lblChannel2MtcAtc";
            lblChannel2MtcAtc.Size = new Size(50, 16);
            lblChannel2MtcAtc.TabIndex = 7;
            lblChannel2MtcAtc.Text = "";
            lblChannel2MtcAtc.Visible = false;
            
            // lblChannel2Status (enough space for 26px & near to Visible state)
            lblChannel2Status.Font = new Font("Segoe UI", 10F);
            lblChannel2Status.ForeColor = Color.FromArgb(25, 135, 84);
            lblChannel2Status.Location = new Point(18, 103);
            lblChannel2Status.Name = "lblChannel2Status";
            lblChannel2Status.Size = new Size(160, 26);
            lblChannel2Status.TabIndex = 4;
            lblChannel2Status.Text = "Disconnected";
            lblChannel2Status.Visible = false;
            
            // pnlCalibration2
            pnlCalibration2.BackColor = Color.FromArgb(248, 249, 252);
            pnlCalibration2.Controls.Add(lblCalibrationTitle2);
            pnlCalibration2.Controls.Add(lblCalValue2_1);
            pnlCalibration2.Controls.Add(lblCalValue2_2);
            pnlCalibration2.Location = new Point(6, 133);
            pnlCalibration2.Name = "pnlCalibration2";
            pnlCalibration2.Size = new Size(306, 51);
            pnlCalibration2.TabIndex = 5;
            pnlCalibration2.Visible = false;
            
            // lblCalibrationTitle2
            lblCalibrationTitle2.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblCalibrationTitle2.ForeColor = Color.FromArgb(108, 117, 125);
            lblCalibrationTitle2.Location = new Point(MARGIN, 6);
            lblCalibrationTitle2.Name = "lblCalibrationTitle2";
            lblCalibrationTitle2.Size = new Size(100, 20);
            lblCalibrationTitle2.TabIndex = 0;
            lblCalibrationTitle2.Text = "Calibration";
            
            // lblCalValue2_1
            lblCalValue2_1.AutoSize = true;
            lblCalValue2_1.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue2_1.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue2_1.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue2_1.Location = new Point(MARGIN, 26);
            lblCalValue2_1.Name = "lblCalValue2_1";
            lblCalValue2_1.Padding = new Padding(2, 1, 2, 1);
            lblCalValue2_1.TabIndex = 1;
            lblCalValue2_1.Text = "---";
            lblCalValue2_1.TextAlign = ContentAlignment.MiddleCenter;
            
            // lblCalValue2_2
            lblCalValue2_2.AutoSize = true;
            lblCalValue2_2.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue2_2.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue2_2.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue2_2.Location = new Point(80, 26);
            lblCalValue2_2.Name = "lblCalValue2_2";
            lblCalValue2_2.Padding = new Padding(2, 1, 2, 1);
            lblCalValue2_2.TabIndex = 2;
            lblCalValue2_2.Text = "---";
            lblCalValue2_2.TextAlign = ContentAlignment.MiddleCenter;
            
            // grpChannel3
            grpChannel3.BackColor = Color.White;
            grpChannel3.Controls.Add(pctAlarmArrow3);
            grpChannel3.Controls.Add(btnToggleChannel3);
            grpChannel3.Controls.Add(lblChannel3Value);
            grpChannel3.Controls.Add(lblChannel3MeasureType);
            grpChannel3.Controls.Add(lblChannel3Unit);
            grpChannel3.Controls.Add(lblChannel3Temp);
            grpChannel3.Controls.Add(lblChannel3MtcAtc);
            grpChannel3.Controls.Add(lblChannel3Status);
            grpChannel3.Controls.Add(pnlCalibration3);
            grpChannel3.FlatStyle = FlatStyle.Flat;
            grpChannel3.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpChannel3.ForeColor = Color.FromArgb(73, 80, 87);
            grpChannel3.Location = new Point(5, 278);
            grpChannel3.Name = "grpChannel3";
            grpChannel3.Size = new Size(318, CHANNEL_HEIGHT_COLLAPSED);
            grpChannel3.TabIndex = 2;
            grpChannel3.TabStop = false;
            grpChannel3.Text = "Channel 3";
            
            // btnToggleChannel3
            btnToggleChannel3.BackColor = Color.Transparent;
            btnToggleChannel3.Cursor = Cursors.Hand;
            btnToggleChannel3.FlatAppearance.BorderSize = 0;
            btnToggleChannel3.FlatStyle = FlatStyle.Flat;
            btnToggleChannel3.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            btnToggleChannel3.ForeColor = Color.FromArgb(108, 117, 125);
            btnToggleChannel3.Location = new Point(240, 12);
            btnToggleChannel3.Name = "btnToggleChannel3";
            btnToggleChannel3.Size = new Size(38, 28);
            btnToggleChannel3.TabIndex = 0;
            btnToggleChannel3.Text = "▼";
            btnToggleChannel3.UseVisualStyleBackColor = false;
            
            // pctAlarmArrow3
            pctAlarmArrow3.BackColor = Color.Transparent;
            pctAlarmArrow3.Location = new Point(296, 55);
            pctAlarmArrow3.Name = "pctAlarmArrow3";
            pctAlarmArrow3.Size = new Size(16, 20);
            pctAlarmArrow3.SizeMode = PictureBoxSizeMode.StretchImage;
            pctAlarmArrow3.TabIndex = 10;
            pctAlarmArrow3.TabStop = false;
            pctAlarmArrow3.Visible = false;
            
            // lblChannel3Value
            lblChannel3Value.Font = new Font("Segoe UI", 44F, FontStyle.Bold);
            lblChannel3Value.Location = new Point(6, 22);
            lblChannel3Value.Name = "lblChannel3Value";
            lblChannel3Value.Size = new Size(224, 68);
            lblChannel3Value.TabIndex = 1;
            lblChannel3Value.Text = "---";
            lblChannel3Value.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel3Value.Visible = false;
            
            // lblChannel3Unit
            lblChannel3Unit.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblChannel3Unit.ForeColor = Color.FromArgb(73, 80, 87);
            lblChannel3Unit.Location = new Point(227, 52);
            lblChannel3Unit.Name = "lblChannel3Unit";
            lblChannel3Unit.Size = new Size(94, 32);
            lblChannel3Unit.TabIndex = 2;
            lblChannel3Unit.Text = "N/A";
            lblChannel3Unit.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel3Unit.Visible = false;
            
            // lblChannel3MeasureType (above unit, within the 68px value container)
            lblChannel3MeasureType.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel3MeasureType.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel3MeasureType.Location = new Point(227, 35);
            lblChannel3MeasureType.Name = "lblChannel3MeasureType";
            lblChannel3MeasureType.Size = new Size(94, 18);
            lblChannel3MeasureType.TabIndex = 6;
            lblChannel3MeasureType.Text = "";
            lblChannel3MeasureType.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel3MeasureType.Visible = false;
            
            // lblChannel3Temp (moved down a bit)
            lblChannel3Temp.Font = new Font("Segoe UI", 11F);
            lblChannel3Temp.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel3Temp.Location = new Point(6, 88);
            lblChannel3Temp.Name = "lblChannel3Temp";
            lblChannel3Temp.Size = new Size(170, 18);
            lblChannel3Temp.TabIndex = 3;
            lblChannel3Temp.Text = "-- °C";
            lblChannel3Temp.Visible = false;
            
            // lblChannel3MtcAtc (next to temp, chip style)
            lblChannel3MtcAtc.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel3MtcAtc.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel3MtcAtc.Location = new Point(176, 90);
            lblChannel3MtcAtc.Name = "lblChannel3MtcAtc";
            lblChannel3MtcAtc.Size = new Size(50, 16);
            lblChannel3MtcAtc.TabIndex = 7;
            lblChannel3MtcAtc.Text = "";
            lblChannel3MtcAtc.Visible = false;
            
            // lblChannel3Status (moved down to be near to Visible state)
            lblChannel3Status.Font = new Font("Segoe UI", 10F);
            lblChannel3Status.ForeColor = Color.FromArgb(25, 135, 84);
            lblChannel3Status.Location = new Point(18, 103);
            lblChannel3Status.Name = "lblChannel3Status";
            lblChannel3Status.Size = new Size(160, 26);
            lblChannel3Status.TabIndex = 4;
            lblChannel3Status.Text = "Disconnected";
            lblChannel3Status.Visible = false;
            
            // pnlCalibration3
            pnlCalibration3.BackColor = Color.FromArgb(248, 249, 252);
            pnlCalibration3.Controls.Add(lblCalibrationTitle3);
            pnlCalibration3.Controls.Add(lblCalValue3_1);
            pnlCalibration3.Controls.Add(lblCalValue3_2);
            pnlCalibration3.Location = new Point(6, 133);
            pnlCalibration3.Name = "pnlCalibration3";
            pnlCalibration3.Size = new Size(306, 51);
            pnlCalibration3.TabIndex = 5;
            pnlCalibration3.Visible = false;
            
            // lblCalibrationTitle3
            lblCalibrationTitle3.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblCalibrationTitle3.ForeColor = Color.FromArgb(108, 117, 125);
            lblCalibrationTitle3.Location = new Point(MARGIN, 6);
            lblCalibrationTitle3.Name = "lblCalibrationTitle3";
            lblCalibrationTitle3.Size = new Size(100, 20);
            lblCalibrationTitle3.TabIndex = 0;
            lblCalibrationTitle3.Text = "Calibration";
            
            // lblCalValue3_1
            lblCalValue3_1.AutoSize = true;
            lblCalValue3_1.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue3_1.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue3_1.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue3_1.Location = new Point(MARGIN, 26);
            lblCalValue3_1.Name = "lblCalValue3_1";
            lblCalValue3_1.Padding = new Padding(2, 1, 2, 1);
            lblCalValue3_1.TabIndex = 1;
            lblCalValue3_1.Text = "---";
            lblCalValue3_1.TextAlign = ContentAlignment.MiddleCenter;
            
            // lblCalValue3_2
            lblCalValue3_2.AutoSize = true;
            lblCalValue3_2.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue3_2.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue3_2.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue3_2.Location = new Point(80, 26);
            lblCalValue3_2.Name = "lblCalValue3_2";
            lblCalValue3_2.Padding = new Padding(2, 1, 2, 1);
            lblCalValue3_2.TabIndex = 2;
            lblCalValue3_2.Text = "---";
            lblCalValue3_2.TextAlign = ContentAlignment.MiddleCenter;
            
            // grpChannel4
            grpChannel4.BackColor = Color.White;
            grpChannel4.Controls.Add(pctAlarmArrow4);
            grpChannel4.Controls.Add(btnToggleChannel4);
            grpChannel4.Controls.Add(lblChannel4Value);
            grpChannel4.Controls.Add(lblChannel4MeasureType);
            grpChannel4.Controls.Add(lblChannel4Unit);
            grpChannel4.Controls.Add(lblChannel4Temp);
            grpChannel4.Controls.Add(lblChannel4MtcAtc);
            grpChannel4.Controls.Add(lblChannel4Status);
            grpChannel4.Controls.Add(pnlCalibration4);
            grpChannel4.FlatStyle = FlatStyle.Flat;
            grpChannel4.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            grpChannel4.ForeColor = Color.FromArgb(73, 80, 87);
            grpChannel4.Location = new Point(5, 338);
            grpChannel4.Name = "grpChannel4";
            grpChannel4.Size = new Size(318, CHANNEL_HEIGHT_COLLAPSED);
            grpChannel4.TabIndex = 3;
            grpChannel4.TabStop = false;
            grpChannel4.Text = "Channel 4";
            
            // btnToggleChannel4
            btnToggleChannel4.BackColor = Color.Transparent;
            btnToggleChannel4.Cursor = Cursors.Hand;
            btnToggleChannel4.FlatAppearance.BorderSize = 0;
            btnToggleChannel4.FlatStyle = FlatStyle.Flat;
            btnToggleChannel4.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            btnToggleChannel4.ForeColor = Color.FromArgb(108, 117, 125);
            btnToggleChannel4.Location = new Point(240, 12);
            btnToggleChannel4.Name = "btnToggleChannel4";
            btnToggleChannel4.Size = new Size(38, 28);
            btnToggleChannel4.TabIndex = 0;
            btnToggleChannel4.Text = "▼";
            btnToggleChannel4.UseVisualStyleBackColor = false;
            
            // pctAlarmArrow4
            pctAlarmArrow4.BackColor = Color.Transparent;
            pctAlarmArrow4.Location = new Point(296, 55);
            pctAlarmArrow4.Name = "pctAlarmArrow4";
            pctAlarmArrow4.Size = new Size(16, 20);
            pctAlarmArrow4.SizeMode = PictureBoxSizeMode.StretchImage;
            pctAlarmArrow4.TabIndex = 10;
            pctAlarmArrow4.TabStop = false;
            pctAlarmArrow4.Visible = false;
            
            // lblChannel4Value
            lblChannel4Value.Font = new Font("Segoe UI", 44F, FontStyle.Bold);
            lblChannel4Value.Location = new Point(6, 22);
            lblChannel4Value.Name = "lblChannel4Value";
            lblChannel4Value.Size = new Size(224, 68);
            lblChannel4Value.TabIndex = 1;
            lblChannel4Value.Text = "---";
            lblChannel4Value.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel4Value.Visible = false;
            
            // lblChannel4Unit
            lblChannel4Unit.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblChannel4Unit.ForeColor = Color.FromArgb(73, 80, 87);
            lblChannel4Unit.Location = new Point(227, 52);
            lblChannel4Unit.Name = "lblChannel4Unit";
            lblChannel4Unit.Size = new Size(94, 32);
            lblChannel4Unit.TabIndex = 2;
            lblChannel4Unit.Text = "N/A";
            lblChannel4Unit.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel4Unit.Visible = false;
            
            // lblChannel4MeasureType (above unit, within the 68px value container)
            lblChannel4MeasureType.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel4MeasureType.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel4MeasureType.Location = new Point(227, 35);
            lblChannel4MeasureType.Name = "lblChannel4MeasureType";
            lblChannel4MeasureType.Size = new Size(94, 18);
            lblChannel4MeasureType.TabIndex = 6;
            lblChannel4MeasureType.Text = "";
            lblChannel4MeasureType.TextAlign = ContentAlignment.MiddleLeft;
            lblChannel4MeasureType.Visible = false;
            
            // lblChannel4Temp (moved down a bit)
            lblChannel4Temp.Font = new Font("Segoe UI", 11F);
            lblChannel4Temp.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel4Temp.Location = new Point(6, 88);
            lblChannel4Temp.Name = "lblChannel4Temp";
            lblChannel4Temp.Size = new Size(170, 18);
            lblChannel4Temp.TabIndex = 3;
            lblChannel4Temp.Text = "-- °C";
            lblChannel4Temp.Visible = false;
            
            // lblChannel4MtcAtc (next to temp, chip style)
            lblChannel4MtcAtc.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblChannel4MtcAtc.ForeColor = Color.FromArgb(108, 117, 125);
            lblChannel4MtcAtc.Location = new Point(176, 90);
            lblChannel4MtcAtc.Name = "lblChannel4MtcAtc";
            lblChannel4MtcAtc.Size = new Size(50, 16);
            lblChannel4MtcAtc.TabIndex = 7;
            lblChannel4MtcAtc.Text = "";
            lblChannel4MtcAtc.Visible = false;
            
            // lblChannel4Status (moved down to be near to Visible state)
            lblChannel4Status.Font = new Font("Segoe UI", 10F);
            lblChannel4Status.ForeColor = Color.FromArgb(25, 135, 84);
            lblChannel4Status.Location = new Point(18, 103);
            lblChannel4Status.Name = "lblChannel4Status";
            lblChannel4Status.Size = new Size(160, 26);
            lblChannel4Status.TabIndex = 4;
            lblChannel4Status.Text = "Disconnected";
            lblChannel4Status.Visible = false;
            
            // pnlCalibration4
            pnlCalibration4.BackColor = Color.FromArgb(248, 249, 252);
            pnlCalibration4.Controls.Add(lblCalibrationTitle4);
            pnlCalibration4.Controls.Add(lblCalValue4_1);
            pnlCalibration4.Controls.Add(lblCalValue4_2);
            pnlCalibration4.Location = new Point(6, 133);
            pnlCalibration4.Name = "pnlCalibration4";
            pnlCalibration4.Size = new Size(306, 51);
            pnlCalibration4.TabIndex = 5;
            pnlCalibration4.Visible = false;
            
            // lblCalibrationTitle4
            lblCalibrationTitle4.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            lblCalibrationTitle4.ForeColor = Color.FromArgb(108, 117, 125);
            lblCalibrationTitle4.Location = new Point(MARGIN, 6);
            lblCalibrationTitle4.Name = "lblCalibrationTitle4";
            lblCalibrationTitle4.Size = new Size(100, 20);
            lblCalibrationTitle4.TabIndex = 0;
            lblCalibrationTitle4.Text = "Calibration";
            
            // lblCalValue4_1
            lblCalValue4_1.AutoSize = true;
            lblCalValue4_1.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue4_1.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue4_1.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue4_1.Location = new Point(MARGIN, 26);
            lblCalValue4_1.Name = "lblCalValue4_1";
            lblCalValue4_1.Padding = new Padding(2, 1, 2, 1);
            lblCalValue4_1.TabIndex = 1;
            lblCalValue4_1.Text = "---";
            lblCalValue4_1.TextAlign = ContentAlignment.MiddleCenter;
            
            // lblCalValue4_2
            lblCalValue4_2.AutoSize = true;
            lblCalValue4_2.BackColor = Color.FromArgb(220, 252, 231);
            lblCalValue4_2.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            lblCalValue4_2.ForeColor = Color.FromArgb(22, 163, 74);
            lblCalValue4_2.Location = new Point(80, 26);
            lblCalValue4_2.Name = "lblCalValue4_2";
            lblCalValue4_2.Padding = new Padding(2, 1, 2, 1);
            lblCalValue4_2.TabIndex = 2;
            lblCalValue4_2.Text = "---";
            lblCalValue4_2.TextAlign = ContentAlignment.MiddleCenter;
            
            // Form1
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 242, 245);
            ClientSize = new Size(1300, 860);
            Controls.Add(panelRightSidebar);
            Controls.Add(panelChart);
            Controls.Add(panelMain);
            Controls.Add(panelLeftSidebar);
            Controls.Add(panelTop);
            MinimumSize = new Size(1100, 680);
            Name = "Form1";
            Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Datalink.ico"));
            StartPosition = FormStartPosition.Manual;
            Text = "Data Link+";
            panelTop.ResumeLayout(false);
            pnlLoggedUser.ResumeLayout(false);
            pnlLoggedUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picUserIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctAlarmArrow4).EndInit();
            panelLeftSidebar.ResumeLayout(false);
            panelLeftSidebar.PerformLayout();
            panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            panelChart.ResumeLayout(false);
            panelRightSidebar.ResumeLayout(false);
            grpChannel1.ResumeLayout(false);
            pnlCalibration.ResumeLayout(false);
            grpChannel2.ResumeLayout(false);
            pnlCalibration2.ResumeLayout(false);
            grpChannel3.ResumeLayout(false);
            pnlCalibration3.ResumeLayout(false);
            grpChannel4.ResumeLayout(false);
            pnlCalibration4.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private Panel panelTop;
        private Panel pnlLoggedUser;
        private PictureBox picUserIcon;
        private Label lblLoggedUser;
        private Label lblLoggedUserFullName;
        private Button btnCalibrationInfo;
        private PictureBox pictureBox1;
        private Label lblDeviceModel;
        private Label lblDeviceInfo;
        private Panel panelLeftSidebar;
        private Button bttSaveFile;
        private Button btnAuditTrail;
        private Button btnAnalysis;
        private Button bttOpenFile;
        private Button btnInterval;
        private Button btnGetData;
        private Button btnDownload;
        private Button btnExcel;
        private Button btnPDF;
        private Button btnLanguage;
        private Button btnSettings;
        private Panel panelMain;
        private Label lblTable;
        private Button btnClearAll;
        private Button btnToggleTable;
        private DataGridView dataGridView;
        private Panel panelChart;
        private Label lblChartTitle;
        private Button btnToggleChart;
        private Panel panelRightSidebar;
        private GroupBox grpChannel1;
        private PictureBox pctAlarmArrow1;
        private Label lblChannel1Value;
        private Label lblChannel1MeasureType;
        private Label lblChannel1Unit;
        private Label lblChannel1Temp;
        private Label lblChannel1MtcAtc;
        private Label lblChannel1Status;
        private Panel pnlCalibration;
        private Label lblCalibrationTitle;
        private Label lblCalValue1;
        private Label lblCalValue2;
        private GroupBox grpChannel2;
        private PictureBox pctAlarmArrow2;
        private Button btnToggleChannel2;
        private Label lblChannel2Value;
        private Label lblChannel2MeasureType;
        private Label lblChannel2Unit;
        private Label lblChannel2Temp;
        private Label lblChannel2MtcAtc;
        private Label lblChannel2Status;
        private Panel pnlCalibration2;
        private Label lblCalibrationTitle2;
        private Label lblCalValue2_1;
        private Label lblCalValue2_2;
        private GroupBox grpChannel3;
        private PictureBox pctAlarmArrow3;
        private Button btnToggleChannel3;
        private Label lblChannel3Value;
        private Label lblChannel3MeasureType;
        private Label lblChannel3Unit;
        private Label lblChannel3Temp;
        private Label lblChannel3MtcAtc;
        private Label lblChannel3Status;
        private Panel pnlCalibration3;
        private Label lblCalibrationTitle3;
        private Label lblCalValue3_1;
        private Label lblCalValue3_2;
        private GroupBox grpChannel4;
        private PictureBox pctAlarmArrow4;
        private Button btnToggleChannel4;
        private Label lblChannel4Value;
        private Label lblChannel4MeasureType;
        private Label lblChannel4Unit;
        private Label lblChannel4Temp;
        private Label lblChannel4MtcAtc;
        private Label lblChannel4Status;
        private Panel pnlCalibration4;
        private Label lblCalibrationTitle4;
        private Label lblCalValue4_1;
        private Label lblCalValue4_2;
    }
}
