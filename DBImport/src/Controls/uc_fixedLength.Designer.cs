namespace DBImport.Controls {
    partial class uc_fixedLength {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lbSelectFile;
        private System.Windows.Forms.TextBox txtbSelectedFile;
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Panel pnSelectFile;
        private System.Windows.Forms.Label lbSelectFileTitle;
        private System.Windows.Forms.Panel paneldm1;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Panel pnDataLoaded;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_fixedLength));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbTitle = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtbSelectedFile = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lbSelectFile = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnSelectFile = new System.Windows.Forms.Panel();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.cbRemoveControlChars = new System.Windows.Forms.CheckBox();
            this.cbUseFileNameAsField = new System.Windows.Forms.CheckBox();
            this.lbMaxLines = new System.Windows.Forms.Label();
            this.txtMaxLines = new System.Windows.Forms.TextBox();
            this.cmbEncoding = new System.Windows.Forms.ComboBox();
            this.cbFirstLine = new System.Windows.Forms.CheckBox();
            this.btnSubmitASCIIFile = new System.Windows.Forms.Button();
            this.paneldm1 = new System.Windows.Forms.Panel();
            this.lbSelectFileTitle = new System.Windows.Forms.Label();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.pnActions = new System.Windows.Forms.Panel();
            this.btnMultipleFiles = new System.Windows.Forms.Button();
            this.btnOpenFixedLengthFormat = new System.Windows.Forms.Button();
            this.btnSaveFixedLengthFormat = new System.Windows.Forms.Button();
            this.btnReloadDataset = new System.Windows.Forms.Button();
            this.pnOffsets = new System.Windows.Forms.Panel();
            this.pnGramTypeLineNo = new System.Windows.Forms.Panel();
            this.lblGramType = new System.Windows.Forms.Label();
            this.cbGramType = new System.Windows.Forms.ComboBox();
            this.lblCurrentLineNo = new System.Windows.Forms.Label();
            this.txtLine = new System.Windows.Forms.TextBox();
            this.pnKeywordStartEnd = new System.Windows.Forms.Panel();
            this.txtKeywordEndLine = new System.Windows.Forms.TextBox();
            this.lbKeywordEndLine = new System.Windows.Forms.Label();
            this.txtKeywordStartLine = new System.Windows.Forms.TextBox();
            this.lbKeywordStartLine = new System.Windows.Forms.Label();
            this.pnCharStartEnd = new System.Windows.Forms.Panel();
            this.lblLinesBetweenRecords = new System.Windows.Forms.Label();
            this.lblInitialRecordOffset = new System.Windows.Forms.Label();
            this.txtLinesBetweenRecords = new System.Windows.Forms.TextBox();
            this.txtInitialRecordOffset = new System.Windows.Forms.TextBox();
            this.gramTabCtrl = new System.Windows.Forms.TabControl();
            this.tabGramTable = new System.Windows.Forms.TabPage();
            this.dgDefinition = new System.Windows.Forms.DataGridView();
            this.tabColNaming = new System.Windows.Forms.TabPage();
            this.pnColNaming = new System.Windows.Forms.Panel();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.btnClearNames = new System.Windows.Forms.Button();
            this.cmbTemplateTables = new System.Windows.Forms.ComboBox();
            this.btnRefreshTable = new System.Windows.Forms.Button();
            this.pnTemplateTbl = new System.Windows.Forms.Panel();
            this.btnDropColName = new System.Windows.Forms.Button();
            this.btnAddColName = new System.Windows.Forms.Button();
            this.lbColName = new System.Windows.Forms.Label();
            this.lbNewColName = new System.Windows.Forms.Label();
            this.tvSourceColNames = new System.Windows.Forms.TreeView();
            this.ILFields = new System.Windows.Forms.ImageList(this.components);
            this.tvDestColNames = new System.Windows.Forms.TreeView();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.lbAddTable = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btAddToProject = new System.Windows.Forms.Button();
            this.dataGridsTabCtrl = new System.Windows.Forms.TabControl();
            this.tabFileContents = new System.Windows.Forms.TabPage();
            this.rtxtFileContents = new System.Windows.Forms.RichTextBox();
            this.CharGramContextMenu = new System.Windows.Forms.ContextMenu();
            this.mnuAcceptSelection = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuCalcInitOffset = new System.Windows.Forms.MenuItem();
            this.mnuCalcLinesBetweenRecsOffset = new System.Windows.Forms.MenuItem();
            this.tabSelectedFields = new System.Windows.Forms.TabPage();
            this.dgRes = new System.Windows.Forms.DataGridView();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            this.KeyGramContextMenu = new System.Windows.Forms.ContextMenu();
            this.mnuAcceptKeyword = new System.Windows.Forms.MenuItem();
            this.mnuCalcKeywordOffsetAndLength = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuCalcStartLine = new System.Windows.Forms.MenuItem();
            this.mnuCalcEndLine = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnSelectFile.SuspendLayout();
            this.paneldm1.SuspendLayout();
            this.pnDataLoaded.SuspendLayout();
            this.pnActions.SuspendLayout();
            this.pnOffsets.SuspendLayout();
            this.pnGramTypeLineNo.SuspendLayout();
            this.pnKeywordStartEnd.SuspendLayout();
            this.pnCharStartEnd.SuspendLayout();
            this.gramTabCtrl.SuspendLayout();
            this.tabGramTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefinition)).BeginInit();
            this.tabColNaming.SuspendLayout();
            this.pnColNaming.SuspendLayout();
            this.pnTemplateTbl.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.dataGridsTabCtrl.SuspendLayout();
            this.tabFileContents.SuspendLayout();
            this.tabSelectedFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).BeginInit();
            this.pn_res.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbTitle, null);
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Image = ((System.Drawing.Image)(resources.GetObject("lbTitle.Image")));
            this.lbTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(640, 40);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Title";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Open File";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // txtbSelectedFile
            // 
            this.txtbSelectedFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.txtbSelectedFile, null);
            this.txtbSelectedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSelectedFile.Location = new System.Drawing.Point(8, 46);
            this.txtbSelectedFile.Name = "txtbSelectedFile";
            this.txtbSelectedFile.Size = new System.Drawing.Size(338, 22);
            this.txtbSelectedFile.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSelectFile, null);
            this.btnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSelectFile.Location = new System.Drawing.Point(345, 45);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(28, 24);
            this.btnSelectFile.TabIndex = 1;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lbSelectFile
            // 
            this.lbSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.lbSelectFile, null);
            this.lbSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectFile.Location = new System.Drawing.Point(8, 27);
            this.lbSelectFile.Name = "lbSelectFile";
            this.lbSelectFile.Size = new System.Drawing.Size(338, 17);
            this.lbSelectFile.TabIndex = 0;
            this.lbSelectFile.Text = "label1";
            // 
            // pnTitle
            // 
            this.pnTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTitle.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pnTitle, null);
            this.pnTitle.Controls.Add(this.lbTitle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(640, 40);
            this.pnTitle.TabIndex = 2;
            // 
            // pnSelectFile
            // 
            this.pnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnSelectFile, null);
            this.pnSelectFile.Controls.Add(this.btnSelectFile);
            this.pnSelectFile.Controls.Add(this.lblEncoding);
            this.pnSelectFile.Controls.Add(this.cbRemoveControlChars);
            this.pnSelectFile.Controls.Add(this.cbUseFileNameAsField);
            this.pnSelectFile.Controls.Add(this.lbMaxLines);
            this.pnSelectFile.Controls.Add(this.txtMaxLines);
            this.pnSelectFile.Controls.Add(this.cmbEncoding);
            this.pnSelectFile.Controls.Add(this.cbFirstLine);
            this.pnSelectFile.Controls.Add(this.btnSubmitASCIIFile);
            this.pnSelectFile.Controls.Add(this.paneldm1);
            this.pnSelectFile.Controls.Add(this.txtbSelectedFile);
            this.pnSelectFile.Controls.Add(this.lbSelectFile);
            this.pnSelectFile.Location = new System.Drawing.Point(8, 48);
            this.pnSelectFile.Name = "pnSelectFile";
            this.pnSelectFile.Size = new System.Drawing.Size(624, 112);
            this.pnSelectFile.TabIndex = 3;
            // 
            // lblEncoding
            // 
            this.lblEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lblEncoding, null);
            this.lblEncoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblEncoding.Location = new System.Drawing.Point(380, 27);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(237, 17);
            this.lblEncoding.TabIndex = 25;
            this.lblEncoding.Text = "lblEncoding";
            // 
            // cbRemoveControlChars
            // 
            this.cbRemoveControlChars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cbRemoveControlChars, null);
            this.cbRemoveControlChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbRemoveControlChars.Location = new System.Drawing.Point(8, 71);
            this.cbRemoveControlChars.Name = "cbRemoveControlChars";
            this.cbRemoveControlChars.Size = new System.Drawing.Size(338, 17);
            this.cbRemoveControlChars.TabIndex = 24;
            this.cbRemoveControlChars.Text = "cbRemoveControlChars";
            // 
            // cbUseFileNameAsField
            // 
            this.cbUseFileNameAsField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cbUseFileNameAsField, null);
            this.cbUseFileNameAsField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbUseFileNameAsField.Location = new System.Drawing.Point(8, 91);
            this.cbUseFileNameAsField.Name = "cbUseFileNameAsField";
            this.cbUseFileNameAsField.Size = new System.Drawing.Size(338, 17);
            this.cbUseFileNameAsField.TabIndex = 22;
            this.cbUseFileNameAsField.Text = "cbUseFileNameAsField";
            // 
            // lbMaxLines
            // 
            this.lbMaxLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lbMaxLines, null);
            this.lbMaxLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbMaxLines.Location = new System.Drawing.Point(349, 87);
            this.lbMaxLines.Name = "lbMaxLines";
            this.lbMaxLines.Size = new System.Drawing.Size(127, 17);
            this.lbMaxLines.TabIndex = 21;
            this.lbMaxLines.Text = "lbMaxLines";
            this.lbMaxLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxLines
            // 
            this.txtMaxLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtMaxLines, null);
            this.txtMaxLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtMaxLines.Location = new System.Drawing.Point(486, 84);
            this.txtMaxLines.Name = "txtMaxLines";
            this.txtMaxLines.Size = new System.Drawing.Size(48, 22);
            this.txtMaxLines.TabIndex = 20;
            this.txtMaxLines.Text = "0";
            this.txtMaxLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cmbEncoding, null);
            this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cmbEncoding.Location = new System.Drawing.Point(380, 45);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(237, 24);
            this.cmbEncoding.TabIndex = 2;
            // 
            // cbFirstLine
            // 
            this.cbFirstLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cbFirstLine, null);
            this.cbFirstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbFirstLine.Location = new System.Drawing.Point(380, 69);
            this.cbFirstLine.Name = "cbFirstLine";
            this.cbFirstLine.Size = new System.Drawing.Size(32, 21);
            this.cbFirstLine.TabIndex = 3;
            this.cbFirstLine.Text = "cbFirstLine";
            this.cbFirstLine.Visible = false;
            // 
            // btnSubmitASCIIFile
            // 
            this.btnSubmitASCIIFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSubmitASCIIFile, null);
            this.btnSubmitASCIIFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSubmitASCIIFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSubmitASCIIFile.Location = new System.Drawing.Point(545, 83);
            this.btnSubmitASCIIFile.Name = "btnSubmitASCIIFile";
            this.btnSubmitASCIIFile.Size = new System.Drawing.Size(72, 24);
            this.btnSubmitASCIIFile.TabIndex = 4;
            this.btnSubmitASCIIFile.Text = "Go";
            this.btnSubmitASCIIFile.Click += new System.EventHandler(this.btnSubmitASCIIFile_Click);
            // 
            // paneldm1
            // 
            this.paneldm1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paneldm1.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.paneldm1, null);
            this.paneldm1.Controls.Add(this.lbSelectFileTitle);
            this.paneldm1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneldm1.Location = new System.Drawing.Point(0, 0);
            this.paneldm1.Name = "paneldm1";
            this.paneldm1.Size = new System.Drawing.Size(624, 24);
            this.paneldm1.TabIndex = 4;
            // 
            // lbSelectFileTitle
            // 
            this.lbSelectFileTitle.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSelectFileTitle, null);
            this.lbSelectFileTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSelectFileTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectFileTitle.ForeColor = System.Drawing.Color.Black;
            this.lbSelectFileTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSelectFileTitle.Location = new System.Drawing.Point(0, 0);
            this.lbSelectFileTitle.Name = "lbSelectFileTitle";
            this.lbSelectFileTitle.Size = new System.Drawing.Size(624, 24);
            this.lbSelectFileTitle.TabIndex = 0;
            this.lbSelectFileTitle.Text = "Title";
            this.lbSelectFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDataLoaded.AutoScroll = true;
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.pnActions);
            this.pnDataLoaded.Controls.Add(this.pnOffsets);
            this.pnDataLoaded.Controls.Add(this.gramTabCtrl);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.dataGridsTabCtrl);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 168);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 464);
            this.pnDataLoaded.TabIndex = 4;
            this.pnDataLoaded.Visible = false;
            // 
            // pnActions
            // 
            this.pnActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnActions, null);
            this.pnActions.Controls.Add(this.btnMultipleFiles);
            this.pnActions.Controls.Add(this.btnOpenFixedLengthFormat);
            this.pnActions.Controls.Add(this.btnSaveFixedLengthFormat);
            this.pnActions.Controls.Add(this.btnReloadDataset);
            this.pnActions.Location = new System.Drawing.Point(6, 368);
            this.pnActions.Name = "pnActions";
            this.pnActions.Size = new System.Drawing.Size(610, 60);
            this.pnActions.TabIndex = 24;
            // 
            // btnMultipleFiles
            // 
            this.btnMultipleFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnMultipleFiles, null);
            this.btnMultipleFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnMultipleFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMultipleFiles.Location = new System.Drawing.Point(397, 30);
            this.btnMultipleFiles.Name = "btnMultipleFiles";
            this.btnMultipleFiles.Size = new System.Drawing.Size(210, 26);
            this.btnMultipleFiles.TabIndex = 22;
            this.btnMultipleFiles.Text = "Multiple Files...";
            this.btnMultipleFiles.Click += new System.EventHandler(this.btnMultipleFiles_Click);
            // 
            // btnOpenFixedLengthFormat
            // 
            this.btnOpenFixedLengthFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnOpenFixedLengthFormat, null);
            this.btnOpenFixedLengthFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnOpenFixedLengthFormat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenFixedLengthFormat.Location = new System.Drawing.Point(3, 3);
            this.btnOpenFixedLengthFormat.Name = "btnOpenFixedLengthFormat";
            this.btnOpenFixedLengthFormat.Size = new System.Drawing.Size(210, 26);
            this.btnOpenFixedLengthFormat.TabIndex = 21;
            this.btnOpenFixedLengthFormat.Text = "Open Format";
            this.btnOpenFixedLengthFormat.Click += new System.EventHandler(this.btnLoadFixedLengthFormat_Click);
            // 
            // btnSaveFixedLengthFormat
            // 
            this.btnSaveFixedLengthFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnSaveFixedLengthFormat, null);
            this.btnSaveFixedLengthFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSaveFixedLengthFormat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveFixedLengthFormat.Location = new System.Drawing.Point(3, 30);
            this.btnSaveFixedLengthFormat.Name = "btnSaveFixedLengthFormat";
            this.btnSaveFixedLengthFormat.Size = new System.Drawing.Size(210, 26);
            this.btnSaveFixedLengthFormat.TabIndex = 20;
            this.btnSaveFixedLengthFormat.Text = "Save Format";
            this.btnSaveFixedLengthFormat.Click += new System.EventHandler(this.btnSaveFixedLengthFormat_Click);
            // 
            // btnReloadDataset
            // 
            this.btnReloadDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnReloadDataset, null);
            this.btnReloadDataset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnReloadDataset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReloadDataset.Location = new System.Drawing.Point(397, 3);
            this.btnReloadDataset.Name = "btnReloadDataset";
            this.btnReloadDataset.Size = new System.Drawing.Size(210, 26);
            this.btnReloadDataset.TabIndex = 19;
            this.btnReloadDataset.Text = "Go";
            this.btnReloadDataset.Click += new System.EventHandler(this.btnReloadDataset_Click);
            // 
            // pnOffsets
            // 
            this.pnOffsets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnOffsets, null);
            this.pnOffsets.Controls.Add(this.pnGramTypeLineNo);
            this.pnOffsets.Controls.Add(this.pnKeywordStartEnd);
            this.pnOffsets.Controls.Add(this.pnCharStartEnd);
            this.pnOffsets.Location = new System.Drawing.Point(6, 28);
            this.pnOffsets.Name = "pnOffsets";
            this.pnOffsets.Size = new System.Drawing.Size(612, 40);
            this.pnOffsets.TabIndex = 23;
            // 
            // pnGramTypeLineNo
            // 
            this.pnGramTypeLineNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnGramTypeLineNo, null);
            this.pnGramTypeLineNo.Controls.Add(this.lblGramType);
            this.pnGramTypeLineNo.Controls.Add(this.cbGramType);
            this.pnGramTypeLineNo.Controls.Add(this.lblCurrentLineNo);
            this.pnGramTypeLineNo.Controls.Add(this.txtLine);
            this.pnGramTypeLineNo.Location = new System.Drawing.Point(282, 4);
            this.pnGramTypeLineNo.Name = "pnGramTypeLineNo";
            this.pnGramTypeLineNo.Size = new System.Drawing.Size(324, 32);
            this.pnGramTypeLineNo.TabIndex = 31;
            // 
            // lblGramType
            // 
            this.balloonToolTip1.SetBalloonText(this.lblGramType, null);
            this.lblGramType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblGramType.Location = new System.Drawing.Point(4, 4);
            this.lblGramType.Name = "lblGramType";
            this.lblGramType.Size = new System.Drawing.Size(58, 24);
            this.lblGramType.TabIndex = 33;
            this.lblGramType.Text = "GramTp";
            this.lblGramType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbGramType
            // 
            this.cbGramType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cbGramType, null);
            this.cbGramType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGramType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbGramType.Location = new System.Drawing.Point(68, 4);
            this.cbGramType.Name = "cbGramType";
            this.cbGramType.Size = new System.Drawing.Size(88, 24);
            this.cbGramType.TabIndex = 32;
            this.cbGramType.SelectedIndexChanged += new System.EventHandler(this.cbGramType_SelectedIndexChanged);
            // 
            // lblCurrentLineNo
            // 
            this.lblCurrentLineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lblCurrentLineNo, null);
            this.lblCurrentLineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblCurrentLineNo.Location = new System.Drawing.Point(162, 4);
            this.lblCurrentLineNo.Name = "lblCurrentLineNo";
            this.lblCurrentLineNo.Size = new System.Drawing.Size(115, 24);
            this.lblCurrentLineNo.TabIndex = 31;
            this.lblCurrentLineNo.Text = "Current Line No";
            this.lblCurrentLineNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLine
            // 
            this.txtLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLine.BackColor = System.Drawing.Color.White;
            this.balloonToolTip1.SetBalloonText(this.txtLine, null);
            this.txtLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtLine.Location = new System.Drawing.Point(282, 5);
            this.txtLine.Name = "txtLine";
            this.txtLine.ReadOnly = true;
            this.txtLine.Size = new System.Drawing.Size(36, 22);
            this.txtLine.TabIndex = 30;
            this.txtLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnKeywordStartEnd
            // 
            this.balloonToolTip1.SetBalloonText(this.pnKeywordStartEnd, null);
            this.pnKeywordStartEnd.Controls.Add(this.txtKeywordEndLine);
            this.pnKeywordStartEnd.Controls.Add(this.lbKeywordEndLine);
            this.pnKeywordStartEnd.Controls.Add(this.txtKeywordStartLine);
            this.pnKeywordStartEnd.Controls.Add(this.lbKeywordStartLine);
            this.pnKeywordStartEnd.Location = new System.Drawing.Point(2, 4);
            this.pnKeywordStartEnd.Name = "pnKeywordStartEnd";
            this.pnKeywordStartEnd.Size = new System.Drawing.Size(274, 32);
            this.pnKeywordStartEnd.TabIndex = 23;
            // 
            // txtKeywordEndLine
            // 
            this.balloonToolTip1.SetBalloonText(this.txtKeywordEndLine, null);
            this.txtKeywordEndLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtKeywordEndLine.Location = new System.Drawing.Point(228, 6);
            this.txtKeywordEndLine.Name = "txtKeywordEndLine";
            this.txtKeywordEndLine.Size = new System.Drawing.Size(34, 22);
            this.txtKeywordEndLine.TabIndex = 3;
            this.txtKeywordEndLine.Text = "0";
            this.txtKeywordEndLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKeywordEndLine.Validating += new System.ComponentModel.CancelEventHandler(this.txtKeywordEndLine_Validating);
            // 
            // lbKeywordEndLine
            // 
            this.balloonToolTip1.SetBalloonText(this.lbKeywordEndLine, null);
            this.lbKeywordEndLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbKeywordEndLine.Location = new System.Drawing.Point(142, 5);
            this.lbKeywordEndLine.Name = "lbKeywordEndLine";
            this.lbKeywordEndLine.Size = new System.Drawing.Size(87, 22);
            this.lbKeywordEndLine.TabIndex = 2;
            this.lbKeywordEndLine.Text = "End Line";
            this.lbKeywordEndLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKeywordStartLine
            // 
            this.balloonToolTip1.SetBalloonText(this.txtKeywordStartLine, null);
            this.txtKeywordStartLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtKeywordStartLine.Location = new System.Drawing.Point(86, 6);
            this.txtKeywordStartLine.Name = "txtKeywordStartLine";
            this.txtKeywordStartLine.Size = new System.Drawing.Size(34, 22);
            this.txtKeywordStartLine.TabIndex = 1;
            this.txtKeywordStartLine.Text = "1";
            this.txtKeywordStartLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKeywordStartLine.Validating += new System.ComponentModel.CancelEventHandler(this.txtKeywordStartLine_Validating);
            // 
            // lbKeywordStartLine
            // 
            this.balloonToolTip1.SetBalloonText(this.lbKeywordStartLine, null);
            this.lbKeywordStartLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbKeywordStartLine.Location = new System.Drawing.Point(2, 5);
            this.lbKeywordStartLine.Name = "lbKeywordStartLine";
            this.lbKeywordStartLine.Size = new System.Drawing.Size(79, 22);
            this.lbKeywordStartLine.TabIndex = 0;
            this.lbKeywordStartLine.Text = "Beginning Line";
            this.lbKeywordStartLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCharStartEnd
            // 
            this.balloonToolTip1.SetBalloonText(this.pnCharStartEnd, null);
            this.pnCharStartEnd.Controls.Add(this.lblLinesBetweenRecords);
            this.pnCharStartEnd.Controls.Add(this.lblInitialRecordOffset);
            this.pnCharStartEnd.Controls.Add(this.txtLinesBetweenRecords);
            this.pnCharStartEnd.Controls.Add(this.txtInitialRecordOffset);
            this.pnCharStartEnd.Location = new System.Drawing.Point(2, 4);
            this.pnCharStartEnd.Name = "pnCharStartEnd";
            this.pnCharStartEnd.Size = new System.Drawing.Size(274, 32);
            this.pnCharStartEnd.TabIndex = 30;
            // 
            // lblLinesBetweenRecords
            // 
            this.balloonToolTip1.SetBalloonText(this.lblLinesBetweenRecords, null);
            this.lblLinesBetweenRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblLinesBetweenRecords.Location = new System.Drawing.Point(132, 3);
            this.lblLinesBetweenRecords.Name = "lblLinesBetweenRecords";
            this.lblLinesBetweenRecords.Size = new System.Drawing.Size(92, 26);
            this.lblLinesBetweenRecords.TabIndex = 29;
            this.lblLinesBetweenRecords.Text = "Lines Between Records";
            // 
            // lblInitialRecordOffset
            // 
            this.balloonToolTip1.SetBalloonText(this.lblInitialRecordOffset, null);
            this.lblInitialRecordOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblInitialRecordOffset.Location = new System.Drawing.Point(2, 3);
            this.lblInitialRecordOffset.Name = "lblInitialRecordOffset";
            this.lblInitialRecordOffset.Size = new System.Drawing.Size(84, 26);
            this.lblInitialRecordOffset.TabIndex = 28;
            this.lblInitialRecordOffset.Text = "Initial Record Offset";
            // 
            // txtLinesBetweenRecords
            // 
            this.balloonToolTip1.SetBalloonText(this.txtLinesBetweenRecords, null);
            this.txtLinesBetweenRecords.Location = new System.Drawing.Point(228, 6);
            this.txtLinesBetweenRecords.Name = "txtLinesBetweenRecords";
            this.txtLinesBetweenRecords.Size = new System.Drawing.Size(34, 22);
            this.txtLinesBetweenRecords.TabIndex = 27;
            this.txtLinesBetweenRecords.Text = "1";
            this.txtLinesBetweenRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLinesBetweenRecords.Validating += new System.ComponentModel.CancelEventHandler(this.txtLinesBetweenRecords_Validating);
            // 
            // txtInitialRecordOffset
            // 
            this.balloonToolTip1.SetBalloonText(this.txtInitialRecordOffset, null);
            this.txtInitialRecordOffset.Location = new System.Drawing.Point(86, 6);
            this.txtInitialRecordOffset.Name = "txtInitialRecordOffset";
            this.txtInitialRecordOffset.Size = new System.Drawing.Size(34, 22);
            this.txtInitialRecordOffset.TabIndex = 26;
            this.txtInitialRecordOffset.Text = "1";
            this.txtInitialRecordOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInitialRecordOffset.Validating += new System.ComponentModel.CancelEventHandler(this.txtInitialRecordOffset_Validating);
            // 
            // gramTabCtrl
            // 
            this.gramTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.gramTabCtrl, null);
            this.gramTabCtrl.Controls.Add(this.tabGramTable);
            this.gramTabCtrl.Controls.Add(this.tabColNaming);
            this.gramTabCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.gramTabCtrl.Location = new System.Drawing.Point(6, 70);
            this.gramTabCtrl.Name = "gramTabCtrl";
            this.gramTabCtrl.SelectedIndex = 0;
            this.gramTabCtrl.Size = new System.Drawing.Size(276, 295);
            this.gramTabCtrl.TabIndex = 22;
            this.gramTabCtrl.SelectedIndexChanged += new System.EventHandler(this.gramTabCtrl_SelectedIndexChanged);
            // 
            // tabGramTable
            // 
            this.balloonToolTip1.SetBalloonText(this.tabGramTable, null);
            this.tabGramTable.Controls.Add(this.dgDefinition);
            this.tabGramTable.Location = new System.Drawing.Point(4, 25);
            this.tabGramTable.Name = "tabGramTable";
            this.tabGramTable.Size = new System.Drawing.Size(268, 266);
            this.tabGramTable.TabIndex = 0;
            // 
            // dgDefinition
            // 
            this.dgDefinition.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgDefinition.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDefinition.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgDefinition, null);
            this.dgDefinition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDefinition.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgDefinition.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDefinition.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDefinition.ColumnHeadersHeight = 22;
            this.dgDefinition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDefinition.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDefinition.GridColor = System.Drawing.Color.LightGray;
            this.dgDefinition.Location = new System.Drawing.Point(0, 0);
            this.dgDefinition.Name = "dgDefinition";
            this.dgDefinition.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDefinition.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgDefinition.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgDefinition.Size = new System.Drawing.Size(268, 266);
            this.dgDefinition.TabIndex = 3;
            this.dgDefinition.VirtualMode = false;
            this.dgDefinition.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgDefinition_UserAddedRow);
            // 
            // tabColNaming
            // 
            this.balloonToolTip1.SetBalloonText(this.tabColNaming, null);
            this.tabColNaming.Controls.Add(this.pnColNaming);
            this.tabColNaming.Location = new System.Drawing.Point(4, 25);
            this.tabColNaming.Name = "tabColNaming";
            this.tabColNaming.Size = new System.Drawing.Size(268, 266);
            this.tabColNaming.TabIndex = 1;
            // 
            // pnColNaming
            // 
            this.balloonToolTip1.SetBalloonText(this.pnColNaming, null);
            this.pnColNaming.Controls.Add(this.lblTemplate);
            this.pnColNaming.Controls.Add(this.btnClearNames);
            this.pnColNaming.Controls.Add(this.cmbTemplateTables);
            this.pnColNaming.Controls.Add(this.btnRefreshTable);
            this.pnColNaming.Controls.Add(this.pnTemplateTbl);
            this.pnColNaming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnColNaming.Location = new System.Drawing.Point(0, 0);
            this.pnColNaming.Name = "pnColNaming";
            this.pnColNaming.Size = new System.Drawing.Size(268, 266);
            this.pnColNaming.TabIndex = 16;
            this.pnColNaming.Visible = false;
            // 
            // lblTemplate
            // 
            this.balloonToolTip1.SetBalloonText(this.lblTemplate, null);
            this.lblTemplate.Location = new System.Drawing.Point(6, 8);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(256, 17);
            this.lblTemplate.TabIndex = 23;
            this.lblTemplate.Text = "Protupos Pinakas";
            // 
            // btnClearNames
            // 
            this.btnClearNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnClearNames, null);
            this.btnClearNames.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearNames.Location = new System.Drawing.Point(5, 204);
            this.btnClearNames.Name = "btnClearNames";
            this.btnClearNames.Size = new System.Drawing.Size(258, 26);
            this.btnClearNames.TabIndex = 19;
            this.btnClearNames.Text = "Clear Names";
            this.btnClearNames.Click += new System.EventHandler(this.btnClearNames_Click);
            // 
            // cmbTemplateTables
            // 
            this.balloonToolTip1.SetBalloonText(this.cmbTemplateTables, null);
            this.cmbTemplateTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplateTables.Location = new System.Drawing.Point(6, 32);
            this.cmbTemplateTables.Name = "cmbTemplateTables";
            this.cmbTemplateTables.Size = new System.Drawing.Size(256, 24);
            this.cmbTemplateTables.TabIndex = 17;
            this.cmbTemplateTables.SelectedIndexChanged += new System.EventHandler(this.cmbTemplateTables_SelectedIndexChanged);
            // 
            // btnRefreshTable
            // 
            this.btnRefreshTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnRefreshTable, null);
            this.btnRefreshTable.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshTable.Location = new System.Drawing.Point(5, 235);
            this.btnRefreshTable.Name = "btnRefreshTable";
            this.btnRefreshTable.Size = new System.Drawing.Size(258, 26);
            this.btnRefreshTable.TabIndex = 20;
            this.btnRefreshTable.Text = "Refresh Table";
            this.btnRefreshTable.Click += new System.EventHandler(this.btnRefreshTable_Click);
            // 
            // pnTemplateTbl
            // 
            this.pnTemplateTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.pnTemplateTbl, null);
            this.pnTemplateTbl.Controls.Add(this.btnDropColName);
            this.pnTemplateTbl.Controls.Add(this.btnAddColName);
            this.pnTemplateTbl.Controls.Add(this.lbColName);
            this.pnTemplateTbl.Controls.Add(this.lbNewColName);
            this.pnTemplateTbl.Controls.Add(this.tvSourceColNames);
            this.pnTemplateTbl.Controls.Add(this.tvDestColNames);
            this.pnTemplateTbl.Location = new System.Drawing.Point(0, 68);
            this.pnTemplateTbl.Name = "pnTemplateTbl";
            this.pnTemplateTbl.Size = new System.Drawing.Size(264, 130);
            this.pnTemplateTbl.TabIndex = 22;
            // 
            // btnDropColName
            // 
            this.btnDropColName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnDropColName, null);
            this.btnDropColName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDropColName.Location = new System.Drawing.Point(102, 79);
            this.btnDropColName.Name = "btnDropColName";
            this.btnDropColName.Size = new System.Drawing.Size(24, 25);
            this.btnDropColName.TabIndex = 7;
            this.btnDropColName.Text = "<";
            this.btnDropColName.Click += new System.EventHandler(this.btnDropColName_Click);
            // 
            // btnAddColName
            // 
            this.btnAddColName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnAddColName, null);
            this.btnAddColName.Location = new System.Drawing.Point(102, 45);
            this.btnAddColName.Name = "btnAddColName";
            this.btnAddColName.Size = new System.Drawing.Size(24, 25);
            this.btnAddColName.TabIndex = 2;
            this.btnAddColName.Text = ">";
            this.btnAddColName.Click += new System.EventHandler(this.btnAddColName_Click);
            // 
            // lbColName
            // 
            this.balloonToolTip1.SetBalloonText(this.lbColName, null);
            this.lbColName.Location = new System.Drawing.Point(2, 4);
            this.lbColName.Name = "lbColName";
            this.lbColName.Size = new System.Drawing.Size(96, 16);
            this.lbColName.TabIndex = 8;
            this.lbColName.Text = "lbColName";
            // 
            // lbNewColName
            // 
            this.balloonToolTip1.SetBalloonText(this.lbNewColName, null);
            this.lbNewColName.Location = new System.Drawing.Point(130, 4);
            this.lbNewColName.Name = "lbNewColName";
            this.lbNewColName.Size = new System.Drawing.Size(130, 16);
            this.lbNewColName.TabIndex = 9;
            this.lbNewColName.Text = "lbNewColName";
            // 
            // tvSourceColNames
            // 
            this.tvSourceColNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.tvSourceColNames, null);
            this.tvSourceColNames.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvSourceColNames.ImageIndex = 1;
            this.tvSourceColNames.ImageList = this.ILFields;
            this.tvSourceColNames.Location = new System.Drawing.Point(2, 22);
            this.tvSourceColNames.Name = "tvSourceColNames";
            this.tvSourceColNames.SelectedImageIndex = 2;
            this.tvSourceColNames.ShowRootLines = false;
            this.tvSourceColNames.Size = new System.Drawing.Size(96, 100);
            this.tvSourceColNames.TabIndex = 23;
            // 
            // ILFields
            // 
            this.ILFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILFields.ImageStream")));
            this.ILFields.TransparentColor = System.Drawing.Color.Transparent;
            this.ILFields.Images.SetKeyName(0, "");
            this.ILFields.Images.SetKeyName(1, "");
            this.ILFields.Images.SetKeyName(2, "");
            this.ILFields.Images.SetKeyName(3, "");
            this.ILFields.Images.SetKeyName(4, "");
            this.ILFields.Images.SetKeyName(5, "");
            this.ILFields.Images.SetKeyName(6, "");
            this.ILFields.Images.SetKeyName(7, "");
            this.ILFields.Images.SetKeyName(8, "");
            this.ILFields.Images.SetKeyName(9, "");
            this.ILFields.Images.SetKeyName(10, "");
            this.ILFields.Images.SetKeyName(11, "");
            // 
            // tvDestColNames
            // 
            this.tvDestColNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.tvDestColNames, null);
            this.tvDestColNames.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDestColNames.ImageIndex = 1;
            this.tvDestColNames.ImageList = this.ILFields;
            this.tvDestColNames.Location = new System.Drawing.Point(130, 22);
            this.tvDestColNames.Name = "tvDestColNames";
            this.tvDestColNames.SelectedImageIndex = 2;
            this.tvDestColNames.ShowRootLines = false;
            this.tvDestColNames.Size = new System.Drawing.Size(130, 100);
            this.tvDestColNames.Sorted = true;
            this.tvDestColNames.TabIndex = 41;
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 428);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 19;
            // 
            // lbAddTable
            // 
            this.lbAddTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAddTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbAddTable, null);
            this.lbAddTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbAddTable.Image = ((System.Drawing.Image)(resources.GetObject("lbAddTable.Image")));
            this.lbAddTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddTable.Location = new System.Drawing.Point(8, 5);
            this.lbAddTable.Name = "lbAddTable";
            this.lbAddTable.Size = new System.Drawing.Size(200, 26);
            this.lbAddTable.TabIndex = 0;
            this.lbAddTable.Text = "label1";
            this.lbAddTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbTableName.Location = new System.Drawing.Point(216, 7);
            this.txtbTableName.MaxLength = 50;
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(210, 22);
            this.txtbTableName.TabIndex = 1;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAddToProject.Location = new System.Drawing.Point(433, 5);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(180, 26);
            this.btAddToProject.TabIndex = 2;
            this.btAddToProject.Text = "Add to project";
            this.btAddToProject.Click += new System.EventHandler(this.btAddToProject_Click);
            // 
            // dataGridsTabCtrl
            // 
            this.dataGridsTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.dataGridsTabCtrl, null);
            this.dataGridsTabCtrl.Controls.Add(this.tabFileContents);
            this.dataGridsTabCtrl.Controls.Add(this.tabSelectedFields);
            this.dataGridsTabCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.dataGridsTabCtrl.Location = new System.Drawing.Point(288, 70);
            this.dataGridsTabCtrl.Name = "dataGridsTabCtrl";
            this.dataGridsTabCtrl.SelectedIndex = 0;
            this.dataGridsTabCtrl.Size = new System.Drawing.Size(330, 295);
            this.dataGridsTabCtrl.TabIndex = 11;
            this.dataGridsTabCtrl.SelectedIndexChanged += new System.EventHandler(this.dataGridsTabCtrl_SelectedIndexChanged);
            // 
            // tabFileContents
            // 
            this.balloonToolTip1.SetBalloonText(this.tabFileContents, null);
            this.tabFileContents.Controls.Add(this.rtxtFileContents);
            this.tabFileContents.Location = new System.Drawing.Point(4, 25);
            this.tabFileContents.Name = "tabFileContents";
            this.tabFileContents.Size = new System.Drawing.Size(322, 266);
            this.tabFileContents.TabIndex = 0;
            // 
            // rtxtFileContents
            // 
            this.rtxtFileContents.BackColor = System.Drawing.SystemColors.Window;
            this.balloonToolTip1.SetBalloonText(this.rtxtFileContents, null);
            this.rtxtFileContents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtFileContents.ContextMenu = this.CharGramContextMenu;
            this.rtxtFileContents.DetectUrls = false;
            this.rtxtFileContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtFileContents.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.rtxtFileContents.Location = new System.Drawing.Point(0, 0);
            this.rtxtFileContents.Name = "rtxtFileContents";
            this.rtxtFileContents.ReadOnly = true;
            this.rtxtFileContents.Size = new System.Drawing.Size(322, 266);
            this.rtxtFileContents.TabIndex = 0;
            this.rtxtFileContents.Text = "";
            this.rtxtFileContents.WordWrap = false;
            this.rtxtFileContents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtxtFileContents_KeyDown);
            this.rtxtFileContents.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtxtFileContents_MouseDown);
            // 
            // CharGramContextMenu
            // 
            this.CharGramContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAcceptSelection,
            this.menuItem1,
            this.mnuCalcInitOffset,
            this.mnuCalcLinesBetweenRecsOffset});
            // 
            // mnuAcceptSelection
            // 
            this.mnuAcceptSelection.Index = 0;
            this.mnuAcceptSelection.Text = "Accept Selection";
            this.mnuAcceptSelection.Click += new System.EventHandler(this.mnuAcceptSelection_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // mnuCalcInitOffset
            // 
            this.mnuCalcInitOffset.Index = 2;
            this.mnuCalcInitOffset.Text = "Calculate Initial Offset";
            this.mnuCalcInitOffset.Click += new System.EventHandler(this.mnuCalcInitOffset_Click);
            // 
            // mnuCalcLinesBetweenRecsOffset
            // 
            this.mnuCalcLinesBetweenRecsOffset.Index = 3;
            this.mnuCalcLinesBetweenRecsOffset.Text = "Calculate Lines Between Records";
            this.mnuCalcLinesBetweenRecsOffset.Click += new System.EventHandler(this.mnuCalcLinesBetweenRecsOffset_Click);
            // 
            // tabSelectedFields
            // 
            this.balloonToolTip1.SetBalloonText(this.tabSelectedFields, null);
            this.tabSelectedFields.Controls.Add(this.dgRes);
            this.tabSelectedFields.Location = new System.Drawing.Point(4, 25);
            this.tabSelectedFields.Name = "tabSelectedFields";
            this.tabSelectedFields.Size = new System.Drawing.Size(322, 266);
            this.tabSelectedFields.TabIndex = 1;
            // 
            // dgRes
            // 
            this.dgRes.AllowUserToAddRows = false;
            this.dgRes.AllowUserToDeleteRows = false;
            this.dgRes.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Lavender;
            this.dgRes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgRes.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgRes, null);
            this.dgRes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgRes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgRes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgRes.ColumnHeadersHeight = 22;
            this.dgRes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRes.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRes.GridColor = System.Drawing.Color.LightGray;
            this.dgRes.Location = new System.Drawing.Point(0, 0);
            this.dgRes.Name = "dgRes";
            this.dgRes.ReadOnly = true;
            this.dgRes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRes.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgRes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRes.Size = new System.Drawing.Size(322, 266);
            this.dgRes.TabIndex = 2;
            // 
            // pn_res
            // 
            this.pn_res.BackColor = System.Drawing.Color.Transparent;
            this.pn_res.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pn_res.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pn_res, null);
            this.pn_res.Controls.Add(this.lb_ResTitile);
            this.pn_res.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_res.Location = new System.Drawing.Point(0, 0);
            this.pn_res.Name = "pn_res";
            this.pn_res.Size = new System.Drawing.Size(624, 24);
            this.pn_res.TabIndex = 0;
            // 
            // lb_ResTitile
            // 
            this.balloonToolTip1.SetBalloonText(this.lb_ResTitile, null);
            this.lb_ResTitile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_ResTitile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lb_ResTitile.Location = new System.Drawing.Point(0, 0);
            this.lb_ResTitile.Name = "lb_ResTitile";
            this.lb_ResTitile.Size = new System.Drawing.Size(624, 24);
            this.lb_ResTitile.TabIndex = 0;
            this.lb_ResTitile.Text = "label1";
            this.lb_ResTitile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KeyGramContextMenu
            // 
            this.KeyGramContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAcceptKeyword,
            this.mnuCalcKeywordOffsetAndLength,
            this.menuItem3,
            this.mnuCalcStartLine,
            this.mnuCalcEndLine});
            // 
            // mnuAcceptKeyword
            // 
            this.mnuAcceptKeyword.Index = 0;
            this.mnuAcceptKeyword.Text = "Accept Keyword";
            this.mnuAcceptKeyword.Click += new System.EventHandler(this.mnuAcceptKeyword_Click);
            // 
            // mnuCalcKeywordOffsetAndLength
            // 
            this.mnuCalcKeywordOffsetAndLength.Index = 1;
            this.mnuCalcKeywordOffsetAndLength.Text = "Calculate Keyword Offset and Length";
            this.mnuCalcKeywordOffsetAndLength.Visible = false;
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // mnuCalcStartLine
            // 
            this.mnuCalcStartLine.Index = 3;
            this.mnuCalcStartLine.Text = "Calcutate Start Line";
            this.mnuCalcStartLine.Click += new System.EventHandler(this.mnuCalcStartLine_Click);
            // 
            // mnuCalcEndLine
            // 
            this.mnuCalcEndLine.Index = 4;
            this.mnuCalcEndLine.Text = "Calculate End Line";
            this.mnuCalcEndLine.Click += new System.EventHandler(this.mnuCalcEndLine_Click);
            // 
            // uc_fixedLength
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectFile);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_fixedLength";
            this.Size = new System.Drawing.Size(640, 640);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnSelectFile.ResumeLayout(false);
            this.pnSelectFile.PerformLayout();
            this.paneldm1.ResumeLayout(false);
            this.pnDataLoaded.ResumeLayout(false);
            this.pnActions.ResumeLayout(false);
            this.pnOffsets.ResumeLayout(false);
            this.pnGramTypeLineNo.ResumeLayout(false);
            this.pnGramTypeLineNo.PerformLayout();
            this.pnKeywordStartEnd.ResumeLayout(false);
            this.pnKeywordStartEnd.PerformLayout();
            this.pnCharStartEnd.ResumeLayout(false);
            this.pnCharStartEnd.PerformLayout();
            this.gramTabCtrl.ResumeLayout(false);
            this.tabGramTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDefinition)).EndInit();
            this.tabColNaming.ResumeLayout(false);
            this.pnColNaming.ResumeLayout(false);
            this.pnTemplateTbl.ResumeLayout(false);
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.dataGridsTabCtrl.ResumeLayout(false);
            this.tabFileContents.ResumeLayout(false);
            this.tabSelectedFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).EndInit();
            this.pn_res.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
    }
}
