/*
 * Creates, lays out and hooks up events for the control's panels, trees and buttons.
 */
namespace DBImport.Controls
{
    public partial class uc_map2template : uc_Base
    {
        /// <summary>
        /// Layout stays suspended while children are added, then resumes at the end.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_map2template));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            lbTitle = new System.Windows.Forms.Label();
            pnTitle = new System.Windows.Forms.Panel();
            pnSelectFile = new System.Windows.Forms.Panel();
            btnShowSybols = new System.Windows.Forms.Button();
            btnFilterTemplates = new System.Windows.Forms.Button();
            btnLoadDBSchema = new System.Windows.Forms.Button();
            paneldm1 = new System.Windows.Forms.Panel();
            lbSelectSchemaFilePanel = new System.Windows.Forms.Label();
            pnDataLoaded = new System.Windows.Forms.Panel();
            pn_res = new System.Windows.Forms.Panel();
            lb_ResTitile = new System.Windows.Forms.Label();
            pnLoading = new System.Windows.Forms.Panel();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            lbPleaseWait = new System.Windows.Forms.Label();
            pnPluginExecution = new System.Windows.Forms.Panel();
            lbPluginExec = new System.Windows.Forms.Label();
            lbPluginExecLabel = new System.Windows.Forms.Label();
            pnMapTablesMenu = new System.Windows.Forms.Panel();
            btnMapTables = new System.Windows.Forms.Button();
            panel10 = new System.Windows.Forms.Panel();
            lbMapTablesMenu = new System.Windows.Forms.Label();
            lbDestinationTable2Map = new System.Windows.Forms.Label();
            lbDestTbl = new System.Windows.Forms.Label();
            lbSourceTable2Map = new System.Windows.Forms.Label();
            lbSrcTbl = new System.Windows.Forms.Label();
            tvMappedTablesAndFields = new System.Windows.Forms.TreeView();
            btnDeleteMapping = new System.Windows.Forms.Button();
            panel14 = new System.Windows.Forms.Panel();
            lbDestinationTable = new System.Windows.Forms.Label();
            panel13 = new System.Windows.Forms.Panel();
            lbSourceTable = new System.Windows.Forms.Label();
            pnMapped = new System.Windows.Forms.Panel();
            lbMappings = new System.Windows.Forms.Label();
            tvDestination = new System.Windows.Forms.TreeView();
            tvSource = new System.Windows.Forms.TreeView();
            pnAddTable = new System.Windows.Forms.Panel();
            cmbSelectExportTemplate = new System.Windows.Forms.ComboBox();
            bntImportIndb = new System.Windows.Forms.Button();
            btAddToProject = new System.Windows.Forms.Button();
            panelReport = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            btnHideReport = new System.Windows.Forms.Button();
            lbReportTitle = new System.Windows.Forms.Label();
            tvReport = new System.Windows.Forms.TreeView();
            lbDestinationFieldLabel = new System.Windows.Forms.Label();
            lbDestinationField = new System.Windows.Forms.Label();
            lbSourceField = new System.Windows.Forms.Label();
            lbSourceFieldLabel = new System.Windows.Forms.Label();
            ILReport = new System.Windows.Forms.ImageList(components);
            ILFields = new System.Windows.Forms.ImageList(components);
            pnProcessTables = new System.Windows.Forms.Panel();
            btnToggleDataPreview = new System.Windows.Forms.Button();
            dgSourceTbl = new System.Windows.Forms.DataGridView();
            panel2 = new System.Windows.Forms.Panel();
            btnSaveChanges = new System.Windows.Forms.Button();
            tvMappedFields = new System.Windows.Forms.TreeView();
            btnDeleteMappingInTable = new System.Windows.Forms.Button();
            panel12 = new System.Windows.Forms.Panel();
            lbDestinationTbl = new System.Windows.Forms.Label();
            panel11 = new System.Windows.Forms.Panel();
            lbSourceTbl = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            lbMappedFields = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            panel9 = new System.Windows.Forms.Panel();
            lbMapFields = new System.Windows.Forms.Label();
            btnMapFieldsDirect = new System.Windows.Forms.Button();
            tvDestinationTable = new System.Windows.Forms.TreeView();
            tvSourceTable = new System.Windows.Forms.TreeView();
            pnHeaderprocessTables = new System.Windows.Forms.Panel();
            lbProcessTables = new System.Windows.Forms.Label();
            pnLOV = new System.Windows.Forms.Panel();
            panelLOVWait = new System.Windows.Forms.Panel();
            progressBar2 = new System.Windows.Forms.ProgressBar();
            lbPleaseWait1 = new System.Windows.Forms.Label();
            panelLOVWaitAutoMatch = new System.Windows.Forms.Panel();
            lbMatchesFound = new System.Windows.Forms.Label();
            lbAutoMatchMessage = new System.Windows.Forms.Label();
            pgbAutoMatch = new System.Windows.Forms.ProgressBar();
            btnStopAutoMatch = new System.Windows.Forms.Button();
            lbPleaseWaitAM = new System.Windows.Forms.Label();
            txttvMapSourceLocator = new System.Windows.Forms.TextBox();
            btnLOVDestinationSelect = new System.Windows.Forms.Button();
            panel7 = new System.Windows.Forms.Panel();
            btnImportLOV2DB = new System.Windows.Forms.Button();
            btnSaveLOV = new System.Windows.Forms.Button();
            tvMapSourceZoom = new System.Windows.Forms.TreeView();
            btnAutoMatch = new System.Windows.Forms.Button();
            btnHidetvMapSourceZoom = new System.Windows.Forms.Button();
            btnLOVSourceSelectedZoom = new System.Windows.Forms.Button();
            btnLOVDest2Source = new System.Windows.Forms.Button();
            btnLOVSource2Dest = new System.Windows.Forms.Button();
            tvMapSource = new System.Windows.Forms.TreeView();
            pnMapHeaderSource = new System.Windows.Forms.Panel();
            lbLOVsSource = new System.Windows.Forms.Label();
            tvMap = new System.Windows.Forms.TreeView();
            pnMapHeader = new System.Windows.Forms.Panel();
            lbLOVs = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            lbLOVDestinationFieldName = new System.Windows.Forms.Label();
            lbLOVDestinationField = new System.Windows.Forms.Label();
            lbLOVSourceFieldName = new System.Windows.Forms.Label();
            lbLOVSourceField = new System.Windows.Forms.Label();
            lbDst_table = new System.Windows.Forms.Label();
            lbScr_table = new System.Windows.Forms.Label();
            lbLOVDestinationtbl = new System.Windows.Forms.Label();
            lbLOVSourcetbl = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            lbInfoLOV = new System.Windows.Forms.Label();
            panel8 = new System.Windows.Forms.Panel();
            lbProcessLOV = new System.Windows.Forms.Label();
            panel15 = new System.Windows.Forms.Panel();
            cbLOVTable = new System.Windows.Forms.ComboBox();
            lbLOVValue = new System.Windows.Forms.Label();
            lbLOVKey = new System.Windows.Forms.Label();
            cmbLOVDscrField = new System.Windows.Forms.ComboBox();
            cmbLOVKeyField = new System.Windows.Forms.ComboBox();
            panel16 = new System.Windows.Forms.Panel();
            lbLOVtable = new System.Windows.Forms.Label();
            txttvMapLocator = new System.Windows.Forms.TextBox();
            pnCustDic = new System.Windows.Forms.Panel();
            lbsdDscr = new System.Windows.Forms.Label();
            lbsdName = new System.Windows.Forms.Label();
            btnNewDic = new System.Windows.Forms.Button();
            txtbdNameDscr = new System.Windows.Forms.TextBox();
            txtbdName = new System.Windows.Forms.TextBox();
            cbCustDics = new System.Windows.Forms.ComboBox();
            panel18 = new System.Windows.Forms.Panel();
            cbActivateCustomDic = new System.Windows.Forms.CheckBox();
            lbCustDic = new System.Windows.Forms.Label();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)WorkingDataset).BeginInit();
            pnTitle.SuspendLayout();
            pnSelectFile.SuspendLayout();
            paneldm1.SuspendLayout();
            pnDataLoaded.SuspendLayout();
            pn_res.SuspendLayout();
            pnLoading.SuspendLayout();
            pnPluginExecution.SuspendLayout();
            pnMapTablesMenu.SuspendLayout();
            panel10.SuspendLayout();
            panel14.SuspendLayout();
            panel13.SuspendLayout();
            pnMapped.SuspendLayout();
            pnAddTable.SuspendLayout();
            panelReport.SuspendLayout();
            panel4.SuspendLayout();
            pnProcessTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgSourceTbl).BeginInit();
            panel2.SuspendLayout();
            panel12.SuspendLayout();
            panel11.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel9.SuspendLayout();
            pnHeaderprocessTables.SuspendLayout();
            pnLOV.SuspendLayout();
            panelLOVWait.SuspendLayout();
            panelLOVWaitAutoMatch.SuspendLayout();
            panel7.SuspendLayout();
            pnMapHeaderSource.SuspendLayout();
            pnMapHeader.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            panel8.SuspendLayout();
            panel15.SuspendLayout();
            panel16.SuspendLayout();
            pnCustDic.SuspendLayout();
            panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            lbTitle.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbTitle, null);
            lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbTitle.ForeColor = System.Drawing.Color.White;
            lbTitle.Image = (System.Drawing.Image)resources.GetObject("lbTitle.Image");
            lbTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbTitle.Location = new System.Drawing.Point(0, 0);
            lbTitle.Name = "lbTitle";
            lbTitle.Size = new System.Drawing.Size(640, 40);
            lbTitle.TabIndex = 0;
            lbTitle.Text = "Title";
            lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnTitle
            // 
            pnTitle.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnTitle.BackgroundImage");
            balloonToolTip1.SetBalloonText(pnTitle, null);
            pnTitle.Controls.Add(lbTitle);
            pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            pnTitle.Location = new System.Drawing.Point(0, 0);
            pnTitle.Name = "pnTitle";
            pnTitle.Size = new System.Drawing.Size(640, 40);
            pnTitle.TabIndex = 2;
            // 
            // pnSelectFile
            // 
            pnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(pnSelectFile, null);
            pnSelectFile.Controls.Add(btnShowSybols);
            pnSelectFile.Controls.Add(btnFilterTemplates);
            pnSelectFile.Controls.Add(btnLoadDBSchema);
            pnSelectFile.Controls.Add(paneldm1);
            pnSelectFile.Location = new System.Drawing.Point(8, 48);
            pnSelectFile.Name = "pnSelectFile";
            pnSelectFile.Size = new System.Drawing.Size(624, 80);
            pnSelectFile.TabIndex = 3;
            // 
            // btnShowSybols
            // 
            btnShowSybols.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnShowSybols, null);
            btnShowSybols.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnShowSybols.Location = new System.Drawing.Point(212, 40);
            btnShowSybols.Name = "btnShowSybols";
            btnShowSybols.Size = new System.Drawing.Size(199, 26);
            btnShowSybols.TabIndex = 6;
            btnShowSybols.Text = "Show Symbols";
            btnShowSybols.Click += new System.EventHandler(btnShowSybols_Click);
            // 
            // btnFilterTemplates
            // 
            btnFilterTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnFilterTemplates, null);
            btnFilterTemplates.Enabled = false;
            btnFilterTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnFilterTemplates.Location = new System.Drawing.Point(415, 40);
            btnFilterTemplates.Name = "btnFilterTemplates";
            btnFilterTemplates.Size = new System.Drawing.Size(199, 26);
            btnFilterTemplates.TabIndex = 5;
            btnFilterTemplates.Text = "Show All Templates";
            btnFilterTemplates.Click += new System.EventHandler(btnFilterTemplates_Click);
            // 
            // btnLoadDBSchema
            // 
            btnLoadDBSchema.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnLoadDBSchema, null);
            btnLoadDBSchema.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnLoadDBSchema.Location = new System.Drawing.Point(9, 40);
            btnLoadDBSchema.Name = "btnLoadDBSchema";
            btnLoadDBSchema.Size = new System.Drawing.Size(199, 26);
            btnLoadDBSchema.TabIndex = 0;
            btnLoadDBSchema.Text = "Load DBs";
            btnLoadDBSchema.Click += new System.EventHandler(btnLoadDBSchema_Click);
            // 
            // paneldm1
            // 
            paneldm1.BackgroundImage = (System.Drawing.Image)resources.GetObject("paneldm1.BackgroundImage");
            balloonToolTip1.SetBalloonText(paneldm1, null);
            paneldm1.Controls.Add(lbSelectSchemaFilePanel);
            paneldm1.Dock = System.Windows.Forms.DockStyle.Top;
            paneldm1.Location = new System.Drawing.Point(0, 0);
            paneldm1.Name = "paneldm1";
            paneldm1.Size = new System.Drawing.Size(624, 24);
            paneldm1.TabIndex = 4;
            // 
            // lbSelectSchemaFilePanel
            // 
            lbSelectSchemaFilePanel.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSelectSchemaFilePanel, null);
            lbSelectSchemaFilePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSelectSchemaFilePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSelectSchemaFilePanel.ForeColor = System.Drawing.Color.Black;
            lbSelectSchemaFilePanel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lbSelectSchemaFilePanel.Location = new System.Drawing.Point(0, 0);
            lbSelectSchemaFilePanel.Name = "lbSelectSchemaFilePanel";
            lbSelectSchemaFilePanel.Size = new System.Drawing.Size(624, 24);
            lbSelectSchemaFilePanel.TabIndex = 0;
            lbSelectSchemaFilePanel.Text = "Title";
            lbSelectSchemaFilePanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnDataLoaded
            // 
            pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(pnDataLoaded, null);
            pnDataLoaded.Controls.Add(pn_res);
            pnDataLoaded.Controls.Add(pnLoading);
            pnDataLoaded.Controls.Add(pnPluginExecution);
            pnDataLoaded.Controls.Add(pnMapTablesMenu);
            pnDataLoaded.Controls.Add(tvMappedTablesAndFields);
            pnDataLoaded.Controls.Add(btnDeleteMapping);
            pnDataLoaded.Controls.Add(panel14);
            pnDataLoaded.Controls.Add(panel13);
            pnDataLoaded.Controls.Add(pnMapped);
            pnDataLoaded.Controls.Add(tvDestination);
            pnDataLoaded.Controls.Add(tvSource);
            pnDataLoaded.Controls.Add(pnAddTable);
            pnDataLoaded.Controls.Add(panelReport);
            pnDataLoaded.Location = new System.Drawing.Point(8, 136);
            pnDataLoaded.Name = "pnDataLoaded";
            pnDataLoaded.Size = new System.Drawing.Size(624, 500);
            pnDataLoaded.TabIndex = 4;
            pnDataLoaded.Visible = false;
            // 
            // pn_res
            // 
            pn_res.BackColor = System.Drawing.Color.Transparent;
            pn_res.BackgroundImage = (System.Drawing.Image)resources.GetObject("pn_res.BackgroundImage");
            balloonToolTip1.SetBalloonText(pn_res, null);
            pn_res.Controls.Add(lb_ResTitile);
            pn_res.Dock = System.Windows.Forms.DockStyle.Top;
            pn_res.Location = new System.Drawing.Point(0, 0);
            pn_res.Name = "pn_res";
            pn_res.Size = new System.Drawing.Size(624, 24);
            pn_res.TabIndex = 0;
            // 
            // lb_ResTitile
            // 
            balloonToolTip1.SetBalloonText(lb_ResTitile, null);
            lb_ResTitile.Dock = System.Windows.Forms.DockStyle.Fill;
            lb_ResTitile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lb_ResTitile.ForeColor = System.Drawing.Color.White;
            lb_ResTitile.Location = new System.Drawing.Point(0, 0);
            lb_ResTitile.Name = "lb_ResTitile";
            lb_ResTitile.Size = new System.Drawing.Size(624, 24);
            lb_ResTitile.TabIndex = 0;
            lb_ResTitile.Text = "Data Loaded";
            lb_ResTitile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lb_ResTitile.Click += new System.EventHandler(lb_ResTitile_Click);
            // 
            // pnLoading
            // 
            pnLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            pnLoading.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnLoading.BackgroundImage");
            pnLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            balloonToolTip1.SetBalloonText(pnLoading, null);
            pnLoading.Controls.Add(progressBar1);
            pnLoading.Controls.Add(lbPleaseWait);
            pnLoading.Location = new System.Drawing.Point(236, 209);
            pnLoading.Name = "pnLoading";
            pnLoading.Size = new System.Drawing.Size(152, 96);
            pnLoading.TabIndex = 64;
            pnLoading.Visible = false;
            // 
            // progressBar1
            // 
            balloonToolTip1.SetBalloonText(progressBar1, null);
            progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressBar1.Location = new System.Drawing.Point(0, 73);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(152, 23);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 22;
            progressBar1.Visible = false;
            // 
            // lbPleaseWait
            // 
            lbPleaseWait.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbPleaseWait, null);
            lbPleaseWait.Dock = System.Windows.Forms.DockStyle.Top;
            lbPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbPleaseWait.ForeColor = System.Drawing.Color.White;
            lbPleaseWait.Location = new System.Drawing.Point(0, 0);
            lbPleaseWait.Name = "lbPleaseWait";
            lbPleaseWait.Size = new System.Drawing.Size(152, 30);
            lbPleaseWait.TabIndex = 21;
            lbPleaseWait.Text = "Please Wait";
            lbPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnPluginExecution
            // 
            pnPluginExecution.Anchor = System.Windows.Forms.AnchorStyles.None;
            pnPluginExecution.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnPluginExecution.BackgroundImage");
            pnPluginExecution.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            balloonToolTip1.SetBalloonText(pnPluginExecution, null);
            pnPluginExecution.Controls.Add(lbPluginExec);
            pnPluginExecution.Controls.Add(lbPluginExecLabel);
            pnPluginExecution.Location = new System.Drawing.Point(236, 111);
            pnPluginExecution.Name = "pnPluginExecution";
            pnPluginExecution.Size = new System.Drawing.Size(152, 194);
            pnPluginExecution.TabIndex = 63;
            pnPluginExecution.Visible = false;
            // 
            // lbPluginExec
            // 
            lbPluginExec.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbPluginExec, null);
            lbPluginExec.ForeColor = System.Drawing.Color.White;
            lbPluginExec.Location = new System.Drawing.Point(1, 34);
            lbPluginExec.Name = "lbPluginExec";
            lbPluginExec.Size = new System.Drawing.Size(148, 48);
            lbPluginExec.TabIndex = 27;
            lbPluginExec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPluginExecLabel
            // 
            lbPluginExecLabel.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbPluginExecLabel, null);
            lbPluginExecLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbPluginExecLabel.ForeColor = System.Drawing.Color.White;
            lbPluginExecLabel.Location = new System.Drawing.Point(0, 2);
            lbPluginExecLabel.Name = "lbPluginExecLabel";
            lbPluginExecLabel.Size = new System.Drawing.Size(150, 30);
            lbPluginExecLabel.TabIndex = 21;
            lbPluginExecLabel.Text = "Plugin Exec Level";
            lbPluginExecLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnMapTablesMenu
            // 
            pnMapTablesMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            balloonToolTip1.SetBalloonText(pnMapTablesMenu, null);
            pnMapTablesMenu.Controls.Add(btnMapTables);
            pnMapTablesMenu.Controls.Add(panel10);
            pnMapTablesMenu.Controls.Add(lbDestinationTable2Map);
            pnMapTablesMenu.Controls.Add(lbDestTbl);
            pnMapTablesMenu.Controls.Add(lbSourceTable2Map);
            pnMapTablesMenu.Controls.Add(lbSrcTbl);
            pnMapTablesMenu.Location = new System.Drawing.Point(209, 25);
            pnMapTablesMenu.Name = "pnMapTablesMenu";
            pnMapTablesMenu.Size = new System.Drawing.Size(208, 195);
            pnMapTablesMenu.TabIndex = 24;
            pnMapTablesMenu.Visible = false;
            // 
            // btnMapTables
            // 
            balloonToolTip1.SetBalloonText(btnMapTables, null);
            btnMapTables.Dock = System.Windows.Forms.DockStyle.Bottom;
            btnMapTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnMapTables.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnMapTables.Location = new System.Drawing.Point(0, 169);
            btnMapTables.Name = "btnMapTables";
            btnMapTables.Size = new System.Drawing.Size(208, 26);
            btnMapTables.TabIndex = 0;
            btnMapTables.Text = "Map Tables";
            btnMapTables.Click += new System.EventHandler(btnMapTables_Click);
            // 
            // panel10
            // 
            panel10.BackColor = System.Drawing.Color.Transparent;
            panel10.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel10.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel10, null);
            panel10.Controls.Add(lbMapTablesMenu);
            panel10.Dock = System.Windows.Forms.DockStyle.Top;
            panel10.Location = new System.Drawing.Point(0, 0);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(208, 24);
            panel10.TabIndex = 41;
            // 
            // lbMapTablesMenu
            // 
            lbMapTablesMenu.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbMapTablesMenu, null);
            lbMapTablesMenu.Dock = System.Windows.Forms.DockStyle.Top;
            lbMapTablesMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbMapTablesMenu.Image = (System.Drawing.Image)resources.GetObject("lbMapTablesMenu.Image");
            lbMapTablesMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbMapTablesMenu.Location = new System.Drawing.Point(0, 0);
            lbMapTablesMenu.Name = "lbMapTablesMenu";
            lbMapTablesMenu.Size = new System.Drawing.Size(208, 24);
            lbMapTablesMenu.TabIndex = 22;
            lbMapTablesMenu.Text = "Map Tables";
            lbMapTablesMenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDestinationTable2Map
            // 
            lbDestinationTable2Map.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDestinationTable2Map, null);
            lbDestinationTable2Map.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDestinationTable2Map.Image = (System.Drawing.Image)resources.GetObject("lbDestinationTable2Map.Image");
            lbDestinationTable2Map.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbDestinationTable2Map.Location = new System.Drawing.Point(8, 96);
            lbDestinationTable2Map.Name = "lbDestinationTable2Map";
            lbDestinationTable2Map.Size = new System.Drawing.Size(184, 16);
            lbDestinationTable2Map.TabIndex = 23;
            lbDestinationTable2Map.Text = "label1";
            lbDestinationTable2Map.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDestTbl
            // 
            lbDestTbl.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDestTbl, null);
            lbDestTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDestTbl.Location = new System.Drawing.Point(32, 118);
            lbDestTbl.Name = "lbDestTbl";
            lbDestTbl.Size = new System.Drawing.Size(160, 35);
            lbDestTbl.TabIndex = 25;
            lbDestTbl.Text = "none";
            // 
            // lbSourceTable2Map
            // 
            lbSourceTable2Map.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSourceTable2Map, null);
            lbSourceTable2Map.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSourceTable2Map.Image = (System.Drawing.Image)resources.GetObject("lbSourceTable2Map.Image");
            lbSourceTable2Map.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbSourceTable2Map.Location = new System.Drawing.Point(8, 31);
            lbSourceTable2Map.Name = "lbSourceTable2Map";
            lbSourceTable2Map.Size = new System.Drawing.Size(184, 16);
            lbSourceTable2Map.TabIndex = 22;
            lbSourceTable2Map.Text = "label1";
            lbSourceTable2Map.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSrcTbl
            // 
            lbSrcTbl.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSrcTbl, null);
            lbSrcTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSrcTbl.Location = new System.Drawing.Point(32, 53);
            lbSrcTbl.Name = "lbSrcTbl";
            lbSrcTbl.Size = new System.Drawing.Size(160, 35);
            lbSrcTbl.TabIndex = 24;
            lbSrcTbl.Text = "no table";
            // 
            // tvMappedTablesAndFields
            // 
            tvMappedTablesAndFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            balloonToolTip1.SetBalloonText(tvMappedTablesAndFields, null);
            tvMappedTablesAndFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvMappedTablesAndFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvMappedTablesAndFields.Location = new System.Drawing.Point(209, 274);
            tvMappedTablesAndFields.Name = "tvMappedTablesAndFields";
            tvMappedTablesAndFields.ShowLines = false;
            tvMappedTablesAndFields.Size = new System.Drawing.Size(208, 186);
            tvMappedTablesAndFields.TabIndex = 61;
            tvMappedTablesAndFields.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvMappedTablesAndFields_AfterSelect);
            // 
            // btnDeleteMapping
            // 
            balloonToolTip1.SetBalloonText(btnDeleteMapping, null);
            btnDeleteMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnDeleteMapping.Location = new System.Drawing.Point(208, 249);
            btnDeleteMapping.Name = "btnDeleteMapping";
            btnDeleteMapping.Size = new System.Drawing.Size(208, 26);
            btnDeleteMapping.TabIndex = 3;
            btnDeleteMapping.Text = "Delete Mapping";
            btnDeleteMapping.Click += new System.EventHandler(btnDeleteMapping_Click);
            // 
            // panel14
            // 
            panel14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            panel14.BackColor = System.Drawing.Color.Transparent;
            panel14.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel14.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel14, null);
            panel14.Controls.Add(lbDestinationTable);
            panel14.Location = new System.Drawing.Point(424, 25);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(194, 24);
            panel14.TabIndex = 44;
            // 
            // lbDestinationTable
            // 
            lbDestinationTable.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDestinationTable, null);
            lbDestinationTable.Dock = System.Windows.Forms.DockStyle.Fill;
            lbDestinationTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDestinationTable.Image = (System.Drawing.Image)resources.GetObject("lbDestinationTable.Image");
            lbDestinationTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbDestinationTable.Location = new System.Drawing.Point(0, 0);
            lbDestinationTable.Name = "lbDestinationTable";
            lbDestinationTable.Size = new System.Drawing.Size(194, 24);
            lbDestinationTable.TabIndex = 20;
            lbDestinationTable.Text = "label1";
            lbDestinationTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel13
            // 
            panel13.BackColor = System.Drawing.Color.Transparent;
            panel13.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel13.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel13, null);
            panel13.Controls.Add(lbSourceTable);
            panel13.Location = new System.Drawing.Point(8, 25);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(192, 24);
            panel13.TabIndex = 43;
            // 
            // lbSourceTable
            // 
            lbSourceTable.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSourceTable, null);
            lbSourceTable.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSourceTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSourceTable.Image = (System.Drawing.Image)resources.GetObject("lbSourceTable.Image");
            lbSourceTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbSourceTable.Location = new System.Drawing.Point(0, 0);
            lbSourceTable.Name = "lbSourceTable";
            lbSourceTable.Size = new System.Drawing.Size(192, 24);
            lbSourceTable.TabIndex = 19;
            lbSourceTable.Text = "label1";
            lbSourceTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnMapped
            // 
            pnMapped.BackColor = System.Drawing.Color.Transparent;
            pnMapped.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnMapped.BackgroundImage");
            balloonToolTip1.SetBalloonText(pnMapped, null);
            pnMapped.Controls.Add(lbMappings);
            pnMapped.Location = new System.Drawing.Point(208, 226);
            pnMapped.Name = "pnMapped";
            pnMapped.Size = new System.Drawing.Size(208, 24);
            pnMapped.TabIndex = 25;
            // 
            // lbMappings
            // 
            balloonToolTip1.SetBalloonText(lbMappings, null);
            lbMappings.Dock = System.Windows.Forms.DockStyle.Fill;
            lbMappings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbMappings.Location = new System.Drawing.Point(0, 0);
            lbMappings.Name = "lbMappings";
            lbMappings.Size = new System.Drawing.Size(208, 24);
            lbMappings.TabIndex = 0;
            lbMappings.Text = "label1";
            lbMappings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvDestination
            // 
            tvDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(tvDestination, null);
            tvDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvDestination.Location = new System.Drawing.Point(426, 48);
            tvDestination.Name = "tvDestination";
            tvDestination.ShowLines = false;
            tvDestination.Size = new System.Drawing.Size(192, 412);
            tvDestination.Sorted = true;
            tvDestination.TabIndex = 1;
            tvDestination.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvDestination_AfterSelect);
            // 
            // tvSource
            // 
            tvSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            balloonToolTip1.SetBalloonText(tvSource, null);
            tvSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvSource.Location = new System.Drawing.Point(8, 48);
            tvSource.Name = "tvSource";
            tvSource.ShowLines = false;
            tvSource.Size = new System.Drawing.Size(192, 412);
            tvSource.Sorted = true;
            tvSource.TabIndex = 0;
            tvSource.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvSource_AfterSelect);
            // 
            // pnAddTable
            // 
            pnAddTable.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnAddTable.BackgroundImage");
            balloonToolTip1.SetBalloonText(pnAddTable, null);
            pnAddTable.Controls.Add(cmbSelectExportTemplate);
            pnAddTable.Controls.Add(bntImportIndb);
            pnAddTable.Controls.Add(btAddToProject);
            pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnAddTable.Location = new System.Drawing.Point(0, 465);
            pnAddTable.Name = "pnAddTable";
            pnAddTable.Size = new System.Drawing.Size(624, 35);
            pnAddTable.TabIndex = 10;
            // 
            // cmbSelectExportTemplate
            // 
            cmbSelectExportTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            balloonToolTip1.SetBalloonText(cmbSelectExportTemplate, null);
            cmbSelectExportTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSelectExportTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            cmbSelectExportTemplate.Location = new System.Drawing.Point(208, 6);
            cmbSelectExportTemplate.Name = "cmbSelectExportTemplate";
            cmbSelectExportTemplate.Size = new System.Drawing.Size(208, 24);
            cmbSelectExportTemplate.TabIndex = 0;
            cmbSelectExportTemplate.SelectedIndexChanged += new System.EventHandler(cmbSelectExportTemplate_SelectedIndexChanged);
            // 
            // bntImportIndb
            // 
            bntImportIndb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(bntImportIndb, null);
            bntImportIndb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            bntImportIndb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            bntImportIndb.Location = new System.Drawing.Point(8, 5);
            bntImportIndb.Name = "bntImportIndb";
            bntImportIndb.Size = new System.Drawing.Size(194, 26);
            bntImportIndb.TabIndex = 2;
            bntImportIndb.Text = "Import in db";
            bntImportIndb.Click += new System.EventHandler(bntImportIndb_Click);
            // 
            // btAddToProject
            // 
            btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(btAddToProject, null);
            btAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btAddToProject.Location = new System.Drawing.Point(424, 5);
            btAddToProject.Name = "btAddToProject";
            btAddToProject.Size = new System.Drawing.Size(194, 26);
            btAddToProject.TabIndex = 1;
            btAddToProject.Text = "Export CSV File";
            btAddToProject.Click += new System.EventHandler(btAddToProject_Click_1);
            // 
            // panelReport
            // 
            panelReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(panelReport, null);
            panelReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelReport.Controls.Add(panel4);
            panelReport.Controls.Add(tvReport);
            panelReport.Location = new System.Drawing.Point(8, 48);
            panelReport.Name = "panelReport";
            panelReport.Size = new System.Drawing.Size(607, 413);
            panelReport.TabIndex = 51;
            panelReport.Visible = false;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.Transparent;
            panel4.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel4.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel4, null);
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(btnHideReport);
            panel4.Controls.Add(lbReportTitle);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(605, 25);
            panel4.TabIndex = 53;
            // 
            // btnHideReport
            // 
            balloonToolTip1.SetBalloonText(btnHideReport, null);
            btnHideReport.Dock = System.Windows.Forms.DockStyle.Right;
            btnHideReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHideReport.Image = (System.Drawing.Image)resources.GetObject("btnHideReport.Image");
            btnHideReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnHideReport.Location = new System.Drawing.Point(577, 0);
            btnHideReport.Name = "btnHideReport";
            btnHideReport.Size = new System.Drawing.Size(26, 23);
            btnHideReport.TabIndex = 55;
            btnHideReport.Click += new System.EventHandler(btnHideReport_Click);
            // 
            // lbReportTitle
            // 
            lbReportTitle.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbReportTitle, null);
            lbReportTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lbReportTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbReportTitle.ForeColor = System.Drawing.Color.White;
            lbReportTitle.Image = (System.Drawing.Image)resources.GetObject("lbReportTitle.Image");
            lbReportTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbReportTitle.Location = new System.Drawing.Point(0, 0);
            lbReportTitle.Name = "lbReportTitle";
            lbReportTitle.Size = new System.Drawing.Size(603, 23);
            lbReportTitle.TabIndex = 19;
            lbReportTitle.Text = "label1";
            lbReportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvReport
            // 
            tvReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(tvReport, null);
            tvReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tvReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvReport.Location = new System.Drawing.Point(0, 25);
            tvReport.Name = "tvReport";
            tvReport.Size = new System.Drawing.Size(606, 386);
            tvReport.TabIndex = 64;
            // 
            // lbDestinationFieldLabel
            // 
            lbDestinationFieldLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbDestinationFieldLabel.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDestinationFieldLabel, null);
            lbDestinationFieldLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDestinationFieldLabel.Image = (System.Drawing.Image)resources.GetObject("lbDestinationFieldLabel.Image");
            lbDestinationFieldLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbDestinationFieldLabel.Location = new System.Drawing.Point(8, 115);
            lbDestinationFieldLabel.Name = "lbDestinationFieldLabel";
            lbDestinationFieldLabel.Size = new System.Drawing.Size(189, 16);
            lbDestinationFieldLabel.TabIndex = 23;
            lbDestinationFieldLabel.Text = "label1";
            lbDestinationFieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDestinationField
            // 
            lbDestinationField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbDestinationField.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDestinationField, null);
            lbDestinationField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDestinationField.Location = new System.Drawing.Point(24, 135);
            lbDestinationField.Name = "lbDestinationField";
            lbDestinationField.Size = new System.Drawing.Size(173, 46);
            lbDestinationField.TabIndex = 63;
            lbDestinationField.Text = "no dest field";
            // 
            // lbSourceField
            // 
            lbSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbSourceField.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSourceField, null);
            lbSourceField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSourceField.Location = new System.Drawing.Point(24, 55);
            lbSourceField.Name = "lbSourceField";
            lbSourceField.Size = new System.Drawing.Size(173, 44);
            lbSourceField.TabIndex = 64;
            lbSourceField.Text = "no source field";
            // 
            // lbSourceFieldLabel
            // 
            lbSourceFieldLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbSourceFieldLabel.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSourceFieldLabel, null);
            lbSourceFieldLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSourceFieldLabel.Image = (System.Drawing.Image)resources.GetObject("lbSourceFieldLabel.Image");
            lbSourceFieldLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbSourceFieldLabel.Location = new System.Drawing.Point(8, 35);
            lbSourceFieldLabel.Name = "lbSourceFieldLabel";
            lbSourceFieldLabel.Size = new System.Drawing.Size(189, 16);
            lbSourceFieldLabel.TabIndex = 22;
            lbSourceFieldLabel.Text = "label1";
            lbSourceFieldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ILReport
            // 
            ILReport.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILReport.ImageStream")));
            ILReport.TransparentColor = System.Drawing.Color.Transparent;
            ILReport.Images.SetKeyName(0, "");
            ILReport.Images.SetKeyName(1, "");
            ILReport.Images.SetKeyName(2, "");
            // 
            // ILFields
            // 
            ILFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILFields.ImageStream")));
            ILFields.TransparentColor = System.Drawing.Color.Transparent;
            ILFields.Images.SetKeyName(0, "");
            ILFields.Images.SetKeyName(1, "");
            ILFields.Images.SetKeyName(2, "");
            ILFields.Images.SetKeyName(3, "");
            ILFields.Images.SetKeyName(4, "");
            ILFields.Images.SetKeyName(5, "");
            ILFields.Images.SetKeyName(6, "");
            ILFields.Images.SetKeyName(7, "");
            ILFields.Images.SetKeyName(8, "");
            ILFields.Images.SetKeyName(9, "");
            ILFields.Images.SetKeyName(10, "");
            ILFields.Images.SetKeyName(11, "");
            // 
            // pnProcessTables
            // 
            pnProcessTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(pnProcessTables, null);
            pnProcessTables.Controls.Add(btnToggleDataPreview);
            pnProcessTables.Controls.Add(dgSourceTbl);
            pnProcessTables.Controls.Add(panel2);
            pnProcessTables.Controls.Add(tvMappedFields);
            pnProcessTables.Controls.Add(btnDeleteMappingInTable);
            pnProcessTables.Controls.Add(panel12);
            pnProcessTables.Controls.Add(panel11);
            pnProcessTables.Controls.Add(panel1);
            pnProcessTables.Controls.Add(panel3);
            pnProcessTables.Controls.Add(tvDestinationTable);
            pnProcessTables.Controls.Add(tvSourceTable);
            pnProcessTables.Controls.Add(pnHeaderprocessTables);
            pnProcessTables.Location = new System.Drawing.Point(8, 160);
            pnProcessTables.Name = "pnProcessTables";
            pnProcessTables.Size = new System.Drawing.Size(624, 472);
            pnProcessTables.TabIndex = 5;
            pnProcessTables.Visible = false;
            // 
            // btnToggleDataPreview
            // 
            btnToggleDataPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            balloonToolTip1.SetBalloonText(btnToggleDataPreview, null);
            btnToggleDataPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnToggleDataPreview.Location = new System.Drawing.Point(8, 409);
            btnToggleDataPreview.Name = "btnToggleDataPreview";
            btnToggleDataPreview.Size = new System.Drawing.Size(192, 24);
            btnToggleDataPreview.TabIndex = 46;
            btnToggleDataPreview.Text = "˄";
            btnToggleDataPreview.Click += new System.EventHandler(btnToggleDataPreview_Click);
            // 
            // dgSourceTbl
            // 
            dgSourceTbl.AllowUserToAddRows = false;
            dgSourceTbl.AllowUserToDeleteRows = false;
            dgSourceTbl.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dgSourceTbl.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgSourceTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            dgSourceTbl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dgSourceTbl.BackgroundColor = System.Drawing.Color.LightGray;
            balloonToolTip1.SetBalloonText(dgSourceTbl, null);
            dgSourceTbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgSourceTbl.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dgSourceTbl.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgSourceTbl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgSourceTbl.ColumnHeadersHeight = 22;
            dgSourceTbl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgSourceTbl.DefaultCellStyle = dataGridViewCellStyle3;
            dgSourceTbl.GridColor = System.Drawing.Color.LightGray;
            dgSourceTbl.Location = new System.Drawing.Point(8, 272);
            dgSourceTbl.Name = "dgSourceTbl";
            dgSourceTbl.ReadOnly = true;
            dgSourceTbl.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgSourceTbl.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgSourceTbl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgSourceTbl.Size = new System.Drawing.Size(192, 161);
            dgSourceTbl.TabIndex = 45;
            dgSourceTbl.Visible = false;
            // 
            // panel2
            // 
            balloonToolTip1.SetBalloonText(panel2, null);
            panel2.Controls.Add(btnSaveChanges);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 437);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(624, 35);
            panel2.TabIndex = 10;
            // 
            // btnSaveChanges
            // 
            btnSaveChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            balloonToolTip1.SetBalloonText(btnSaveChanges, null);
            btnSaveChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnSaveChanges.Location = new System.Drawing.Point(424, 5);
            btnSaveChanges.Name = "btnSaveChanges";
            btnSaveChanges.Size = new System.Drawing.Size(192, 26);
            btnSaveChanges.TabIndex = 0;
            btnSaveChanges.Text = "Save Changes";
            btnSaveChanges.Click += new System.EventHandler(btnSaveChanges_Click);
            // 
            // tvMappedFields
            // 
            tvMappedFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            balloonToolTip1.SetBalloonText(tvMappedFields, null);
            tvMappedFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvMappedFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvMappedFields.ImageIndex = 0;
            tvMappedFields.ImageList = ILFields;
            tvMappedFields.Location = new System.Drawing.Point(209, 297);
            tvMappedFields.Name = "tvMappedFields";
            tvMappedFields.SelectedImageIndex = 2;
            tvMappedFields.ShowLines = false;
            tvMappedFields.Size = new System.Drawing.Size(205, 135);
            tvMappedFields.TabIndex = 44;
            // 
            // btnDeleteMappingInTable
            // 
            balloonToolTip1.SetBalloonText(btnDeleteMappingInTable, null);
            btnDeleteMappingInTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnDeleteMappingInTable.Location = new System.Drawing.Point(209, 271);
            btnDeleteMappingInTable.Name = "btnDeleteMappingInTable";
            btnDeleteMappingInTable.Size = new System.Drawing.Size(205, 26);
            btnDeleteMappingInTable.TabIndex = 3;
            btnDeleteMappingInTable.Text = "Delete Mapping";
            btnDeleteMappingInTable.Click += new System.EventHandler(btnDeleteMappingInTable_Click);
            // 
            // panel12
            // 
            panel12.BackColor = System.Drawing.Color.Transparent;
            panel12.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel12.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel12, null);
            panel12.Controls.Add(lbDestinationTbl);
            panel12.Location = new System.Drawing.Point(423, 26);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(192, 24);
            panel12.TabIndex = 43;
            // 
            // lbDestinationTbl
            // 
            lbDestinationTbl.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDestinationTbl, null);
            lbDestinationTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            lbDestinationTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDestinationTbl.Image = (System.Drawing.Image)resources.GetObject("lbDestinationTbl.Image");
            lbDestinationTbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbDestinationTbl.Location = new System.Drawing.Point(0, 0);
            lbDestinationTbl.Name = "lbDestinationTbl";
            lbDestinationTbl.Size = new System.Drawing.Size(192, 24);
            lbDestinationTbl.TabIndex = 34;
            lbDestinationTbl.Text = "label1";
            lbDestinationTbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            panel11.BackColor = System.Drawing.Color.Transparent;
            panel11.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel11.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel11, null);
            panel11.Controls.Add(lbSourceTbl);
            panel11.Location = new System.Drawing.Point(8, 26);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(192, 24);
            panel11.TabIndex = 42;
            // 
            // lbSourceTbl
            // 
            lbSourceTbl.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbSourceTbl, null);
            lbSourceTbl.Dock = System.Windows.Forms.DockStyle.Fill;
            lbSourceTbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbSourceTbl.Image = (System.Drawing.Image)resources.GetObject("lbSourceTbl.Image");
            lbSourceTbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbSourceTbl.Location = new System.Drawing.Point(0, 0);
            lbSourceTbl.Name = "lbSourceTbl";
            lbSourceTbl.Size = new System.Drawing.Size(192, 24);
            lbSourceTbl.TabIndex = 33;
            lbSourceTbl.Text = "label1";
            lbSourceTbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel1.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel1, null);
            panel1.Controls.Add(lbMappedFields);
            panel1.Location = new System.Drawing.Point(209, 248);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(205, 24);
            panel1.TabIndex = 39;
            // 
            // lbMappedFields
            // 
            balloonToolTip1.SetBalloonText(lbMappedFields, null);
            lbMappedFields.Dock = System.Windows.Forms.DockStyle.Fill;
            lbMappedFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbMappedFields.Image = (System.Drawing.Image)resources.GetObject("lbMappedFields.Image");
            lbMappedFields.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbMappedFields.Location = new System.Drawing.Point(0, 0);
            lbMappedFields.Name = "lbMappedFields";
            lbMappedFields.Size = new System.Drawing.Size(205, 24);
            lbMappedFields.TabIndex = 0;
            lbMappedFields.Text = "label1";
            lbMappedFields.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            balloonToolTip1.SetBalloonText(panel3, null);
            panel3.Controls.Add(panel9);
            panel3.Controls.Add(btnMapFieldsDirect);
            panel3.Controls.Add(lbSourceFieldLabel);
            panel3.Controls.Add(lbSourceField);
            panel3.Controls.Add(lbDestinationFieldLabel);
            panel3.Controls.Add(lbDestinationField);
            panel3.Location = new System.Drawing.Point(209, 26);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(205, 215);
            panel3.TabIndex = 38;
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.Color.Transparent;
            panel9.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel9.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel9, null);
            panel9.Controls.Add(lbMapFields);
            panel9.Dock = System.Windows.Forms.DockStyle.Top;
            panel9.Location = new System.Drawing.Point(0, 0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(205, 24);
            panel9.TabIndex = 40;
            // 
            // lbMapFields
            // 
            lbMapFields.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbMapFields, null);
            lbMapFields.Dock = System.Windows.Forms.DockStyle.Top;
            lbMapFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbMapFields.Image = (System.Drawing.Image)resources.GetObject("lbMapFields.Image");
            lbMapFields.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbMapFields.Location = new System.Drawing.Point(0, 0);
            lbMapFields.Name = "lbMapFields";
            lbMapFields.Size = new System.Drawing.Size(205, 24);
            lbMapFields.TabIndex = 22;
            lbMapFields.Text = "Map Fields";
            lbMapFields.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMapFieldsDirect
            // 
            balloonToolTip1.SetBalloonText(btnMapFieldsDirect, null);
            btnMapFieldsDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            btnMapFieldsDirect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnMapFieldsDirect.Location = new System.Drawing.Point(0, 189);
            btnMapFieldsDirect.Name = "btnMapFieldsDirect";
            btnMapFieldsDirect.Size = new System.Drawing.Size(205, 26);
            btnMapFieldsDirect.TabIndex = 0;
            btnMapFieldsDirect.Text = "Map Direct";
            btnMapFieldsDirect.Click += new System.EventHandler(btnMapFieldsDirect_Click);
            // 
            // tvDestinationTable
            // 
            tvDestinationTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            balloonToolTip1.SetBalloonText(tvDestinationTable, null);
            tvDestinationTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvDestinationTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvDestinationTable.ImageIndex = 0;
            tvDestinationTable.ImageList = ILFields;
            tvDestinationTable.Location = new System.Drawing.Point(423, 50);
            tvDestinationTable.Name = "tvDestinationTable";
            tvDestinationTable.SelectedImageIndex = 0;
            tvDestinationTable.ShowLines = false;
            tvDestinationTable.Size = new System.Drawing.Size(192, 382);
            tvDestinationTable.Sorted = true;
            tvDestinationTable.TabIndex = 1;
            tvDestinationTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvDestinationTable_AfterSelect);
            // 
            // tvSourceTable
            // 
            tvSourceTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            balloonToolTip1.SetBalloonText(tvSourceTable, null);
            tvSourceTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvSourceTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvSourceTable.ImageIndex = 0;
            tvSourceTable.ImageList = ILFields;
            tvSourceTable.Location = new System.Drawing.Point(8, 50);
            tvSourceTable.Name = "tvSourceTable";
            tvSourceTable.SelectedImageIndex = 0;
            tvSourceTable.ShowLines = false;
            tvSourceTable.Size = new System.Drawing.Size(192, 353);
            tvSourceTable.Sorted = true;
            tvSourceTable.TabIndex = 0;
            tvSourceTable.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(tvSourceTable_BeforeSelect);
            tvSourceTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvSourceTable_AfterSelect);
            // 
            // pnHeaderprocessTables
            // 
            pnHeaderprocessTables.BackColor = System.Drawing.Color.Transparent;
            pnHeaderprocessTables.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnHeaderprocessTables.BackgroundImage");
            balloonToolTip1.SetBalloonText(pnHeaderprocessTables, null);
            pnHeaderprocessTables.Controls.Add(lbProcessTables);
            pnHeaderprocessTables.Dock = System.Windows.Forms.DockStyle.Top;
            pnHeaderprocessTables.Location = new System.Drawing.Point(0, 0);
            pnHeaderprocessTables.Name = "pnHeaderprocessTables";
            pnHeaderprocessTables.Size = new System.Drawing.Size(624, 24);
            pnHeaderprocessTables.TabIndex = 0;
            // 
            // lbProcessTables
            // 
            balloonToolTip1.SetBalloonText(lbProcessTables, null);
            lbProcessTables.Dock = System.Windows.Forms.DockStyle.Fill;
            lbProcessTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbProcessTables.ForeColor = System.Drawing.Color.White;
            lbProcessTables.Location = new System.Drawing.Point(0, 0);
            lbProcessTables.Name = "lbProcessTables";
            lbProcessTables.Size = new System.Drawing.Size(624, 24);
            lbProcessTables.TabIndex = 0;
            lbProcessTables.Text = "Process Tables";
            lbProcessTables.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbProcessTables.Click += new System.EventHandler(lbProcessTables_Click);
            // 
            // pnLOV
            // 
            pnLOV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(pnLOV, null);
            pnLOV.Controls.Add(panelLOVWait);
            pnLOV.Controls.Add(panelLOVWaitAutoMatch);
            pnLOV.Controls.Add(txttvMapSourceLocator);
            pnLOV.Controls.Add(btnLOVDestinationSelect);
            pnLOV.Controls.Add(panel7);
            pnLOV.Controls.Add(tvMapSourceZoom);
            pnLOV.Controls.Add(btnAutoMatch);
            pnLOV.Controls.Add(btnHidetvMapSourceZoom);
            pnLOV.Controls.Add(btnLOVSourceSelectedZoom);
            pnLOV.Controls.Add(btnLOVDest2Source);
            pnLOV.Controls.Add(btnLOVSource2Dest);
            pnLOV.Controls.Add(tvMapSource);
            pnLOV.Controls.Add(pnMapHeaderSource);
            pnLOV.Controls.Add(tvMap);
            pnLOV.Controls.Add(pnMapHeader);
            pnLOV.Controls.Add(panel6);
            pnLOV.Controls.Add(panel8);
            pnLOV.Controls.Add(panel15);
            pnLOV.Controls.Add(txttvMapLocator);
            pnLOV.Controls.Add(pnCustDic);
            pnLOV.Location = new System.Drawing.Point(8, 184);
            pnLOV.Name = "pnLOV";
            pnLOV.Size = new System.Drawing.Size(624, 448);
            pnLOV.TabIndex = 6;
            pnLOV.Visible = false;
            // 
            // panelLOVWait
            // 
            panelLOVWait.Anchor = System.Windows.Forms.AnchorStyles.None;
            panelLOVWait.BackgroundImage = (System.Drawing.Image)resources.GetObject("panelLOVWait.BackgroundImage");
            panelLOVWait.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            balloonToolTip1.SetBalloonText(panelLOVWait, null);
            panelLOVWait.Controls.Add(progressBar2);
            panelLOVWait.Controls.Add(lbPleaseWait1);
            panelLOVWait.Location = new System.Drawing.Point(240, 176);
            panelLOVWait.Name = "panelLOVWait";
            panelLOVWait.Size = new System.Drawing.Size(144, 96);
            panelLOVWait.TabIndex = 48;
            panelLOVWait.Visible = false;
            // 
            // progressBar2
            // 
            balloonToolTip1.SetBalloonText(progressBar2, null);
            progressBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressBar2.Location = new System.Drawing.Point(0, 80);
            progressBar2.Name = "progressBar2";
            progressBar2.Size = new System.Drawing.Size(144, 16);
            progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            progressBar2.TabIndex = 25;
            // 
            // lbPleaseWait1
            // 
            lbPleaseWait1.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbPleaseWait1, null);
            lbPleaseWait1.Dock = System.Windows.Forms.DockStyle.Top;
            lbPleaseWait1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbPleaseWait1.ForeColor = System.Drawing.Color.White;
            lbPleaseWait1.Location = new System.Drawing.Point(0, 0);
            lbPleaseWait1.Name = "lbPleaseWait1";
            lbPleaseWait1.Size = new System.Drawing.Size(144, 27);
            lbPleaseWait1.TabIndex = 21;
            lbPleaseWait1.Text = "Please Wait";
            lbPleaseWait1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelLOVWaitAutoMatch
            // 
            panelLOVWaitAutoMatch.Anchor = System.Windows.Forms.AnchorStyles.None;
            panelLOVWaitAutoMatch.BackgroundImage = (System.Drawing.Image)resources.GetObject("panelLOVWaitAutoMatch.BackgroundImage");
            panelLOVWaitAutoMatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            balloonToolTip1.SetBalloonText(panelLOVWaitAutoMatch, null);
            panelLOVWaitAutoMatch.Controls.Add(lbMatchesFound);
            panelLOVWaitAutoMatch.Controls.Add(lbAutoMatchMessage);
            panelLOVWaitAutoMatch.Controls.Add(pgbAutoMatch);
            panelLOVWaitAutoMatch.Controls.Add(btnStopAutoMatch);
            panelLOVWaitAutoMatch.Controls.Add(lbPleaseWaitAM);
            panelLOVWaitAutoMatch.Location = new System.Drawing.Point(172, 136);
            panelLOVWaitAutoMatch.Name = "panelLOVWaitAutoMatch";
            panelLOVWaitAutoMatch.Size = new System.Drawing.Size(280, 176);
            panelLOVWaitAutoMatch.TabIndex = 49;
            panelLOVWaitAutoMatch.Visible = false;
            panelLOVWaitAutoMatch.VisibleChanged += new System.EventHandler(panelLOVWaitAutoMatch_VisibleChanged);
            // 
            // lbMatchesFound
            // 
            lbMatchesFound.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbMatchesFound, null);
            lbMatchesFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbMatchesFound.ForeColor = System.Drawing.Color.White;
            lbMatchesFound.Location = new System.Drawing.Point(7, 96);
            lbMatchesFound.Name = "lbMatchesFound";
            lbMatchesFound.Size = new System.Drawing.Size(264, 24);
            lbMatchesFound.TabIndex = 26;
            lbMatchesFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAutoMatchMessage
            // 
            lbAutoMatchMessage.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbAutoMatchMessage, null);
            lbAutoMatchMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbAutoMatchMessage.ForeColor = System.Drawing.Color.White;
            lbAutoMatchMessage.Location = new System.Drawing.Point(7, 32);
            lbAutoMatchMessage.Name = "lbAutoMatchMessage";
            lbAutoMatchMessage.Size = new System.Drawing.Size(264, 56);
            lbAutoMatchMessage.TabIndex = 25;
            lbAutoMatchMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pgbAutoMatch
            // 
            balloonToolTip1.SetBalloonText(pgbAutoMatch, null);
            pgbAutoMatch.Dock = System.Windows.Forms.DockStyle.Bottom;
            pgbAutoMatch.Location = new System.Drawing.Point(0, 128);
            pgbAutoMatch.Name = "pgbAutoMatch";
            pgbAutoMatch.Size = new System.Drawing.Size(280, 16);
            pgbAutoMatch.TabIndex = 24;
            // 
            // btnStopAutoMatch
            // 
            balloonToolTip1.SetBalloonText(btnStopAutoMatch, null);
            btnStopAutoMatch.Dock = System.Windows.Forms.DockStyle.Bottom;
            btnStopAutoMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnStopAutoMatch.Location = new System.Drawing.Point(0, 144);
            btnStopAutoMatch.Name = "btnStopAutoMatch";
            btnStopAutoMatch.Size = new System.Drawing.Size(280, 32);
            btnStopAutoMatch.TabIndex = 23;
            btnStopAutoMatch.Text = "Stop Auto Match";
            btnStopAutoMatch.Click += new System.EventHandler(btnStopAutoMatch_Click);
            // 
            // lbPleaseWaitAM
            // 
            lbPleaseWaitAM.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbPleaseWaitAM, null);
            lbPleaseWaitAM.Dock = System.Windows.Forms.DockStyle.Top;
            lbPleaseWaitAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbPleaseWaitAM.ForeColor = System.Drawing.Color.White;
            lbPleaseWaitAM.Location = new System.Drawing.Point(0, 0);
            lbPleaseWaitAM.Name = "lbPleaseWaitAM";
            lbPleaseWaitAM.Size = new System.Drawing.Size(280, 24);
            lbPleaseWaitAM.TabIndex = 21;
            lbPleaseWaitAM.Text = "Please Wait";
            lbPleaseWaitAM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txttvMapSourceLocator
            // 
            txttvMapSourceLocator.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            txttvMapSourceLocator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            balloonToolTip1.SetBalloonText(txttvMapSourceLocator, null);
            txttvMapSourceLocator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            txttvMapSourceLocator.Location = new System.Drawing.Point(216, 48);
            txttvMapSourceLocator.Name = "txttvMapSourceLocator";
            txttvMapSourceLocator.Size = new System.Drawing.Size(114, 22);
            txttvMapSourceLocator.TabIndex = 0;
            txttvMapSourceLocator.Visible = false;
            txttvMapSourceLocator.TextChanged += new System.EventHandler(txtSearch_TextChanged2);
            // 
            // btnLOVDestinationSelect
            // 
            btnLOVDestinationSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnLOVDestinationSelect, null);
            btnLOVDestinationSelect.Image = (System.Drawing.Image)resources.GetObject("btnLOVDestinationSelect.Image");
            btnLOVDestinationSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnLOVDestinationSelect.Location = new System.Drawing.Point(591, 47);
            btnLOVDestinationSelect.Name = "btnLOVDestinationSelect";
            btnLOVDestinationSelect.Size = new System.Drawing.Size(24, 24);
            btnLOVDestinationSelect.TabIndex = 7;
            btnLOVDestinationSelect.Click += new System.EventHandler(btnLOVDestinationSelect_Click);
            // 
            // panel7
            // 
            panel7.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel7.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel7, null);
            panel7.Controls.Add(btnImportLOV2DB);
            panel7.Controls.Add(btnSaveLOV);
            panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel7.Location = new System.Drawing.Point(0, 412);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(624, 36);
            panel7.TabIndex = 10;
            // 
            // btnImportLOV2DB
            // 
            btnImportLOV2DB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            balloonToolTip1.SetBalloonText(btnImportLOV2DB, null);
            btnImportLOV2DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnImportLOV2DB.Location = new System.Drawing.Point(8, 5);
            btnImportLOV2DB.Name = "btnImportLOV2DB";
            btnImportLOV2DB.Size = new System.Drawing.Size(306, 26);
            btnImportLOV2DB.TabIndex = 1;
            btnImportLOV2DB.Text = "Import In DB";
            btnImportLOV2DB.Click += new System.EventHandler(btnImportLOV2DB_Click);
            // 
            // btnSaveLOV
            // 
            btnSaveLOV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(btnSaveLOV, null);
            btnSaveLOV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnSaveLOV.Location = new System.Drawing.Point(320, 5);
            btnSaveLOV.Name = "btnSaveLOV";
            btnSaveLOV.Size = new System.Drawing.Size(294, 26);
            btnSaveLOV.TabIndex = 0;
            btnSaveLOV.Text = "Save Changes";
            btnSaveLOV.Click += new System.EventHandler(btnSaveLOV_Click);
            // 
            // tvMapSourceZoom
            // 
            tvMapSourceZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tvMapSourceZoom.BackColor = System.Drawing.SystemColors.Window;
            balloonToolTip1.SetBalloonText(tvMapSourceZoom, null);
            tvMapSourceZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tvMapSourceZoom.CheckBoxes = true;
            tvMapSourceZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvMapSourceZoom.Location = new System.Drawing.Point(224, 72);
            tvMapSourceZoom.Name = "tvMapSourceZoom";
            tvMapSourceZoom.Size = new System.Drawing.Size(354, 338);
            tvMapSourceZoom.Sorted = true;
            tvMapSourceZoom.TabIndex = 50;
            tvMapSourceZoom.Visible = false;
            tvMapSourceZoom.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(tvMapSourceZoom_AfterCheck);
            // 
            // btnAutoMatch
            // 
            btnAutoMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnAutoMatch, null);
            btnAutoMatch.Image = (System.Drawing.Image)resources.GetObject("btnAutoMatch.Image");
            btnAutoMatch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAutoMatch.Location = new System.Drawing.Point(328, 47);
            btnAutoMatch.Name = "btnAutoMatch";
            btnAutoMatch.Size = new System.Drawing.Size(24, 24);
            btnAutoMatch.TabIndex = 1;
            btnAutoMatch.Click += new System.EventHandler(btnAutoMatch_Click);
            // 
            // btnHidetvMapSourceZoom
            // 
            btnHidetvMapSourceZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(btnHidetvMapSourceZoom, null);
            btnHidetvMapSourceZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHidetvMapSourceZoom.Image = (System.Drawing.Image)resources.GetObject("btnHidetvMapSourceZoom.Image");
            btnHidetvMapSourceZoom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnHidetvMapSourceZoom.Location = new System.Drawing.Point(577, 72);
            btnHidetvMapSourceZoom.Name = "btnHidetvMapSourceZoom";
            btnHidetvMapSourceZoom.Size = new System.Drawing.Size(26, 26);
            btnHidetvMapSourceZoom.TabIndex = 10;
            btnHidetvMapSourceZoom.Visible = false;
            btnHidetvMapSourceZoom.Click += new System.EventHandler(btnHidetvMapSourceZoom_Click);
            // 
            // btnLOVSourceSelectedZoom
            // 
            btnLOVSourceSelectedZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnLOVSourceSelectedZoom, null);
            btnLOVSourceSelectedZoom.Image = (System.Drawing.Image)resources.GetObject("btnLOVSourceSelectedZoom.Image");
            btnLOVSourceSelectedZoom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnLOVSourceSelectedZoom.Location = new System.Drawing.Point(350, 47);
            btnLOVSourceSelectedZoom.Name = "btnLOVSourceSelectedZoom";
            btnLOVSourceSelectedZoom.Size = new System.Drawing.Size(24, 24);
            btnLOVSourceSelectedZoom.TabIndex = 2;
            btnLOVSourceSelectedZoom.Visible = false;
            btnLOVSourceSelectedZoom.Click += new System.EventHandler(btnLOVSourceSelectedZoom_Click);
            // 
            // btnLOVDest2Source
            // 
            btnLOVDest2Source.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnLOVDest2Source, null);
            btnLOVDest2Source.Image = (System.Drawing.Image)resources.GetObject("btnLOVDest2Source.Image");
            btnLOVDest2Source.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnLOVDest2Source.Location = new System.Drawing.Point(402, 47);
            btnLOVDest2Source.Name = "btnLOVDest2Source";
            btnLOVDest2Source.Size = new System.Drawing.Size(24, 24);
            btnLOVDest2Source.TabIndex = 6;
            btnLOVDest2Source.Visible = false;
            btnLOVDest2Source.Click += new System.EventHandler(btnLOVDest2Source_Click);
            // 
            // btnLOVSource2Dest
            // 
            btnLOVSource2Dest.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            balloonToolTip1.SetBalloonText(btnLOVSource2Dest, null);
            btnLOVSource2Dest.Image = (System.Drawing.Image)resources.GetObject("btnLOVSource2Dest.Image");
            btnLOVSource2Dest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnLOVSource2Dest.Location = new System.Drawing.Point(372, 47);
            btnLOVSource2Dest.Name = "btnLOVSource2Dest";
            btnLOVSource2Dest.Size = new System.Drawing.Size(24, 24);
            btnLOVSource2Dest.TabIndex = 3;
            btnLOVSource2Dest.Visible = false;
            btnLOVSource2Dest.Click += new System.EventHandler(btnLOVSource2Dest_Click);
            // 
            // tvMapSource
            // 
            tvMapSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            balloonToolTip1.SetBalloonText(tvMapSource, null);
            tvMapSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvMapSource.CheckBoxes = true;
            tvMapSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvMapSource.Location = new System.Drawing.Point(216, 71);
            tvMapSource.Name = "tvMapSource";
            tvMapSource.ShowNodeToolTips = true;
            tvMapSource.Size = new System.Drawing.Size(180, 339);
            tvMapSource.Sorted = true;
            tvMapSource.TabIndex = 4;
            tvMapSource.Visible = false;
            tvMapSource.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(tvMapSource_AfterCheck);
            tvMapSource.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvMapSource_AfterSelect);
            tvMapSource.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(tvMapSource_NodeMouseDoubleClick);
            // 
            // pnMapHeaderSource
            // 
            pnMapHeaderSource.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            pnMapHeaderSource.BackColor = System.Drawing.Color.Transparent;
            pnMapHeaderSource.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnMapHeaderSource.BackgroundImage");
            balloonToolTip1.SetBalloonText(pnMapHeaderSource, null);
            pnMapHeaderSource.Controls.Add(lbLOVsSource);
            pnMapHeaderSource.Location = new System.Drawing.Point(216, 26);
            pnMapHeaderSource.Name = "pnMapHeaderSource";
            pnMapHeaderSource.Size = new System.Drawing.Size(180, 22);
            pnMapHeaderSource.TabIndex = 44;
            pnMapHeaderSource.Visible = false;
            // 
            // lbLOVsSource
            // 
            balloonToolTip1.SetBalloonText(lbLOVsSource, null);
            lbLOVsSource.Dock = System.Windows.Forms.DockStyle.Fill;
            lbLOVsSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVsSource.Image = (System.Drawing.Image)resources.GetObject("lbLOVsSource.Image");
            lbLOVsSource.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVsSource.Location = new System.Drawing.Point(0, 0);
            lbLOVsSource.Name = "lbLOVsSource";
            lbLOVsSource.Size = new System.Drawing.Size(180, 22);
            lbLOVsSource.TabIndex = 0;
            lbLOVsSource.Text = "label1";
            lbLOVsSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvMap
            // 
            tvMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            balloonToolTip1.SetBalloonText(tvMap, null);
            tvMap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tvMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            tvMap.ImageIndex = 1;
            tvMap.ImageList = ILFields;
            tvMap.Location = new System.Drawing.Point(402, 71);
            tvMap.Name = "tvMap";
            tvMap.SelectedImageIndex = 3;
            tvMap.ShowNodeToolTips = true;
            tvMap.Size = new System.Drawing.Size(213, 339);
            tvMap.TabIndex = 8;
            tvMap.Visible = false;
            tvMap.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(tvMap_AfterCheck);
            tvMap.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvMap_AfterSelect);
            tvMap.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(tvMap_NodeMouseDoubleClick);
            // 
            // pnMapHeader
            // 
            pnMapHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            pnMapHeader.BackColor = System.Drawing.Color.Transparent;
            pnMapHeader.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnMapHeader.BackgroundImage");
            balloonToolTip1.SetBalloonText(pnMapHeader, null);
            pnMapHeader.Controls.Add(lbLOVs);
            pnMapHeader.Location = new System.Drawing.Point(402, 26);
            pnMapHeader.Name = "pnMapHeader";
            pnMapHeader.Size = new System.Drawing.Size(213, 22);
            pnMapHeader.TabIndex = 40;
            pnMapHeader.Visible = false;
            // 
            // lbLOVs
            // 
            balloonToolTip1.SetBalloonText(lbLOVs, null);
            lbLOVs.Dock = System.Windows.Forms.DockStyle.Fill;
            lbLOVs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVs.Image = (System.Drawing.Image)resources.GetObject("lbLOVs.Image");
            lbLOVs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVs.Location = new System.Drawing.Point(0, 0);
            lbLOVs.Name = "lbLOVs";
            lbLOVs.Size = new System.Drawing.Size(213, 22);
            lbLOVs.TabIndex = 0;
            lbLOVs.Text = "label1";
            lbLOVs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            balloonToolTip1.SetBalloonText(panel6, null);
            panel6.Controls.Add(lbLOVDestinationFieldName);
            panel6.Controls.Add(lbLOVDestinationField);
            panel6.Controls.Add(lbLOVSourceFieldName);
            panel6.Controls.Add(lbLOVSourceField);
            panel6.Controls.Add(lbDst_table);
            panel6.Controls.Add(lbScr_table);
            panel6.Controls.Add(lbLOVDestinationtbl);
            panel6.Controls.Add(lbLOVSourcetbl);
            panel6.Controls.Add(panel5);
            panel6.Location = new System.Drawing.Point(8, 26);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(200, 184);
            panel6.TabIndex = 38;
            // 
            // lbLOVDestinationFieldName
            // 
            lbLOVDestinationFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbLOVDestinationFieldName.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVDestinationFieldName, null);
            lbLOVDestinationFieldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVDestinationFieldName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVDestinationFieldName.Location = new System.Drawing.Point(48, 158);
            lbLOVDestinationFieldName.Name = "lbLOVDestinationFieldName";
            lbLOVDestinationFieldName.Size = new System.Drawing.Size(144, 16);
            lbLOVDestinationFieldName.TabIndex = 47;
            lbLOVDestinationFieldName.Text = "label1";
            lbLOVDestinationFieldName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLOVDestinationField
            // 
            lbLOVDestinationField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbLOVDestinationField.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVDestinationField, null);
            lbLOVDestinationField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVDestinationField.Image = (System.Drawing.Image)resources.GetObject("lbLOVDestinationField.Image");
            lbLOVDestinationField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVDestinationField.Location = new System.Drawing.Point(32, 140);
            lbLOVDestinationField.Name = "lbLOVDestinationField";
            lbLOVDestinationField.Size = new System.Drawing.Size(160, 16);
            lbLOVDestinationField.TabIndex = 46;
            lbLOVDestinationField.Text = "label1";
            lbLOVDestinationField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLOVSourceFieldName
            // 
            lbLOVSourceFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbLOVSourceFieldName.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVSourceFieldName, null);
            lbLOVSourceFieldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVSourceFieldName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVSourceFieldName.Location = new System.Drawing.Point(48, 86);
            lbLOVSourceFieldName.Name = "lbLOVSourceFieldName";
            lbLOVSourceFieldName.Size = new System.Drawing.Size(144, 16);
            lbLOVSourceFieldName.TabIndex = 45;
            lbLOVSourceFieldName.Text = "label1";
            lbLOVSourceFieldName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLOVSourceField
            // 
            lbLOVSourceField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbLOVSourceField.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVSourceField, null);
            lbLOVSourceField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVSourceField.Image = (System.Drawing.Image)resources.GetObject("lbLOVSourceField.Image");
            lbLOVSourceField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVSourceField.Location = new System.Drawing.Point(32, 68);
            lbLOVSourceField.Name = "lbLOVSourceField";
            lbLOVSourceField.Size = new System.Drawing.Size(160, 16);
            lbLOVSourceField.TabIndex = 44;
            lbLOVSourceField.Text = "label1";
            lbLOVSourceField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDst_table
            // 
            lbDst_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbDst_table.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbDst_table, null);
            lbDst_table.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbDst_table.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbDst_table.Location = new System.Drawing.Point(32, 122);
            lbDst_table.Name = "lbDst_table";
            lbDst_table.Size = new System.Drawing.Size(160, 16);
            lbDst_table.TabIndex = 43;
            lbDst_table.Text = "label1";
            lbDst_table.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbScr_table
            // 
            lbScr_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbScr_table.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbScr_table, null);
            lbScr_table.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbScr_table.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbScr_table.Location = new System.Drawing.Point(32, 50);
            lbScr_table.Name = "lbScr_table";
            lbScr_table.Size = new System.Drawing.Size(160, 16);
            lbScr_table.TabIndex = 42;
            lbScr_table.Text = "label1";
            lbScr_table.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLOVDestinationtbl
            // 
            lbLOVDestinationtbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbLOVDestinationtbl.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVDestinationtbl, null);
            lbLOVDestinationtbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVDestinationtbl.Image = (System.Drawing.Image)resources.GetObject("lbLOVDestinationtbl.Image");
            lbLOVDestinationtbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVDestinationtbl.Location = new System.Drawing.Point(7, 104);
            lbLOVDestinationtbl.Name = "lbLOVDestinationtbl";
            lbLOVDestinationtbl.Size = new System.Drawing.Size(185, 16);
            lbLOVDestinationtbl.TabIndex = 41;
            lbLOVDestinationtbl.Text = "label1";
            lbLOVDestinationtbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLOVSourcetbl
            // 
            lbLOVSourcetbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lbLOVSourcetbl.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVSourcetbl, null);
            lbLOVSourcetbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVSourcetbl.Image = (System.Drawing.Image)resources.GetObject("lbLOVSourcetbl.Image");
            lbLOVSourcetbl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVSourcetbl.Location = new System.Drawing.Point(7, 32);
            lbLOVSourcetbl.Name = "lbLOVSourcetbl";
            lbLOVSourcetbl.Size = new System.Drawing.Size(185, 16);
            lbLOVSourcetbl.TabIndex = 40;
            lbLOVSourcetbl.Text = "label1";
            lbLOVSourcetbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.Transparent;
            panel5.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel5.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel5, null);
            panel5.Controls.Add(lbInfoLOV);
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(200, 24);
            panel5.TabIndex = 39;
            // 
            // lbInfoLOV
            // 
            balloonToolTip1.SetBalloonText(lbInfoLOV, null);
            lbInfoLOV.Dock = System.Windows.Forms.DockStyle.Fill;
            lbInfoLOV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbInfoLOV.Image = (System.Drawing.Image)resources.GetObject("lbInfoLOV.Image");
            lbInfoLOV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbInfoLOV.Location = new System.Drawing.Point(0, 0);
            lbInfoLOV.Name = "lbInfoLOV";
            lbInfoLOV.Size = new System.Drawing.Size(200, 24);
            lbInfoLOV.TabIndex = 0;
            lbInfoLOV.Text = "Πληροφορίες Αντιστοίχισης";
            lbInfoLOV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            panel8.BackColor = System.Drawing.Color.Transparent;
            panel8.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel8.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel8, null);
            panel8.Controls.Add(lbProcessLOV);
            panel8.Dock = System.Windows.Forms.DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(624, 24);
            panel8.TabIndex = 0;
            // 
            // lbProcessLOV
            // 
            balloonToolTip1.SetBalloonText(lbProcessLOV, null);
            lbProcessLOV.Dock = System.Windows.Forms.DockStyle.Fill;
            lbProcessLOV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbProcessLOV.ForeColor = System.Drawing.Color.White;
            lbProcessLOV.Location = new System.Drawing.Point(0, 0);
            lbProcessLOV.Name = "lbProcessLOV";
            lbProcessLOV.Size = new System.Drawing.Size(624, 24);
            lbProcessLOV.TabIndex = 0;
            lbProcessLOV.Text = "Process LOV";
            lbProcessLOV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel15
            // 
            balloonToolTip1.SetBalloonText(panel15, null);
            panel15.Controls.Add(cbLOVTable);
            panel15.Controls.Add(lbLOVValue);
            panel15.Controls.Add(lbLOVKey);
            panel15.Controls.Add(cmbLOVDscrField);
            panel15.Controls.Add(cmbLOVKeyField);
            panel15.Controls.Add(panel16);
            panel15.Location = new System.Drawing.Point(8, 215);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(200, 142);
            panel15.TabIndex = 41;
            panel15.Visible = false;
            // 
            // cbLOVTable
            // 
            balloonToolTip1.SetBalloonText(cbLOVTable, null);
            cbLOVTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbLOVTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            cbLOVTable.Location = new System.Drawing.Point(5, 28);
            cbLOVTable.Name = "cbLOVTable";
            cbLOVTable.Size = new System.Drawing.Size(189, 24);
            cbLOVTable.Sorted = true;
            cbLOVTable.TabIndex = 40;
            // 
            // lbLOVValue
            // 
            lbLOVValue.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVValue, null);
            lbLOVValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVValue.Image = (System.Drawing.Image)resources.GetObject("lbLOVValue.Image");
            lbLOVValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVValue.Location = new System.Drawing.Point(5, 94);
            lbLOVValue.Name = "lbLOVValue";
            lbLOVValue.Size = new System.Drawing.Size(179, 18);
            lbLOVValue.TabIndex = 46;
            lbLOVValue.Text = "label2";
            lbLOVValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLOVKey
            // 
            lbLOVKey.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbLOVKey, null);
            lbLOVKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVKey.Image = (System.Drawing.Image)resources.GetObject("lbLOVKey.Image");
            lbLOVKey.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVKey.Location = new System.Drawing.Point(5, 52);
            lbLOVKey.Name = "lbLOVKey";
            lbLOVKey.Size = new System.Drawing.Size(179, 18);
            lbLOVKey.TabIndex = 45;
            lbLOVKey.Text = "label1";
            lbLOVKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbLOVDscrField
            // 
            balloonToolTip1.SetBalloonText(cmbLOVDscrField, null);
            cmbLOVDscrField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLOVDscrField.Enabled = false;
            cmbLOVDscrField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            cmbLOVDscrField.Location = new System.Drawing.Point(5, 112);
            cmbLOVDscrField.Name = "cmbLOVDscrField";
            cmbLOVDscrField.Size = new System.Drawing.Size(189, 24);
            cmbLOVDscrField.Sorted = true;
            cmbLOVDscrField.TabIndex = 44;
            // 
            // cmbLOVKeyField
            // 
            balloonToolTip1.SetBalloonText(cmbLOVKeyField, null);
            cmbLOVKeyField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLOVKeyField.Enabled = false;
            cmbLOVKeyField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            cmbLOVKeyField.Location = new System.Drawing.Point(5, 70);
            cmbLOVKeyField.Name = "cmbLOVKeyField";
            cmbLOVKeyField.Size = new System.Drawing.Size(189, 24);
            cmbLOVKeyField.Sorted = true;
            cmbLOVKeyField.TabIndex = 43;
            // 
            // panel16
            // 
            panel16.BackColor = System.Drawing.Color.Transparent;
            panel16.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel16.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel16, null);
            panel16.Controls.Add(lbLOVtable);
            panel16.Dock = System.Windows.Forms.DockStyle.Top;
            panel16.Location = new System.Drawing.Point(0, 0);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(200, 24);
            panel16.TabIndex = 39;
            // 
            // lbLOVtable
            // 
            balloonToolTip1.SetBalloonText(lbLOVtable, null);
            lbLOVtable.Dock = System.Windows.Forms.DockStyle.Fill;
            lbLOVtable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbLOVtable.Image = (System.Drawing.Image)resources.GetObject("lbLOVtable.Image");
            lbLOVtable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbLOVtable.Location = new System.Drawing.Point(0, 0);
            lbLOVtable.Name = "lbLOVtable";
            lbLOVtable.Size = new System.Drawing.Size(200, 24);
            lbLOVtable.TabIndex = 0;
            lbLOVtable.Text = "label1";
            lbLOVtable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txttvMapLocator
            // 
            txttvMapLocator.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            txttvMapLocator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            balloonToolTip1.SetBalloonText(txttvMapLocator, null);
            txttvMapLocator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            txttvMapLocator.Location = new System.Drawing.Point(425, 48);
            txttvMapLocator.Name = "txttvMapLocator";
            txttvMapLocator.Size = new System.Drawing.Size(167, 22);
            txttvMapLocator.TabIndex = 5;
            txttvMapLocator.Visible = false;
            txttvMapLocator.TextChanged += new System.EventHandler(txttvMapLocator_TextChanged);
            // 
            // pnCustDic
            // 
            pnCustDic.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            balloonToolTip1.SetBalloonText(pnCustDic, null);
            pnCustDic.Controls.Add(lbsdDscr);
            pnCustDic.Controls.Add(lbsdName);
            pnCustDic.Controls.Add(btnNewDic);
            pnCustDic.Controls.Add(txtbdNameDscr);
            pnCustDic.Controls.Add(txtbdName);
            pnCustDic.Controls.Add(cbCustDics);
            pnCustDic.Controls.Add(panel18);
            pnCustDic.Location = new System.Drawing.Point(8, 215);
            pnCustDic.Name = "pnCustDic";
            pnCustDic.Size = new System.Drawing.Size(200, 191);
            pnCustDic.TabIndex = 51;
            // 
            // lbsdDscr
            // 
            lbsdDscr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lbsdDscr.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbsdDscr, null);
            lbsdDscr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbsdDscr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbsdDscr.Location = new System.Drawing.Point(8, 109);
            lbsdDscr.Name = "lbsdDscr";
            lbsdDscr.Size = new System.Drawing.Size(185, 16);
            lbsdDscr.TabIndex = 45;
            lbsdDscr.Text = "lbsdDscr";
            lbsdDscr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsdName
            // 
            lbsdName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lbsdName.BackColor = System.Drawing.Color.Transparent;
            balloonToolTip1.SetBalloonText(lbsdName, null);
            lbsdName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbsdName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbsdName.Location = new System.Drawing.Point(8, 61);
            lbsdName.Name = "lbsdName";
            lbsdName.Size = new System.Drawing.Size(185, 16);
            lbsdName.TabIndex = 44;
            lbsdName.Text = "lbsdName";
            lbsdName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNewDic
            // 
            btnNewDic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(btnNewDic, null);
            btnNewDic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            btnNewDic.Location = new System.Drawing.Point(8, 157);
            btnNewDic.Name = "btnNewDic";
            btnNewDic.Size = new System.Drawing.Size(185, 24);
            btnNewDic.TabIndex = 43;
            btnNewDic.Text = "New Dic";
            btnNewDic.Click += new System.EventHandler(btnNewDic_Click);
            // 
            // txtbdNameDscr
            // 
            txtbdNameDscr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            txtbdNameDscr.BackColor = System.Drawing.Color.White;
            balloonToolTip1.SetBalloonText(txtbdNameDscr, null);
            txtbdNameDscr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            txtbdNameDscr.Location = new System.Drawing.Point(8, 130);
            txtbdNameDscr.Name = "txtbdNameDscr";
            txtbdNameDscr.Size = new System.Drawing.Size(185, 22);
            txtbdNameDscr.TabIndex = 42;
            // 
            // txtbdName
            // 
            txtbdName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            txtbdName.BackColor = System.Drawing.Color.White;
            balloonToolTip1.SetBalloonText(txtbdName, null);
            txtbdName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            txtbdName.Location = new System.Drawing.Point(8, 82);
            txtbdName.Name = "txtbdName";
            txtbdName.Size = new System.Drawing.Size(185, 22);
            txtbdName.TabIndex = 41;
            // 
            // cbCustDics
            // 
            cbCustDics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            balloonToolTip1.SetBalloonText(cbCustDics, null);
            cbCustDics.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCustDics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            cbCustDics.Location = new System.Drawing.Point(8, 32);
            cbCustDics.Name = "cbCustDics";
            cbCustDics.Size = new System.Drawing.Size(185, 24);
            cbCustDics.Sorted = true;
            cbCustDics.TabIndex = 40;
            // 
            // panel18
            // 
            panel18.BackColor = System.Drawing.Color.Transparent;
            panel18.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel18.BackgroundImage");
            balloonToolTip1.SetBalloonText(panel18, null);
            panel18.Controls.Add(cbActivateCustomDic);
            panel18.Controls.Add(lbCustDic);
            panel18.Dock = System.Windows.Forms.DockStyle.Top;
            panel18.Location = new System.Drawing.Point(0, 0);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(200, 24);
            panel18.TabIndex = 39;
            // 
            // cbActivateCustomDic
            // 
            balloonToolTip1.SetBalloonText(cbActivateCustomDic, null);
            cbActivateCustomDic.Dock = System.Windows.Forms.DockStyle.Right;
            cbActivateCustomDic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbActivateCustomDic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            cbActivateCustomDic.Location = new System.Drawing.Point(182, 0);
            cbActivateCustomDic.Name = "cbActivateCustomDic";
            cbActivateCustomDic.Size = new System.Drawing.Size(18, 24);
            cbActivateCustomDic.TabIndex = 1;
            cbActivateCustomDic.CheckedChanged += new System.EventHandler(cbActivateCustomDic_CheckedChanged);
            // 
            // lbCustDic
            // 
            balloonToolTip1.SetBalloonText(lbCustDic, null);
            lbCustDic.Dock = System.Windows.Forms.DockStyle.Fill;
            lbCustDic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            lbCustDic.Image = (System.Drawing.Image)resources.GetObject("lbCustDic.Image");
            lbCustDic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbCustDic.Location = new System.Drawing.Point(0, 0);
            lbCustDic.Name = "lbCustDic";
            lbCustDic.Size = new System.Drawing.Size(200, 24);
            lbCustDic.TabIndex = 0;
            lbCustDic.Text = "lbCustDic";
            lbCustDic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.RestoreDirectory = true;
            // 
            // uc_map2template
            // 
            balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(pnLOV);
            this.Controls.Add(pnProcessTables);
            this.Controls.Add(pnSelectFile);
            this.Controls.Add(pnTitle);
            this.Controls.Add(pnDataLoaded);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_map2template";
            this.Size = new System.Drawing.Size(640, 640);
            this.Enter += new System.EventHandler(this.uc_map2template_Enter);
            this.Leave += new System.EventHandler(this.uc_map2template_Leave);
            this.Resize += new System.EventHandler(this.uc_map2template_Resize);
            ((System.ComponentModel.ISupportInitialize)WorkingDataset).EndInit();
            pnTitle.ResumeLayout(false);
            pnSelectFile.ResumeLayout(false);
            paneldm1.ResumeLayout(false);
            pnDataLoaded.ResumeLayout(false);
            pn_res.ResumeLayout(false);
            pnLoading.ResumeLayout(false);
            pnPluginExecution.ResumeLayout(false);
            pnMapTablesMenu.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel13.ResumeLayout(false);
            pnMapped.ResumeLayout(false);
            pnAddTable.ResumeLayout(false);
            panelReport.ResumeLayout(false);
            panel4.ResumeLayout(false);
            pnProcessTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgSourceTbl).EndInit();
            panel2.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel9.ResumeLayout(false);
            pnHeaderprocessTables.ResumeLayout(false);
            pnLOV.ResumeLayout(false);
            pnLOV.PerformLayout();
            panelLOVWait.ResumeLayout(false);
            panelLOVWaitAutoMatch.ResumeLayout(false);
            panel7.ResumeLayout(false);
            pnMapHeaderSource.ResumeLayout(false);
            pnMapHeader.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel16.ResumeLayout(false);
            pnCustDic.ResumeLayout(false);
            pnCustDic.PerformLayout();
            panel18.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
