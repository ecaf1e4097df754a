namespace DBImport.Controls
{
     partial class uc_filterDataset
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_filterDataset));
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbSelectedTable = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnSelectFile = new System.Windows.Forms.Panel();
            this.btnDeleteData = new System.Windows.Forms.Button();
            this.cmbTables = new System.Windows.Forms.ComboBox();
            this.paneldm1 = new System.Windows.Forms.Panel();
            this.lbSelectTable = new System.Windows.Forms.Label();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.filterableDataGrid1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSetValue = new System.Windows.Forms.Button();
            this.btnChangeReplaceFlag = new System.Windows.Forms.Button();
            this.btnReplaceString = new System.Windows.Forms.Button();
            this.btnConv2Greek = new System.Windows.Forms.Button();
            this.cbColumns = new System.Windows.Forms.ComboBox();
            this.txtbSource = new System.Windows.Forms.TextBox();
            this.lbReplace = new System.Windows.Forms.Label();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbFrom = new System.Windows.Forms.Label();
            this.txtbDestination = new System.Windows.Forms.TextBox();
            this.lbSelectColumn = new System.Windows.Forms.Label();
            this.cbOnlyNullValues = new System.Windows.Forms.CheckBox();
            this.lbColumns = new System.Windows.Forms.Label();
            this.txtbValue = new System.Windows.Forms.TextBox();
            this.chkAllColumns = new System.Windows.Forms.CheckBox();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.btnCreateTableCopy = new System.Windows.Forms.Button();
            this.btCSVExport = new System.Windows.Forms.Button();
            this.btUpdateTable = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ProcessTableTitile = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pnConfirmTableCopy = new System.Windows.Forms.Panel();
            this.lbCopyTableNewName = new System.Windows.Forms.Label();
            this.txtbTableCopyNewName = new System.Windows.Forms.TextBox();
            this.btnCancelCopyTable = new System.Windows.Forms.Button();
            this.btnDoCopyTable = new System.Windows.Forms.Button();
            this.pnTableCopyTitle = new System.Windows.Forms.Panel();
            this.lbTableCopy = new System.Windows.Forms.Label();
            this.lbTableCopyMsg = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnSelectFile.SuspendLayout();
            this.paneldm1.SuspendLayout();
            this.pnDataLoaded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterableDataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            this.pnConfirmTableCopy.SuspendLayout();
            this.pnTableCopyTitle.SuspendLayout();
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
            // lbSelectedTable
            // 
            this.balloonToolTip1.SetBalloonText(this.lbSelectedTable, null);
            this.lbSelectedTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectedTable.Location = new System.Drawing.Point(7, 29);
            this.lbSelectedTable.Name = "lbSelectedTable";
            this.lbSelectedTable.Size = new System.Drawing.Size(139, 25);
            this.lbSelectedTable.TabIndex = 0;
            this.lbSelectedTable.Text = "label1";
            this.lbSelectedTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.pnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.pnSelectFile, null);
            this.pnSelectFile.Controls.Add(this.btnDeleteData);
            this.pnSelectFile.Controls.Add(this.cmbTables);
            this.pnSelectFile.Controls.Add(this.paneldm1);
            this.pnSelectFile.Controls.Add(this.lbSelectedTable);
            this.pnSelectFile.Location = new System.Drawing.Point(8, 48);
            this.pnSelectFile.Name = "pnSelectFile";
            this.pnSelectFile.Size = new System.Drawing.Size(624, 60);
            this.pnSelectFile.TabIndex = 3;
            // 
            // btnDeleteData
            // 
            this.btnDeleteData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnDeleteData, null);
            this.btnDeleteData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnDeleteData.Location = new System.Drawing.Point(461, 29);
            this.btnDeleteData.Name = "btnDeleteData";
            this.btnDeleteData.Size = new System.Drawing.Size(158, 25);
            this.btnDeleteData.TabIndex = 5;
            this.btnDeleteData.Text = "Delete Data";
            this.btnDeleteData.Click += new System.EventHandler(this.btnDeleteData_Click);
            // 
            // cmbTables
            // 
            this.cmbTables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cmbTables, null);
            this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cmbTables.Location = new System.Drawing.Point(152, 29);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(303, 24);
            this.cmbTables.TabIndex = 1;
            this.cmbTables.SelectedValueChanged += new System.EventHandler(this.cmbTables_SelectedValueChanged);
            // 
            // paneldm1
            // 
            this.paneldm1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paneldm1.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.paneldm1, null);
            this.paneldm1.Controls.Add(this.lbSelectTable);
            this.paneldm1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneldm1.Location = new System.Drawing.Point(0, 0);
            this.paneldm1.Name = "paneldm1";
            this.paneldm1.Size = new System.Drawing.Size(624, 24);
            this.paneldm1.TabIndex = 4;
            // 
            // lbSelectTable
            // 
            this.lbSelectTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSelectTable, null);
            this.lbSelectTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSelectTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectTable.ForeColor = System.Drawing.Color.Black;
            this.lbSelectTable.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSelectTable.Location = new System.Drawing.Point(0, 0);
            this.lbSelectTable.Name = "lbSelectTable";
            this.lbSelectTable.Size = new System.Drawing.Size(624, 24);
            this.lbSelectTable.TabIndex = 0;
            this.lbSelectTable.Text = "Title";
            this.lbSelectTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDataLoaded.AutoScroll = true;
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.filterableDataGrid1);
            this.pnDataLoaded.Controls.Add(this.panel1);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 112);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 520);
            this.pnDataLoaded.TabIndex = 4;
            this.pnDataLoaded.Visible = false;
            // 
            // filterableDataGrid1
            // 
            this.balloonToolTip1.SetBalloonText(this.filterableDataGrid1, null);
            this.filterableDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterableDataGrid1.Location = new System.Drawing.Point(0, 119);
            this.filterableDataGrid1.MainView = this.gridView1;
            this.filterableDataGrid1.Name = "filterableDataGrid1";
            this.filterableDataGrid1.Size = new System.Drawing.Size(624, 365);
            this.filterableDataGrid1.TabIndex = 50;
            this.filterableDataGrid1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.filterableDataGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterableDataGrid1_KeyDown);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gridView1.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gridView1.Appearance.DetailTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.DetailTip.Options.UseFont = true;
            this.gridView1.Appearance.Empty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.Empty.Options.UseFont = true;
            this.gridView1.Appearance.EvenRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.EvenRow.Options.UseFont = true;
            this.gridView1.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gridView1.Appearance.FilterPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.FilterPanel.Options.UseFont = true;
            this.gridView1.Appearance.FixedLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.FixedLine.Options.UseFont = true;
            this.gridView1.Appearance.FocusedCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.FocusedCell.Options.UseFont = true;
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.Appearance.GroupButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.GroupButton.Options.UseFont = true;
            this.gridView1.Appearance.GroupFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.GroupFooter.Options.UseFont = true;
            this.gridView1.Appearance.GroupPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView1.Appearance.GroupRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.GroupRow.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridView1.Appearance.HorzLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.HorzLine.Options.UseFont = true;
            this.gridView1.Appearance.OddRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.OddRow.Options.UseFont = true;
            this.gridView1.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.Preview.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.RowSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.RowSeparator.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.Appearance.TopNewRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.TopNewRow.Options.UseFont = true;
            this.gridView1.Appearance.VertLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.VertLine.Options.UseFont = true;
            this.gridView1.Appearance.ViewCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gridView1.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView1.AppearancePrint.EvenRow.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.EvenRow.Options.UseFont = true;
            this.gridView1.AppearancePrint.FilterPanel.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.FilterPanel.Options.UseFont = true;
            this.gridView1.AppearancePrint.FooterPanel.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.FooterPanel.Options.UseFont = true;
            this.gridView1.AppearancePrint.GroupFooter.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.GroupFooter.Options.UseFont = true;
            this.gridView1.AppearancePrint.GroupRow.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.GroupRow.Options.UseFont = true;
            this.gridView1.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.gridView1.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView1.AppearancePrint.Lines.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.Lines.Options.UseFont = true;
            this.gridView1.AppearancePrint.OddRow.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.OddRow.Options.UseFont = true;
            this.gridView1.AppearancePrint.Preview.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.Preview.Options.UseFont = true;
            this.gridView1.AppearancePrint.Row.Font = new System.Drawing.Font("Calibri", 11F);
            this.gridView1.AppearancePrint.Row.Options.UseFont = true;
            this.gridView1.GridControl = this.filterableDataGrid1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsPrint.ExpandAllGroups = false;
            this.gridView1.OptionsPrint.PrintFooter = false;
            this.gridView1.OptionsPrint.PrintGroupFooter = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.balloonToolTip1.SetBalloonText(this.panel1, null);
            this.panel1.Controls.Add(this.btnSetValue);
            this.panel1.Controls.Add(this.btnChangeReplaceFlag);
            this.panel1.Controls.Add(this.btnReplaceString);
            this.panel1.Controls.Add(this.btnConv2Greek);
            this.panel1.Controls.Add(this.cbColumns);
            this.panel1.Controls.Add(this.txtbSource);
            this.panel1.Controls.Add(this.lbReplace);
            this.panel1.Controls.Add(this.lbTo);
            this.panel1.Controls.Add(this.lbFrom);
            this.panel1.Controls.Add(this.txtbDestination);
            this.panel1.Controls.Add(this.lbSelectColumn);
            this.panel1.Controls.Add(this.cbOnlyNullValues);
            this.panel1.Controls.Add(this.lbColumns);
            this.panel1.Controls.Add(this.txtbValue);
            this.panel1.Controls.Add(this.chkAllColumns);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 95);
            this.panel1.TabIndex = 13;
            // 
            // btnSetValue
            // 
            this.btnSetValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSetValue, null);
            this.btnSetValue.Location = new System.Drawing.Point(590, 65);
            this.btnSetValue.Name = "btnSetValue";
            this.btnSetValue.Size = new System.Drawing.Size(30, 24);
            this.btnSetValue.TabIndex = 13;
            this.btnSetValue.Text = ">";
            this.btnSetValue.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnChangeReplaceFlag
            // 
            this.btnChangeReplaceFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnChangeReplaceFlag, null);
            this.btnChangeReplaceFlag.Location = new System.Drawing.Point(394, 35);
            this.btnChangeReplaceFlag.Name = "btnChangeReplaceFlag";
            this.btnChangeReplaceFlag.Size = new System.Drawing.Size(30, 24);
            this.btnChangeReplaceFlag.TabIndex = 6;
            this.btnChangeReplaceFlag.Text = "<>";
            this.btnChangeReplaceFlag.Click += new System.EventHandler(this.btnChangeReplaceFlag_Click);
            // 
            // btnReplaceString
            // 
            this.btnReplaceString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnReplaceString, null);
            this.btnReplaceString.Location = new System.Drawing.Point(394, 65);
            this.btnReplaceString.Name = "btnReplaceString";
            this.btnReplaceString.Size = new System.Drawing.Size(30, 24);
            this.btnReplaceString.TabIndex = 9;
            this.btnReplaceString.Text = ">";
            this.btnReplaceString.Click += new System.EventHandler(this.btnReplaceString_Click);
            // 
            // btnConv2Greek
            // 
            this.btnConv2Greek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConv2Greek.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.btnConv2Greek, null);
            this.btnConv2Greek.Image = ((System.Drawing.Image)(resources.GetObject("btnConv2Greek.Image")));
            this.btnConv2Greek.Location = new System.Drawing.Point(225, 65);
            this.btnConv2Greek.Name = "btnConv2Greek";
            this.btnConv2Greek.Size = new System.Drawing.Size(30, 24);
            this.btnConv2Greek.TabIndex = 14;
            this.btnConv2Greek.UseVisualStyleBackColor = false;
            this.btnConv2Greek.Click += new System.EventHandler(this.btnConv2Greek_Click);
            // 
            // cbColumns
            // 
            this.cbColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cbColumns, null);
            this.cbColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbColumns.Location = new System.Drawing.Point(7, 35);
            this.cbColumns.Name = "cbColumns";
            this.cbColumns.Size = new System.Drawing.Size(248, 24);
            this.cbColumns.TabIndex = 2;
            // 
            // txtbSource
            // 
            this.txtbSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbSource, null);
            this.txtbSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSource.Location = new System.Drawing.Point(307, 36);
            this.txtbSource.Name = "txtbSource";
            this.txtbSource.Size = new System.Drawing.Size(88, 22);
            this.txtbSource.TabIndex = 5;
            // 
            // lbReplace
            // 
            this.lbReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbReplace.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbReplace, null);
            this.lbReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbReplace.Location = new System.Drawing.Point(264, 4);
            this.lbReplace.Name = "lbReplace";
            this.lbReplace.Size = new System.Drawing.Size(160, 22);
            this.lbReplace.TabIndex = 3;
            this.lbReplace.Text = "label1";
            this.lbReplace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTo
            // 
            this.lbTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTo.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbTo, null);
            this.lbTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbTo.Location = new System.Drawing.Point(261, 66);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(40, 22);
            this.lbTo.TabIndex = 7;
            this.lbTo.Text = "to";
            this.lbTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbFrom
            // 
            this.lbFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFrom.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbFrom, null);
            this.lbFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbFrom.Location = new System.Drawing.Point(261, 36);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(40, 22);
            this.lbFrom.TabIndex = 4;
            this.lbFrom.Text = "from";
            this.lbFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbDestination
            // 
            this.txtbDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbDestination, null);
            this.txtbDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbDestination.Location = new System.Drawing.Point(307, 66);
            this.txtbDestination.Name = "txtbDestination";
            this.txtbDestination.Size = new System.Drawing.Size(88, 22);
            this.txtbDestination.TabIndex = 8;
            // 
            // lbSelectColumn
            // 
            this.lbSelectColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSelectColumn.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSelectColumn, null);
            this.lbSelectColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectColumn.Location = new System.Drawing.Point(7, 4);
            this.lbSelectColumn.Name = "lbSelectColumn";
            this.lbSelectColumn.Size = new System.Drawing.Size(248, 22);
            this.lbSelectColumn.TabIndex = 1;
            this.lbSelectColumn.Text = "label1";
            this.lbSelectColumn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOnlyNullValues
            // 
            this.cbOnlyNullValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOnlyNullValues.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.cbOnlyNullValues, null);
            this.cbOnlyNullValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbOnlyNullValues.Location = new System.Drawing.Point(433, 36);
            this.cbOnlyNullValues.Name = "cbOnlyNullValues";
            this.cbOnlyNullValues.Size = new System.Drawing.Size(187, 22);
            this.cbOnlyNullValues.TabIndex = 11;
            this.cbOnlyNullValues.Text = "Only Null";
            this.cbOnlyNullValues.UseVisualStyleBackColor = false;
            // 
            // lbColumns
            // 
            this.lbColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbColumns.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbColumns, null);
            this.lbColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbColumns.Location = new System.Drawing.Point(430, 4);
            this.lbColumns.Name = "lbColumns";
            this.lbColumns.Size = new System.Drawing.Size(190, 22);
            this.lbColumns.TabIndex = 10;
            this.lbColumns.Text = "label1";
            this.lbColumns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtbValue
            // 
            this.txtbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbValue, null);
            this.txtbValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbValue.Location = new System.Drawing.Point(433, 66);
            this.txtbValue.Name = "txtbValue";
            this.txtbValue.Size = new System.Drawing.Size(159, 22);
            this.txtbValue.TabIndex = 12;
            // 
            // chkAllColumns
            // 
            this.chkAllColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllColumns.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.chkAllColumns, null);
            this.chkAllColumns.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.chkAllColumns.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllColumns.Location = new System.Drawing.Point(10, 65);
            this.chkAllColumns.Name = "chkAllColumns";
            this.chkAllColumns.Size = new System.Drawing.Size(207, 24);
            this.chkAllColumns.TabIndex = 15;
            this.chkAllColumns.Text = "All Columns";
            this.chkAllColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllColumns.UseVisualStyleBackColor = false;
            this.chkAllColumns.CheckedChanged += new System.EventHandler(this.chkAllColumns_CheckedChanged);
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.btnCreateTableCopy);
            this.pnAddTable.Controls.Add(this.btCSVExport);
            this.pnAddTable.Controls.Add(this.btUpdateTable);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 484);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 10;
            // 
            // btnCreateTableCopy
            // 
            this.btnCreateTableCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.btnCreateTableCopy, null);
            this.btnCreateTableCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCreateTableCopy.Location = new System.Drawing.Point(6, 5);
            this.btnCreateTableCopy.Name = "btnCreateTableCopy";
            this.btnCreateTableCopy.Size = new System.Drawing.Size(176, 26);
            this.btnCreateTableCopy.TabIndex = 0;
            this.btnCreateTableCopy.Text = "Create Copy";
            this.btnCreateTableCopy.Click += new System.EventHandler(this.btnCreateTableCopy_Click);
            // 
            // btCSVExport
            // 
            this.btCSVExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btCSVExport, null);
            this.btCSVExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btCSVExport.Location = new System.Drawing.Point(199, 5);
            this.btCSVExport.Name = "btCSVExport";
            this.btCSVExport.Size = new System.Drawing.Size(226, 26);
            this.btCSVExport.TabIndex = 1;
            this.btCSVExport.Text = "Export in CSV";
            this.btCSVExport.Click += new System.EventHandler(this.btCSVExport_Click);
            // 
            // btUpdateTable
            // 
            this.btUpdateTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btUpdateTable, null);
            this.btUpdateTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btUpdateTable.Location = new System.Drawing.Point(442, 5);
            this.btUpdateTable.Name = "btUpdateTable";
            this.btUpdateTable.Size = new System.Drawing.Size(176, 26);
            this.btUpdateTable.TabIndex = 2;
            this.btUpdateTable.Text = "Update Table";
            this.btUpdateTable.Click += new System.EventHandler(this.btUpdateTable_Click);
            // 
            // pn_res
            // 
            this.pn_res.BackColor = System.Drawing.Color.Transparent;
            this.pn_res.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pn_res.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pn_res, null);
            this.pn_res.Controls.Add(this.lb_ProcessTableTitile);
            this.pn_res.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_res.Location = new System.Drawing.Point(0, 0);
            this.pn_res.Name = "pn_res";
            this.pn_res.Size = new System.Drawing.Size(624, 24);
            this.pn_res.TabIndex = 0;
            // 
            // lb_ProcessTableTitile
            // 
            this.balloonToolTip1.SetBalloonText(this.lb_ProcessTableTitile, null);
            this.lb_ProcessTableTitile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_ProcessTableTitile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lb_ProcessTableTitile.Location = new System.Drawing.Point(0, 0);
            this.lb_ProcessTableTitile.Name = "lb_ProcessTableTitile";
            this.lb_ProcessTableTitile.Size = new System.Drawing.Size(624, 24);
            this.lb_ProcessTableTitile.TabIndex = 0;
            this.lb_ProcessTableTitile.Text = "label1";
            this.lb_ProcessTableTitile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // pnConfirmTableCopy
            // 
            this.pnConfirmTableCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.balloonToolTip1.SetBalloonText(this.pnConfirmTableCopy, null);
            this.pnConfirmTableCopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnConfirmTableCopy.Controls.Add(this.lbCopyTableNewName);
            this.pnConfirmTableCopy.Controls.Add(this.txtbTableCopyNewName);
            this.pnConfirmTableCopy.Controls.Add(this.btnCancelCopyTable);
            this.pnConfirmTableCopy.Controls.Add(this.btnDoCopyTable);
            this.pnConfirmTableCopy.Controls.Add(this.pnTableCopyTitle);
            this.pnConfirmTableCopy.Controls.Add(this.lbTableCopyMsg);
            this.pnConfirmTableCopy.Location = new System.Drawing.Point(100, 345);
            this.pnConfirmTableCopy.Name = "pnConfirmTableCopy";
            this.pnConfirmTableCopy.Size = new System.Drawing.Size(440, 136);
            this.pnConfirmTableCopy.TabIndex = 15;
            this.pnConfirmTableCopy.Visible = false;
            // 
            // lbCopyTableNewName
            // 
            this.balloonToolTip1.SetBalloonText(this.lbCopyTableNewName, null);
            this.lbCopyTableNewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbCopyTableNewName.Location = new System.Drawing.Point(7, 75);
            this.lbCopyTableNewName.Name = "lbCopyTableNewName";
            this.lbCopyTableNewName.Size = new System.Drawing.Size(144, 22);
            this.lbCopyTableNewName.TabIndex = 1;
            this.lbCopyTableNewName.Text = "label1";
            // 
            // txtbTableCopyNewName
            // 
            this.balloonToolTip1.SetBalloonText(this.txtbTableCopyNewName, null);
            this.txtbTableCopyNewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbTableCopyNewName.Location = new System.Drawing.Point(167, 75);
            this.txtbTableCopyNewName.Name = "txtbTableCopyNewName";
            this.txtbTableCopyNewName.Size = new System.Drawing.Size(264, 22);
            this.txtbTableCopyNewName.TabIndex = 2;
            // 
            // btnCancelCopyTable
            // 
            this.balloonToolTip1.SetBalloonText(this.btnCancelCopyTable, null);
            this.btnCancelCopyTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCancelCopyTable.Location = new System.Drawing.Point(7, 102);
            this.btnCancelCopyTable.Name = "btnCancelCopyTable";
            this.btnCancelCopyTable.Size = new System.Drawing.Size(208, 27);
            this.btnCancelCopyTable.TabIndex = 3;
            this.btnCancelCopyTable.Text = "Cancel Copy";
            this.btnCancelCopyTable.Click += new System.EventHandler(this.btnCancelCopyTable_Click);
            // 
            // btnDoCopyTable
            // 
            this.balloonToolTip1.SetBalloonText(this.btnDoCopyTable, null);
            this.btnDoCopyTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnDoCopyTable.Location = new System.Drawing.Point(223, 102);
            this.btnDoCopyTable.Name = "btnDoCopyTable";
            this.btnDoCopyTable.Size = new System.Drawing.Size(208, 27);
            this.btnDoCopyTable.TabIndex = 4;
            this.btnDoCopyTable.Text = "Copy Table";
            this.btnDoCopyTable.Click += new System.EventHandler(this.btnDoCopyTable_Click);
            // 
            // pnTableCopyTitle
            // 
            this.pnTableCopyTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTableCopyTitle.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pnTableCopyTitle, null);
            this.pnTableCopyTitle.Controls.Add(this.lbTableCopy);
            this.pnTableCopyTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTableCopyTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTableCopyTitle.Name = "pnTableCopyTitle";
            this.pnTableCopyTitle.Size = new System.Drawing.Size(438, 24);
            this.pnTableCopyTitle.TabIndex = 4;
            // 
            // lbTableCopy
            // 
            this.lbTableCopy.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbTableCopy, null);
            this.lbTableCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTableCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbTableCopy.ForeColor = System.Drawing.Color.White;
            this.lbTableCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTableCopy.Location = new System.Drawing.Point(0, 0);
            this.lbTableCopy.Name = "lbTableCopy";
            this.lbTableCopy.Size = new System.Drawing.Size(438, 24);
            this.lbTableCopy.TabIndex = 0;
            this.lbTableCopy.Text = "Title";
            this.lbTableCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTableCopyMsg
            // 
            this.balloonToolTip1.SetBalloonText(this.lbTableCopyMsg, null);
            this.lbTableCopyMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbTableCopyMsg.Location = new System.Drawing.Point(7, 27);
            this.lbTableCopyMsg.Name = "lbTableCopyMsg";
            this.lbTableCopyMsg.Size = new System.Drawing.Size(424, 44);
            this.lbTableCopyMsg.TabIndex = 0;
            this.lbTableCopyMsg.Text = "label1";
            // 
            // uc_filterDataset
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnConfirmTableCopy);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectFile);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_filterDataset";
            this.Size = new System.Drawing.Size(640, 640);
            this.Enter += new System.EventHandler(this.uc_filterDataset_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnSelectFile.ResumeLayout(false);
            this.paneldm1.ResumeLayout(false);
            this.pnDataLoaded.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterableDataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnAddTable.ResumeLayout(false);
            this.pn_res.ResumeLayout(false);
            this.pnConfirmTableCopy.ResumeLayout(false);
            this.pnConfirmTableCopy.PerformLayout();
            this.pnTableCopyTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbSelectedTable;
        private System.Windows.Forms.Panel pnTitle;
        private System.ComponentModel.Container components = null;

        
        private System.Windows.Forms.Panel pnSelectFile;
        private System.Windows.Forms.Label lbSelectTable;
        private System.Windows.Forms.Panel paneldm1;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.Panel pn_res;
        private System.Windows.Forms.Button btUpdateTable;
        private System.Windows.Forms.Label lb_ProcessTableTitile;
        private System.Windows.Forms.ComboBox cmbTables;
        private PleaseWaitForm plswaitFrm;

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl filterableDataGrid1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Threading.Thread waitWndThread;
        private System.Windows.Forms.ComboBox cbColumns;
        private System.Windows.Forms.TextBox txtbValue;
        private System.Windows.Forms.Label lbColumns;
        private System.Windows.Forms.Button btnSetValue;
        private System.Windows.Forms.CheckBox cbOnlyNullValues;
        private System.Windows.Forms.Label lbSelectColumn;
        private System.Windows.Forms.TextBox txtbDestination;
        private System.Windows.Forms.Button btnReplaceString;
        private System.Windows.Forms.TextBox txtbSource;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.Label lbReplace;
        private bool initialized = false;
        private System.Windows.Forms.Button btCSVExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnCreateTableCopy;
        private System.Windows.Forms.Button btnChangeReplaceFlag;
        private System.Windows.Forms.Button btnConv2Greek;
        private System.Windows.Forms.CheckBox chkAllColumns;
        private System.Windows.Forms.Button btnDeleteData;
        private System.Windows.Forms.Panel pnConfirmTableCopy;
        private System.Windows.Forms.Label lbCopyTableNewName;
        private System.Windows.Forms.TextBox txtbTableCopyNewName;
        private System.Windows.Forms.Button btnCancelCopyTable;
        private System.Windows.Forms.Button btnDoCopyTable;
        private System.Windows.Forms.Panel pnTableCopyTitle;
        private System.Windows.Forms.Label lbTableCopy;
        private System.Windows.Forms.Label lbTableCopyMsg;
        private System.Windows.Forms.Panel pnAddTable;
        private string _filename = "";
        private bool replaceFlagIsPartial = true;
        
    }
}
