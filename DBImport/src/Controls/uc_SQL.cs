/*
 * Lets the user pick a SQL Server source, browse its tables, run queries and keep a list of saved
 * queries in the current project. Until a connection exists, a selector control fills the upper
 * panel; Step1Completed stores the connection and shows the data panel, and that panel's
 * VisibleChanged handler fills the query table and the table tree. The query list is a DataTable
 * bound to a grid, and its row indexes must match Form1.CurrentProject.queries one to one. The
 * RowChanged and RowDeleting handlers keep the two in step and rewrite the project file, so every
 * grid edit, move or removal is saved at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using DBImport.Data.Csharp;
using System.Threading;
using DBImport.Classes;
using DBImport.Data.VB;

namespace DBImport.Controls
{
    public class uc_SQL : DBImport.Controls.uc_Base
    {

        private Label lbTitle;
        private Panel pnTitle;
        private System.ComponentModel.IContainer components;
        private Panel pnDataLoaded;
        private Panel pn_res;
        private Label lb_ResTitile;
        private Button btAddToProject;
        private Panel pnAddTable;
        private TextBox txtbTableName;
        private ImageList ILFields;
        private Panel pnSelectSqlServer;
        private TreeView tvDB;
        private Label lbAddTable;
        private Panel panel3;
        private Panel panelData;
        private Label lbSelectTable;
        private TextBox txtbSQL;
        private Button btnSearch;
        private Label lbSelTable;
        private PictureBox pictureBox1;
        private Panel pnQueries;
        private Panel panel1;
        private Label lblQueries;
        private TextBox txtbSearch;
        private Panel pnQueryList;
        private uc_selectSqlServerDB ucSelectSQLServerDB;
        private DataSet ds;
        private DataTable dtQueries;
        private Label label1;
        private Button btnMoveUp;
        private Button btnRemoveQueries;
        private Button btnExecuteFromQueryList;
        private Button btnMoveDown;
        /// <summary>
        /// The three column names come from Form1.dm; each is used both as a dtQueries column name
        /// and as the dgQueries cell key, so both lookups must use these fields.
        /// </summary>
        private String colDestTblColName = Form1.dm("colDestinationTable");
        private String colQueryColName = Form1.dm("colQuery");
        private String colConnColName = Form1.dm("colConnectionString");
        private Button btnSelectSQL;
        private Button btnClearQueryText;
        /// <summary>
        /// Stays null until Step1Completed builds it; the handlers that write the project file rely
        /// on it being set first.
        /// </summary>
        private String prjFilename;
        private DataGridView dgRes;
        private DataGridView dgQueries;
        private Button btnSQLChangeDB;

        public uc_SQL()
        {
            InitializeComponent();
            InitLabels();

            // custom handling of multiline fields edit controls
            this.dgQueries.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgQueries_EditingControlShowing);

            // initialize empty datasources 
            this.dgQueries.DataSource = null;


            ds = new DataSet();
            dtQueries = new DataTable();

            // The connection column is read-only, so grid edits can change only the query text and
            // the destination table.
            DataColumn dtc = new DataColumn(this.colConnColName, System.Type.GetType("System.String"));

            dtc.ReadOnly = true;

            dtQueries.Columns.Add(dtc);
            dtQueries.Columns.Add(this.colQueryColName, System.Type.GetType("System.String"));
            dtQueries.Columns.Add(this.colDestTblColName, System.Type.GetType("System.String"));
            // These handlers are hooked before any rows exist; rows added later raise RowChanged
            // with Action Add, which that handler ignores.
            dtQueries.RowDeleting += new DataRowChangeEventHandler(dtQueries_RowDeleting);
            dtQueries.RowChanged += new DataRowChangeEventHandler(dtQueries_RowChanged);


            // The grid binds to the DataSet with a DataMember, so dtQueries must belong to ds.
            ds.Tables.Add(dtQueries);

            // With no stored connection the selector is shown; otherwise Step1Completed reuses the
            // project's connection, which makes the data panel visible and triggers the loading in
            // pnDataLoaded_VisibleChanged.
            if (Form1.CurrentProject.sourceDBConnString.Length == 0)
            // if there is no connection set then show source selector
            {
                LoadSQLSelectorControl();
            }
            else
                Step1Completed(Form1.CurrentProject.sourceDBConnString, Form1.GetDBName(Form1.CurrentProject.sourceDBConnString));

        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_SQL));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ILFields = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.btnSQLChangeDB = new System.Windows.Forms.Button();
            this.btnSelectSQL = new System.Windows.Forms.Button();
            this.btnClearQueryText = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbSQL = new System.Windows.Forms.TextBox();
            this.txtbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tvDB = new System.Windows.Forms.TreeView();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.lbAddTable = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btAddToProject = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            this.panelData = new System.Windows.Forms.Panel();
            this.dgRes = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbSelTable = new System.Windows.Forms.Label();
            this.lbSelectTable = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnSelectSqlServer = new System.Windows.Forms.Panel();
            this.pnQueries = new System.Windows.Forms.Panel();
            this.pnQueryList = new System.Windows.Forms.Panel();
            this.dgQueries = new System.Windows.Forms.DataGridView();
            this.btnExecuteFromQueryList = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnRemoveQueries = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblQueries = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnDataLoaded.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnTitle.SuspendLayout();
            this.pnSelectSqlServer.SuspendLayout();
            this.pnQueries.SuspendLayout();
            this.pnQueryList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgQueries)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ILFields
            // 
            this.ILFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILFields.ImageStream")));
            this.ILFields.TransparentColor = System.Drawing.Color.Transparent;
            this.ILFields.Images.SetKeyName(0, "");
            this.ILFields.Images.SetKeyName(1, "");
            // 
            // pictureBox1
            // 
            this.balloonToolTip1.SetBalloonText(this.pictureBox1, null);
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDataLoaded.BackColor = System.Drawing.Color.Transparent;
            this.pnDataLoaded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.btnSQLChangeDB);
            this.pnDataLoaded.Controls.Add(this.btnSelectSQL);
            this.pnDataLoaded.Controls.Add(this.btnClearQueryText);
            this.pnDataLoaded.Controls.Add(this.label1);
            this.pnDataLoaded.Controls.Add(this.txtbSQL);
            this.pnDataLoaded.Controls.Add(this.txtbSearch);
            this.pnDataLoaded.Controls.Add(this.btnSearch);
            this.pnDataLoaded.Controls.Add(this.tvDB);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Controls.Add(this.panelData);
            this.pnDataLoaded.Controls.Add(this.lbSelectTable);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 257);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 377);
            this.pnDataLoaded.TabIndex = 4;
            this.pnDataLoaded.Visible = false;
            this.pnDataLoaded.VisibleChanged += new System.EventHandler(this.pnDataLoaded_VisibleChanged);
            // 
            // btnSQLChangeDB
            // 
            this.btnSQLChangeDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSQLChangeDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.balloonToolTip1.SetBalloonText(this.btnSQLChangeDB, null);
            this.btnSQLChangeDB.FlatAppearance.BorderSize = 0;
            this.btnSQLChangeDB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSQLChangeDB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSQLChangeDB.Location = new System.Drawing.Point(496, 30);
            this.btnSQLChangeDB.Name = "btnSQLChangeDB";
            this.btnSQLChangeDB.Size = new System.Drawing.Size(120, 26);
            this.btnSQLChangeDB.TabIndex = 45;
            this.btnSQLChangeDB.Text = "SQLChangeDB";
            this.btnSQLChangeDB.UseVisualStyleBackColor = true;
            this.btnSQLChangeDB.Click += new System.EventHandler(this.btnSQLChangeDB_Click);
            // 
            // btnSelectSQL
            // 
            this.btnSelectSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSQL.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.btnSelectSQL, null);
            this.btnSelectSQL.FlatAppearance.BorderSize = 0;
            this.btnSelectSQL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectSQL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectSQL.Location = new System.Drawing.Point(591, 224);
            this.btnSelectSQL.Name = "btnSelectSQL";
            this.btnSelectSQL.Size = new System.Drawing.Size(26, 26);
            this.btnSelectSQL.TabIndex = 26;
            this.btnSelectSQL.Text = "˃";
            this.btnSelectSQL.UseVisualStyleBackColor = false;
            this.btnSelectSQL.Click += new System.EventHandler(this.btnSelectSQL_Click);
            // 
            // btnClearQueryText
            // 
            this.btnClearQueryText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearQueryText.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.btnClearQueryText, null);
            this.btnClearQueryText.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClearQueryText.FlatAppearance.BorderSize = 0;
            this.btnClearQueryText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClearQueryText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClearQueryText.Location = new System.Drawing.Point(591, 62);
            this.btnClearQueryText.Name = "btnClearQueryText";
            this.btnClearQueryText.Size = new System.Drawing.Size(26, 26);
            this.btnClearQueryText.TabIndex = 25;
            this.btnClearQueryText.Text = "X";
            this.btnClearQueryText.UseVisualStyleBackColor = false;
            this.btnClearQueryText.Click += new System.EventHandler(this.btnClearQueryText_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.label1, null);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.Location = new System.Drawing.Point(206, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(285, 26);
            this.label1.TabIndex = 23;
            this.label1.Text = "Query";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtbSQL
            // 
            this.txtbSQL.AcceptsReturn = true;
            this.txtbSQL.AcceptsTab = true;
            this.txtbSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbSQL, null);
            this.txtbSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSQL.Location = new System.Drawing.Point(206, 62);
            this.txtbSQL.Multiline = true;
            this.txtbSQL.Name = "txtbSQL";
            this.txtbSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtbSQL.Size = new System.Drawing.Size(376, 188);
            this.txtbSQL.TabIndex = 6;
            // 
            // txtbSearch
            // 
            this.balloonToolTip1.SetBalloonText(this.txtbSearch, null);
            this.txtbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSearch.Location = new System.Drawing.Point(8, 62);
            this.txtbSearch.Name = "txtbSearch";
            this.txtbSearch.Size = new System.Drawing.Size(168, 22);
            this.txtbSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.balloonToolTip1.SetBalloonText(this.btnSearch, null);
            this.btnSearch.Location = new System.Drawing.Point(174, 61);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(26, 24);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = ">";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tvDB
            // 
            this.tvDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.tvDB, null);
            this.tvDB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.tvDB.Location = new System.Drawing.Point(8, 91);
            this.tvDB.Name = "tvDB";
            this.tvDB.ShowLines = false;
            this.tvDB.ShowRootLines = false;
            this.tvDB.Size = new System.Drawing.Size(192, 243);
            this.tvDB.Sorted = true;
            this.tvDB.TabIndex = 3;
            this.tvDB.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDB_AfterSelect);
            // 
            // pnAddTable
            // 
            this.pnAddTable.BackColor = System.Drawing.SystemColors.Control;
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 341);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 10;
            // 
            // lbAddTable
            // 
            this.lbAddTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAddTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbAddTable, null);
            this.lbAddTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbAddTable.Image = ((System.Drawing.Image)(resources.GetObject("lbAddTable.Image")));
            this.lbAddTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddTable.Location = new System.Drawing.Point(8, 6);
            this.lbAddTable.Name = "lbAddTable";
            this.lbAddTable.Size = new System.Drawing.Size(213, 26);
            this.lbAddTable.TabIndex = 11;
            this.lbAddTable.Text = "label1";
            this.lbAddTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbTableName.Location = new System.Drawing.Point(231, 8);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(219, 22);
            this.txtbTableName.TabIndex = 0;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAddToProject.Location = new System.Drawing.Point(460, 6);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(157, 26);
            this.btAddToProject.TabIndex = 1;
            this.btAddToProject.Text = "Add to project";
            this.btAddToProject.Click += new System.EventHandler(btAddToProject_Click);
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
            this.lb_ResTitile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lb_ResTitile.Location = new System.Drawing.Point(0, 0);
            this.lb_ResTitile.Name = "lb_ResTitile";
            this.lb_ResTitile.Size = new System.Drawing.Size(624, 24);
            this.lb_ResTitile.TabIndex = 0;
            this.lb_ResTitile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelData
            // 
            this.panelData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelData.AutoScroll = true;
            this.balloonToolTip1.SetBalloonText(this.panelData, null);
            this.panelData.Controls.Add(this.dgRes);
            this.panelData.Controls.Add(this.panel3);
            this.panelData.Location = new System.Drawing.Point(206, 256);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(410, 78);
            this.panelData.TabIndex = 22;
            // 
            // dgRes
            // 
            this.dgRes.AllowUserToAddRows = false;
            this.dgRes.AllowUserToDeleteRows = false;
            this.dgRes.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgRes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgRes.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgRes, null);
            this.dgRes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgRes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgRes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgRes.ColumnHeadersHeight = 22;
            this.dgRes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRes.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRes.GridColor = System.Drawing.Color.LightGray;
            this.dgRes.Location = new System.Drawing.Point(0, 24);
            this.dgRes.Name = "dgRes";
            this.dgRes.ReadOnly = true;
            this.dgRes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRes.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgRes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRes.Size = new System.Drawing.Size(410, 54);
            this.dgRes.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.panel3, null);
            this.panel3.Controls.Add(this.lbSelTable);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(410, 24);
            this.panel3.TabIndex = 0;
            // 
            // lbSelTable
            // 
            this.balloonToolTip1.SetBalloonText(this.lbSelTable, null);
            this.lbSelTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSelTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelTable.Location = new System.Drawing.Point(0, 0);
            this.lbSelTable.Name = "lbSelTable";
            this.lbSelTable.Size = new System.Drawing.Size(410, 24);
            this.lbSelTable.TabIndex = 0;
            this.lbSelTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSelectTable
            // 
            this.lbSelectTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSelectTable, null);
            this.lbSelectTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectTable.Image = ((System.Drawing.Image)(resources.GetObject("lbSelectTable.Image")));
            this.lbSelectTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSelectTable.Location = new System.Drawing.Point(8, 30);
            this.lbSelectTable.Name = "lbSelectTable";
            this.lbSelectTable.Size = new System.Drawing.Size(192, 26);
            this.lbSelectTable.TabIndex = 0;
            this.lbSelectTable.Text = "label1";
            this.lbSelectTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // pnSelectSqlServer
            // 
            this.pnSelectSqlServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnSelectSqlServer, null);
            this.pnSelectSqlServer.Controls.Add(this.pnQueries);
            this.pnSelectSqlServer.Location = new System.Drawing.Point(8, 48);
            this.pnSelectSqlServer.Name = "pnSelectSqlServer";
            this.pnSelectSqlServer.Size = new System.Drawing.Size(624, 285);
            this.pnSelectSqlServer.TabIndex = 0;
            // 
            // pnQueries
            // 
            this.pnQueries.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.balloonToolTip1.SetBalloonText(this.pnQueries, null);
            this.pnQueries.Controls.Add(this.pnQueryList);
            this.pnQueries.Controls.Add(this.panel1);
            this.pnQueries.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnQueries.Location = new System.Drawing.Point(0, 0);
            this.pnQueries.Name = "pnQueries";
            this.pnQueries.Size = new System.Drawing.Size(624, 207);
            this.pnQueries.TabIndex = 26;
            this.pnQueries.Visible = false;
            // 
            // pnQueryList
            // 
            this.pnQueryList.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.pnQueryList, null);
            this.pnQueryList.Controls.Add(this.dgQueries);
            this.pnQueryList.Controls.Add(this.btnExecuteFromQueryList);
            this.pnQueryList.Controls.Add(this.btnMoveDown);
            this.pnQueryList.Controls.Add(this.btnMoveUp);
            this.pnQueryList.Controls.Add(this.btnRemoveQueries);
            this.pnQueryList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnQueryList.Location = new System.Drawing.Point(0, 24);
            this.pnQueryList.Name = "pnQueryList";
            this.pnQueryList.Size = new System.Drawing.Size(624, 183);
            this.pnQueryList.TabIndex = 31;
            // 
            // dgQueries
            // 
            this.dgQueries.AllowUserToAddRows = false;
            this.dgQueries.AllowUserToDeleteRows = false;
            this.dgQueries.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Lavender;
            this.dgQueries.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgQueries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgQueries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgQueries.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgQueries, null);
            this.dgQueries.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgQueries.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgQueries.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgQueries.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgQueries.ColumnHeadersHeight = 22;
            this.dgQueries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgQueries.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgQueries.GridColor = System.Drawing.Color.LightGray;
            this.dgQueries.Location = new System.Drawing.Point(9, 8);
            this.dgQueries.Name = "dgQueries";
            this.dgQueries.ReadOnly = true;
            this.dgQueries.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgQueries.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgQueries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgQueries.Size = new System.Drawing.Size(572, 168);
            this.dgQueries.TabIndex = 43;
            // 
            // btnExecuteFromQueryList
            // 
            this.btnExecuteFromQueryList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecuteFromQueryList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.balloonToolTip1.SetBalloonText(this.btnExecuteFromQueryList, null);
            this.btnExecuteFromQueryList.FlatAppearance.BorderSize = 0;
            this.btnExecuteFromQueryList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExecuteFromQueryList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExecuteFromQueryList.Location = new System.Drawing.Point(590, 149);
            this.btnExecuteFromQueryList.Name = "btnExecuteFromQueryList";
            this.btnExecuteFromQueryList.Size = new System.Drawing.Size(26, 26);
            this.btnExecuteFromQueryList.TabIndex = 42;
            this.btnExecuteFromQueryList.Text = "˃";
            this.btnExecuteFromQueryList.UseVisualStyleBackColor = true;
            this.btnExecuteFromQueryList.Click += new System.EventHandler(btnExecuteFromQueryList_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnMoveDown, null);
            this.btnMoveDown.FlatAppearance.BorderSize = 0;
            this.btnMoveDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.Location = new System.Drawing.Point(590, 102);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(26, 26);
            this.btnMoveDown.TabIndex = 41;
            this.btnMoveDown.Text = "˅";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnMoveUp, null);
            this.btnMoveUp.FlatAppearance.BorderSize = 0;
            this.btnMoveUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnMoveUp.Location = new System.Drawing.Point(590, 55);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(26, 26);
            this.btnMoveUp.TabIndex = 40;
            this.btnMoveUp.Text = "˄";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(btnMoveUp_Click);
            // 
            // btnRemoveQueries
            // 
            this.btnRemoveQueries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnRemoveQueries, null);
            this.btnRemoveQueries.FlatAppearance.BorderSize = 0;
            this.btnRemoveQueries.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRemoveQueries.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRemoveQueries.Location = new System.Drawing.Point(590, 8);
            this.btnRemoveQueries.Name = "btnRemoveQueries";
            this.btnRemoveQueries.Size = new System.Drawing.Size(26, 26);
            this.btnRemoveQueries.TabIndex = 39;
            this.btnRemoveQueries.Text = "X";
            this.btnRemoveQueries.UseVisualStyleBackColor = true;
            this.btnRemoveQueries.Click += new System.EventHandler(btnRemoveQueries_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.panel1, null);
            this.panel1.Controls.Add(this.lblQueries);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 26);
            this.panel1.TabIndex = 22;
            // 
            // lblQueries
            // 
            this.balloonToolTip1.SetBalloonText(this.lblQueries, null);
            this.lblQueries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQueries.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblQueries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblQueries.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQueries.Location = new System.Drawing.Point(0, 0);
            this.lblQueries.Name = "lblQueries";
            this.lblQueries.Size = new System.Drawing.Size(624, 26);
            this.lblQueries.TabIndex = 0;
            this.lblQueries.Text = "lblQueries";
            this.lblQueries.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uc_SQL
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectSqlServer);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_SQL";
            this.Size = new System.Drawing.Size(640, 640);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnDataLoaded.ResumeLayout(false);
            this.pnDataLoaded.PerformLayout();
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.pn_res.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).EndInit();
            this.panel3.ResumeLayout(false);
            this.pnTitle.ResumeLayout(false);
            this.pnSelectSqlServer.ResumeLayout(false);
            this.pnQueries.ResumeLayout(false);
            this.pnQueryList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgQueries)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Docks a new selector control over pnSelectSqlServer; pnDataLoaded_VisibleChanged removes
        /// it again by its Name key once a database is chosen.
        /// </summary>
        private void LoadSQLSelectorControl()
        {   
            ucSelectSQLServerDB = new uc_selectSqlServerDB();

            this.pnSelectSqlServer.Controls.Add(ucSelectSQLServerDB);
            this.pnSelectSqlServer.Controls[ucSelectSQLServerDB.Name].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Fills every caption and balloon tip from the Form1.dm text lookup; the result title
        /// shows the server and database taken from the project connection string.
        /// </summary>
        private void InitLabels()
        {
            this.lbTitle.Text = Form1.dm("ImportFromSQL");
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, Form1.dm("lbAddTableHelp"));

            this.lbSelectTable.Text = Form1.dm("selectTable");

            this.balloonToolTip1.SetBalloonText(this.txtbSearch, Form1.dm("serachInTables"));
            this.balloonToolTip1.SetBalloonText(this.txtbSQL, Form1.dm("writeyourOwnQuery"));

            lb_ResTitile.Text = Form1.dm("currentDB") + ": " + Form1.GetServerDBName(Form1.CurrentProject.sourceDBConnString);

            this.btAddToProject.Text = Form1.dm("add2project");
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, Form1.dm("add2projectHelp"));

            this.lbAddTable.Text = Form1.dm("lbAddTable");
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, Form1.dm("lbAddTableHelp"));

            this.lblQueries.Text = Form1.dm("lbQueryList");

            this.btnSQLChangeDB.Text = Form1.dm("SQLChangeDB");
        }

        /// <summary>
        /// Called with the chosen connection string and catalog. When the connection differs from
        /// the project's, the project's source database is changed first and the title is
        /// refreshed. It then keeps the connection and catalog for later queries, builds the
        /// project file path as path + name + "." + extension, and re-adds pnQueries if
        /// btnSQLChangeDB removed it. Setting pnDataLoaded visible starts the loading only when it
        /// was hidden, because VisibleChanged does not fire if it is already visible. Returns the
        /// stored connection string.
        /// </summary>
        public override object Step1Completed (object input, string catalog)
        {
            if ((input as string) != Form1.CurrentProject.sourceDBConnString)
            {
                // changed source database
                // update project
                Form1.CurrentProject.ChangeProjectSourceDatabase(input as string);

                Form1.CurrentProject.sourceDBConnString = input as string;

                lb_ResTitile.Text = Form1.dm("currentDB") + ":" + Form1.GetServerDBName(Form1.CurrentProject.sourceDBConnString);

            }
            this._connectionString = input as string;
            this._catalogue = catalog;

            this.prjFilename = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;

            // if queries not added yet then add them, because we need datagrid viable for user interaction 
            if (!this.pnSelectSqlServer.Controls.ContainsKey(this.pnQueries.Name))
            {
                this.pnSelectSqlServer.Controls.Add(this.pnQueries);
            }

            this.pnDataLoaded.Visible = true;

            return this._connectionString;
        }

        /// <summary>
        /// Rebuilds the tree from the tables that clDatabase reports for the MSSQL connection and
        /// catalog. Each dictionary value is cast to clTable and shown by VCTableName with image 0.
        /// tvDB is Sorted, so the nodes appear in alphabetical order rather than in enumeration
        /// order.
        /// </summary>
        public void LoadDatabase()
        {
            this.tvDB.Nodes.Clear();
            this.Refresh();
            this.tvDB.ImageList = this.ILFields;
            this.tvDB.ImageIndex = 0;

            IDictionaryEnumerator dicEnum = new clDatabase(this._connectionString, cboEnums.DATABASE_TYPE.MSSQL, _catalogue).pTables.GetEnumerator();

            while (dicEnum.MoveNext())
            {
                System.Windows.Forms.TreeNode newNode = new System.Windows.Forms.TreeNode();
                newNode.Text = ((clTable)dicEnum.Value).VCTableName;
                newNode.ImageIndex = 0;
                this.tvDB.Nodes.Add(newNode);
            }

            this.Refresh();
        }

        #region pleasewait methods

        private PleaseWaitForm plswaitFrm;
        private System.Threading.Thread waitWndThread;

        /// <summary>
        /// Runs on its own thread so the modal wait form can show while the UI thread is blocked
        /// loading data.
        /// </summary>
        private void PleaseWaitFormThreadProc()
        {
            plswaitFrm.ShowDialog();
        }

        private delegate void myDelegate();

        /// <summary>
        /// Called through Invoke by the handlers that started the wait thread, once their load has
        /// finished.
        /// </summary>
        private void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Both fields are set in Step1Completed and read by LoadDatabase, the table preview, the
        /// custom query run and btAddToProject_Click.
        /// </summary>
        public string _connectionString;
        public string _catalogue;

        /// <summary>
        /// Hooked in pnDataLoaded_VisibleChanged after the saved queries are loaded. For the
        /// destination column, line breaks become spaces and the ends are trimmed, so
        /// "New\r\nTable" becomes "New  Table". For any column, a null or blank value is replaced
        /// by the cell's current value, so blanking a cell leaves it unchanged.
        /// </summary>
        private void dtQueries_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // clean all newlines from destination column
            if (e.ProposedValue != null && e.ProposedValue.ToString().Trim().Length > 0)
            {
                if (e.Column.ColumnName == this.colDestTblColName)
                {
                    e.ProposedValue = e.ProposedValue.ToString().Replace('\r', ' ').Replace('\n', ' ').Trim();
                }
            }
            else
                e.ProposedValue = (e.Row[e.Column]).ToString();
        }

        /// <summary>
        /// Makes the cell editor multi-line and lets it accept Enter, so multi-line SQL can be
        /// edited inside a grid cell.
        /// </summary>
        private void dgQueries_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            System.Windows.Forms.DataGridViewTextBoxEditingControl tb = (System.Windows.Forms.DataGridViewTextBoxEditingControl)e.Control;

            if (tb != null)
            {
                tb.Multiline = true;
                tb.AcceptsReturn = true;
            }
        }

        /// <summary>
        /// Only edits (Action Change) are saved here. The row's index in dtQueries is taken as its
        /// index in the project query list, and the updated query replaces the entry at that index
        /// before the project file is rewritten.
        /// </summary>
        private void dtQueries_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change && Form1.CurrentProject.queries.Count > 0)
            {
                c_query q;
                int index = this.dtQueries.Rows.IndexOf(e.Row);
                q = (c_query)Form1.CurrentProject.queries[index];

                q.DestinationTable = e.Row[this.colDestTblColName].ToString();
                q.ConnectionString = e.Row[this.colConnColName].ToString();
                q.SQLText = e.Row[this.colQueryColName].ToString();

                Form1.CurrentProject.queries.RemoveAt(index);
                Form1.CurrentProject.queries.Insert(index, q);

                Form1.CurrentProject.CreateProjectXmlFile(this.prjFilename);
            }
        }

        /// <summary>
        /// Drops the project query at the row's index and rewrites the file. This fires for grid
        /// removals and also inside the move handlers, which then insert the query at its new
        /// index.
        /// </summary>
        private void dtQueries_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            int index = this.dtQueries.Rows.IndexOf(e.Row);

            Form1.CurrentProject.queries.RemoveAt(index);

            Form1.CurrentProject.CreateProjectXmlFile(this.prjFilename);
        }

        /// <summary>
        /// Runs only when the panel becomes visible. It removes the selector, unbinds the grid
        /// while rows are added, copies the project's saved queries into dtQueries, rebinds the
        /// grid, and then loads the table tree behind a wait form.
        /// </summary>
        private void pnDataLoaded_VisibleChanged(object sender, EventArgs e)
        {
            DataRow qRow = null;

            if (this.pnDataLoaded.Visible)
            {
                // remove SQL selector usercontrol
                if (this.ucSelectSQLServerDB != null)
                {
                    this.pnSelectSqlServer.Controls.RemoveByKey(this.ucSelectSQLServerDB.Name);
                }

                // Unbinding first means the grid does not refresh for each row added below.
                this.dgQueries.DataSource = null;

                /// Replace \n string with \r\n because textboxes show multiline strings correctly only with crlf end of lines
                if (Form1.CurrentProject.tables != null)
                {
                    foreach (c_projectTable pt in Form1.CurrentProject.tables)
                    {
                        // Text is converted only when it has no "\r\n" at all: "a\nb" becomes
                        // "a\r\nb", while text that already has one CRLF is left as it is.
                        if (pt.SQLText != null && pt.SQLText.IndexOf("\r\n") < 0)
                        {
                            pt.SQLText = pt.SQLText.Replace("\n", "\r\n");
                        }
                    }
                }

                // shown again after another database is chosen: the list is filled anew
                this.dtQueries.Rows.Clear();
                if (Form1.CurrentProject.queries != null)
                {
                    foreach (c_query q in Form1.CurrentProject.queries)
                    {
                        qRow = this.dtQueries.NewRow();
                        qRow[colDestTblColName] = q.DestinationTable;
                        if (q.SQLText.IndexOf("\r\n") < 0)
                        {
                            // let's replace the "\n" with "\r\n"
                            q.SQLText = q.SQLText.Replace("\n", "\r\n");
                        }
                        qRow[this.colQueryColName] = q.SQLText;
                        qRow[this.colConnColName] = q.ConnectionString;
                        // Adding raises RowChanged with Action Add, so this load does not rewrite
                        // the project file.
                        this.dtQueries.Rows.Add(qRow);
                    }
                }

                this.dgQueries.DataSource = this.ds;
                this.dgQueries.DataMember = this.dtQueries.TableName;

                // Hooked only after the rows are loaded, so the blank-value and newline rules
                // apply to user edits and not to this load.
                this.dtQueries.ColumnChanging += new DataColumnChangeEventHandler(dtQueries_ColumnChanging);

                this.pnQueries.Visible = true;

                plswaitFrm = new PleaseWaitForm();

                waitWndThread = new System.Threading.Thread(new System.Threading.ThreadStart(PleaseWaitFormThreadProc));

                waitWndThread.Start();

                // The short sleep and DoEvents give the wait thread a moment to show its form and
                // let this control repaint before LoadDatabase blocks the UI thread.
                System.Threading.Thread.Sleep(50);
                this.Refresh();
                Application.DoEvents();

                LoadDatabase();

                if (plswaitFrm.InvokeRequired)
                {
                    myDelegate d = ClosePleaseWaitForm;
                    // through the wait form: reopened with the project's source, this runs from the
                    // constructor, before this control has a window to invoke on
                    plswaitFrm.Invoke(d);
                }
            }
        }

        /// <summary>
        /// add the current query to the project's query list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddToProject_Click(object sender, EventArgs e)
        {
            try
            {

                int db_start;
                String conn;
                // username and passwd should not be saved in project file
                db_start = _connectionString.IndexOf("User Id");
                if (db_start > -1)
                {
                    conn = _connectionString.Substring(0, db_start);
                }
                else
                {
                    db_start = _connectionString.IndexOf("Password");
                    if (db_start > -1)
                    {
                        conn = _connectionString.Substring(0, db_start);
                    }
                    else
                    {
                        conn = _connectionString;
                    }
                }

                // When the sender is btnExecuteFromQueryList, UpdateDataset gets the untrimmed
                // table name and false as its last argument, and no row is added.
                if (sender == this.btnExecuteFromQueryList)
                {
                    this.UpdateDataset(this.txtbTableName.Text, conn, "ImportFromSQL", this.txtbSQL.Text, false);
                }
                else
                {
                    // if the dataset was updated then add row to dataset
                    if (this.UpdateDataset(this.txtbTableName.Text.Trim(), conn, "ImportFromSQL", txtbSQL.Text, true))
                    {
                        // check if the same query already exists
                        if (this.dtQueries.Select(String.Format("[{0}] = '{1}' and [{2}] = '{3}' and [{4}] = '{5}'", new object[] { this.colConnColName, conn.Replace("'", "''"), this.colQueryColName, txtbSQL.Text.Replace("'", "''"), this.colDestTblColName, this.txtbTableName.Text.Replace("'", "''") })).Length == 0)
                        {
                            DataRow row = this.dtQueries.NewRow();
                            row[colDestTblColName] = this.txtbTableName.Text;
                            row[colQueryColName] = this.txtbSQL.Text;
                            row[this.colConnColName] = conn;
                            this.dtQueries.Rows.Add(row);
                        }
                    }
                }
            }
            catch { }
        }

        private void tvDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                OleDbConnection con = null;
                // A "]" in the table name is doubled inside the brackets, so a table named "a]b"
                // is queried as "[a]]b]".
                string sqlString = string.Format("SELECT * FROM [{0}]", new string[] { e.Node.Text.Replace("]", "]]") });

                WorkingDataset = GenericFunctions.LoadQueryResultsInDataset(sqlString, this._connectionString, e.Node.Text, ref con);

                dgRes.DataSource = WorkingDataset.Tables[0];

                this.panelData.Visible = true;
                this.lbSelTable.Text = e.Node.Text;
                // Copying the generated SELECT into the query box lets the user edit it or add it
                // to the project.
                this.txtbSQL.Text = sqlString;
            }
            catch (Exception ex)
            {
                WorkingDataset = null;
                MessageBox.Show(Form1.dm("cannotExecuteSelectQuery") + "\r\n" + ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSelectSQL_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank query text does nothing, and no wait form is started for it.
                if (this.txtbSQL.Text.Trim().Length > 0)
                {
                    OleDbConnection con = null;
                    string sqlString = this.txtbSQL.Text;

                    plswaitFrm = new PleaseWaitForm();

                    waitWndThread = new System.Threading.Thread(new System.Threading.ThreadStart(PleaseWaitFormThreadProc));

                    waitWndThread.Start();

                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();

                    // Results are loaded under the table name "customTable" while the wait form is
                    // shown on its own thread.
                    try
                    {
                        WorkingDataset = GenericFunctions.LoadQueryResultsInDataset(sqlString, this._connectionString, "customTable", ref con);
                    }
                    finally
                    {
                        if (plswaitFrm.InvokeRequired)
                        {
                            myDelegate d = ClosePleaseWaitForm;
                            this.Invoke(d);
                        }
                    }

                    this.dgRes.DataSource = null;
                    // Rebinds until the grid shows as many rows as the result table. dgRes does
                    // not allow added rows, so there is no extra new row. With zero result rows
                    // the loop never runs, so the grid stays unbound.
                    while (this.dgRes .RowCount < WorkingDataset.Tables[0].Rows.Count)
                        this.dgRes.DataSource = WorkingDataset.Tables[0];

                    this.panelData.Visible = true;
                    this.lbSelTable.Text = Form1.dm("customQuery");
                }
            }
            catch (Exception ex)
            {
                WorkingDataset = null;
                MessageBox.Show(Form1.dm("cannotExecuteSelectQuery") + "\r\n" + ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selects the first node, in sorted order, whose text contains the search text, ignoring
        /// case. An empty search matches the first node. Selecting a node fires tvDB_AfterSelect,
        /// which previews that table.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.TreeNode tn in this.tvDB.Nodes)
            {
                if (tn.Text.ToLower().IndexOf(this.txtbSearch.Text.ToLower()) > -1)
                {
                    this.tvDB.SelectedNode = tn;
                    this.lbSelTable.Text = tn.Text;
                    this.tvDB.Focus();
                    break;
                }
            }
        }

        private void btnExecuteFromQueryList_Click(object sender, EventArgs e)
        {
            if (this.dgQueries.SelectedRows != null && this.dgQueries.SelectedRows.Count > 0)
            {
                // Each selected query is copied into the text boxes and run in turn from the last
                // selected row back to the first. Each run replaces the previous result, so the
                // grid ends up showing the query at SelectedRows index 0.
                for (int i = this.dgQueries.SelectedRows.Count - 1; i >= 0; i--)
                {
                    this.txtbTableName.Text = this.dgQueries.SelectedRows[i].Cells[this.colDestTblColName].Value.ToString();
                    this.txtbSQL.Text = this.dgQueries.SelectedRows[i].Cells[this.colQueryColName].Value.ToString();
                    this.btnSelectSQL_Click(this.btnSelectSQL, null);
                }
            }
        }

        /// <summary>
        /// Moves each selected row up by one, in ascending index order; a row already at index 0
        /// stays where it is. The data row is copied, removed and reinserted. The removal raises
        /// RowDeleting, which drops the project query at idx, and a c_query rebuilt from the copy
        /// is then inserted at idx - 1, so both lists keep the same order. For example, selecting
        /// rows 2 and 3 moves them to 1 and 2 and leaves those two rows selected. The project file
        /// is written once more at the end.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (this.dgQueries.SelectedRows != null && this.dgQueries.SelectedRows.Count > 0)
            {
                DataRow row;
                int idx;
                int[] select = new int[this.dgQueries.SelectedRows.Count];
                int[] newSelected = new int[this.dgQueries.Rows.Count];
                for (int i = 0; i < this.dgQueries.SelectedRows.Count; i++)
                {
                    select[i] = this.dgQueries.Rows.IndexOf(this.dgQueries.SelectedRows[i]);
                }

                Array.Sort<int>(select);

                for (int i = 0; i < select.Length; i++)
                {
                    idx = select[i];
                    if (idx > 0)
                    {
                        row = this.dtQueries.NewRow();
                        row.ItemArray = this.dtQueries.Rows[idx].ItemArray;
                        this.dtQueries.Rows.RemoveAt(idx);
                        this.dtQueries.Rows.InsertAt(row, idx - 1);
                        /// select the moved items
                        newSelected[idx - 1] = 1;

                        c_query q = new c_query();

                        q.DestinationTable = row[this.colDestTblColName].ToString();
                        q.ConnectionString = row[this.colConnColName].ToString();
                        q.SQLText = row[this.colQueryColName].ToString();

                        Form1.CurrentProject.queries.Insert(idx - 1, q);

                    }
                }

                // Reinserting rows changes the grid selection, so the moved rows are selected
                // again from the recorded target indexes.
                for (int i = 0; i < newSelected.Length; i++)
                {
                    if (newSelected[i] == 1)
                    {
                        this.dgQueries.Rows[i].Selected = true;
                    }
                    else
                        this.dgQueries.Rows[i].Selected = false;
                }

                Form1.CurrentProject.CreateProjectXmlFile(this.prjFilename);
            }
        }

        /// <summary>
        /// Mirrors btnMoveUp_Click in the other direction, in descending index order; the last row
        /// stays where it is. The removal raises RowDeleting, which drops the project query, and the
        /// rebuilt query is inserted at idx + 1. For example, with four rows, selected rows 1 and 2
        /// move to indexes 2 and 3 and stay selected.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (this.dgQueries.SelectedRows != null && this.dgQueries.SelectedRows.Count > 0)
            {
                DataRow row;
                int idx;
                int[] select = new int[this.dgQueries.SelectedRows.Count];
                int[] newSelected = new int[this.dgQueries.Rows.Count];
                for (int i = 0; i < this.dgQueries.SelectedRows.Count; i++)
                {
                    select[i] = this.dgQueries.Rows.IndexOf(this.dgQueries.SelectedRows[i]);
                }

                Array.Sort<int>(select);

                // from the last selected row back, so a moved row is not met again
                for (int i = select.Length - 1; i >= 0; i--)
                {
                    idx = select[i];
                    if (idx < this.dgQueries.Rows.Count - 1)
                    {
                        row = this.dtQueries.NewRow();
                        row.ItemArray = this.dtQueries.Rows[idx].ItemArray;
                        this.dtQueries.Rows.RemoveAt(idx);
                        this.dtQueries.Rows.InsertAt(row, idx + 1);
                        /// select the moved items
                        newSelected[idx + 1] = 1;

                        c_query q = new c_query();

                        q.DestinationTable = row[this.colDestTblColName].ToString();
                        q.ConnectionString = row[this.colConnColName].ToString();
                        q.SQLText = row[this.colQueryColName].ToString();

                        Form1.CurrentProject.queries.Insert(idx + 1, q);

                    }
                }

                for (int i = 0; i < newSelected.Length; i++)
                {
                    if (newSelected[i] == 1)
                    {
                        this.dgQueries.Rows[i].Selected = true;
                    }
                    else
                        this.dgQueries.Rows[i].Selected = false;
                }

                Form1.CurrentProject.CreateProjectXmlFile(this.prjFilename);
            }
        }

        /// <summary>
        /// Asks for confirmation before removing the selected grid rows. Removing a bound grid row
        /// deletes its data row, and RowDeleting then updates the project list and rewrites the
        /// file.
        /// </summary>
        private void btnRemoveQueries_Click(object sender, EventArgs e)
        {
            if (this.dgQueries.SelectedRows != null && this.dgQueries.SelectedRows.Count > 0 && DialogResult.Yes == MessageBox.Show(Form1.dm("MultipleQueriesDeletionConfirmation"), Form1.dm("QueryDeletionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                SortedList idToRemove = new SortedList(this.dgQueries.SelectedRows.Count);

                // collect row indexes to sorted list

                for (int i = 0; i < this.dgQueries.SelectedRows.Count; i++)
                {
                    idToRemove.Add(this.dgQueries.Rows.IndexOf(this.dgQueries.SelectedRows[i]), null);
                }

                // delete selected rows from the end of sorted list 
                // to preserve deletion order
                for (int i = idToRemove.Count - 1; i >= 0; i--)
                {
                    this.dgQueries.Rows.RemoveAt((int)idToRemove.GetKey(i));
                }
            }
        }

        /// <summary>
        /// Asks before clearing the query text, and then drops the current results as well.
        /// </summary>
        private void btnClearQueryText_Click(object sender, EventArgs e)
        {
            if (this.txtbSQL.Text.Trim().Length > 0 && DialogResult.Yes == MessageBox.Show(Form1.dm("SingleQueryDeletionConfirmation"), Form1.dm("QueryDeletionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                this.txtbSQL.Text = String.Empty;
                this.WorkingDataset = null;
                this.dgRes.DataSource = null;
            }
        }

        /// <summary>
        /// Hiding the data panel does not reload anything, because VisibleChanged acts only on
        /// show. The selector takes over until Step1Completed re-adds pnQueries and shows the data
        /// panel again.
        /// </summary>
        private void btnSQLChangeDB_Click(object sender, EventArgs e)
        {

            this.pnSelectSqlServer.Controls.RemoveByKey(this.pnQueries.Name);

            this.pnDataLoaded.Visible = false;

            this.LoadSQLSelectorControl();
        }


        #endregion

    }
}
