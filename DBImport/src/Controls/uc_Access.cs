/*
 * Lets the user pick a .mdb file, confirm it opens over OleDb, list its tables in a tree and show
 * a table, or a typed SELECT, in a read-only grid. The grid's data can then be added to the
 * project under a name the user types. The submit button validates the file and builds
 * _connectionString from Vars.db_str1 plus the path. While LoadDatabase fills the tree, a wait
 * dialog runs on a second thread. Tree selection, search and the SQL button all work on that
 * connection string and replace the inherited WorkingDataset. Step1Completed is another way to set
 * the connection string and catalogue from outside.
 */
using DBImport.Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DBImport.Data.VB;
using DBImport.Classes;

namespace DBImport.Controls
{
    /// <summary>
    /// WorkingDataset, balloonToolTip1 and UpdateDataset are used here but declared in uc_Base.
    /// </summary>
    public class uc_Access : uc_Base
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnTitle;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.Panel pn_res;
        private System.Windows.Forms.Label lb_ResTitile;
        private System.Windows.Forms.Button btAddToProject;
        private System.Windows.Forms.Panel pnAddTable;
        private System.Windows.Forms.TextBox txtbTableName;
        private System.Windows.Forms.ImageList ILFields;
        private System.Windows.Forms.TreeView tvDB;
        private System.Windows.Forms.Label lbAddTable;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.Label lbSelectTable;
        private TextBox txtbSQL;
        private System.Windows.Forms.Button btnSelectSQL;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lbSelTable;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnSelectFile;
        private System.Windows.Forms.Panel paneldm1;
        private System.Windows.Forms.Label lbSelectFileTitle;
        private System.Windows.Forms.TextBox txtbSelectedFile;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Label lbSelectFile;
        private System.Windows.Forms.Button btnSubmitAccessFile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DataGridView dgRes;
        private TextBox txtbSearch;
        /// <summary>
        /// A new instance is made for each successful submit; ShowDialog runs it on waitWndThread.
        /// </summary>
        private PleaseWaitForm plswaitFrm;
        private System.Threading.Thread waitWndThread;

        /// <summary>
        /// Empty until a submit or Step1Completed sets it; LoadDatabase, tree selection and the SQL
        /// button all read it.
        /// </summary>
        public string _connectionString;
        public string _catalogue;

        public uc_Access()
        {
            InitializeComponent();
            InitLabels();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Access));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.txtbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSelectSQL = new System.Windows.Forms.Button();
            this.txtbSQL = new System.Windows.Forms.TextBox();
            this.lbSelectTable = new System.Windows.Forms.Label();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ILFields = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnSelectFile = new System.Windows.Forms.Panel();
            this.btnSubmitAccessFile = new System.Windows.Forms.Button();
            this.paneldm1 = new System.Windows.Forms.Panel();
            this.lbSelectFileTitle = new System.Windows.Forms.Label();
            this.txtbSelectedFile = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lbSelectFile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnDataLoaded.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnSelectFile.SuspendLayout();
            this.paneldm1.SuspendLayout();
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
            // pnTitle
            // 
            this.balloonToolTip1.SetBalloonText(this.pnTitle, null);
            this.pnTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTitle.BackgroundImage")));
            this.pnTitle.Controls.Add(this.lbTitle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(640, 40);
            this.pnTitle.TabIndex = 2;
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDataLoaded.AutoScroll = true;
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.txtbSearch);
            this.pnDataLoaded.Controls.Add(this.btnSearch);
            this.pnDataLoaded.Controls.Add(this.btnSelectSQL);
            this.pnDataLoaded.Controls.Add(this.txtbSQL);
            this.pnDataLoaded.Controls.Add(this.lbSelectTable);
            this.pnDataLoaded.Controls.Add(this.tvDB);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Controls.Add(this.panelData);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 136);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 500);
            this.pnDataLoaded.TabIndex = 4;
            this.pnDataLoaded.Visible = false;
            // 
            // txtbSearch
            // 
            this.balloonToolTip1.SetBalloonText(this.txtbSearch, null);
            this.txtbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSearch.Location = new System.Drawing.Point(8, 47);
            this.txtbSearch.Name = "txtbSearch";
            this.txtbSearch.Size = new System.Drawing.Size(166, 22);
            this.txtbSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.balloonToolTip1.SetBalloonText(this.btnSearch, null);
            this.btnSearch.Location = new System.Drawing.Point(172, 46);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(28, 24);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = ">";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSelectSQL
            // 
            this.btnSelectSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSelectSQL, null);
            this.btnSelectSQL.Location = new System.Drawing.Point(585, 25);
            this.btnSelectSQL.Name = "btnSelectSQL";
            this.btnSelectSQL.Size = new System.Drawing.Size(33, 45);
            this.btnSelectSQL.TabIndex = 5;
            this.btnSelectSQL.Text = ">";
            this.btnSelectSQL.Click += new System.EventHandler(this.btnSelectSQL_Click);
            // 
            // txtbSQL
            // 
            this.txtbSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbSQL, null);
            this.txtbSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSQL.Location = new System.Drawing.Point(208, 26);
            this.txtbSQL.Multiline = true;
            this.txtbSQL.Name = "txtbSQL";
            this.txtbSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtbSQL.Size = new System.Drawing.Size(378, 43);
            this.txtbSQL.TabIndex = 4;
            // 
            // lbSelectTable
            // 
            this.lbSelectTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSelectTable, null);
            this.lbSelectTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectTable.Image = ((System.Drawing.Image)(resources.GetObject("lbSelectTable.Image")));
            this.lbSelectTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSelectTable.Location = new System.Drawing.Point(8, 28);
            this.lbSelectTable.Name = "lbSelectTable";
            this.lbSelectTable.Size = new System.Drawing.Size(192, 16);
            this.lbSelectTable.TabIndex = 0;
            this.lbSelectTable.Text = "label1";
            this.lbSelectTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvDB
            // 
            this.tvDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.balloonToolTip1.SetBalloonText(this.tvDB, null);
            this.tvDB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.tvDB.Location = new System.Drawing.Point(8, 72);
            this.tvDB.Name = "tvDB";
            this.tvDB.ShowLines = false;
            this.tvDB.ShowRootLines = false;
            this.tvDB.Size = new System.Drawing.Size(192, 386);
            this.tvDB.Sorted = true;
            this.tvDB.TabIndex = 3;
            this.tvDB.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDB_AfterSelect);
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 464);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 10;
            // 
            // lbAddTable
            // 
            this.lbAddTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            )));
            this.lbAddTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbAddTable, null);
            this.lbAddTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbAddTable.Image = ((System.Drawing.Image)(resources.GetObject("lbAddTable.Image")));
            this.lbAddTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddTable.Location = new System.Drawing.Point(8, 7);
            this.lbAddTable.Name = "lbAddTable";
            this.lbAddTable.Size = new System.Drawing.Size(192, 22);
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
            this.txtbTableName.Location = new System.Drawing.Point(208, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(236, 22);
            this.txtbTableName.TabIndex = 1;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btAddToProject.Location = new System.Drawing.Point(450, 5);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(168, 26);
            this.btAddToProject.TabIndex = 2;
            this.btAddToProject.Text = "Add to project";
            this.btAddToProject.Click += new System.EventHandler(this.btAddToProject_Click);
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
            this.lb_ResTitile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.panelData.Location = new System.Drawing.Point(208, 72);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(410, 388);
            this.panelData.TabIndex = 22;
            this.panelData.Visible = false;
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
            this.dgRes.Size = new System.Drawing.Size(410, 364);
            this.dgRes.TabIndex = 2;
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
            this.lbSelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSelTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelTable.Location = new System.Drawing.Point(0, 0);
            this.lbSelTable.Name = "lbSelTable";
            this.lbSelTable.Size = new System.Drawing.Size(410, 24);
            this.lbSelTable.TabIndex = 0;
            this.lbSelTable.Text = "label1";
            this.lbSelTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // ILFields
            // 
            this.ILFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILFields.ImageStream")));
            this.ILFields.TransparentColor = System.Drawing.Color.Transparent;
            this.ILFields.Images.SetKeyName(0, "");
            this.ILFields.Images.SetKeyName(1, "");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "dfgdfg";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // pnSelectFile
            // 
            this.pnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnSelectFile, null);
            this.pnSelectFile.Controls.Add(this.btnSubmitAccessFile);
            this.pnSelectFile.Controls.Add(this.paneldm1);
            this.pnSelectFile.Controls.Add(this.txtbSelectedFile);
            this.pnSelectFile.Controls.Add(this.btnSelectFile);
            this.pnSelectFile.Controls.Add(this.lbSelectFile);
            this.pnSelectFile.Location = new System.Drawing.Point(8, 48);
            this.pnSelectFile.Name = "pnSelectFile";
            this.pnSelectFile.Size = new System.Drawing.Size(624, 80);
            this.pnSelectFile.TabIndex = 5;
            // 
            // btnSubmitAccessFile
            // 
            this.btnSubmitAccessFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSubmitAccessFile, null);
            this.btnSubmitAccessFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSubmitAccessFile.Location = new System.Drawing.Point(530, 49);
            this.btnSubmitAccessFile.Name = "btnSubmitAccessFile";
            this.btnSubmitAccessFile.Size = new System.Drawing.Size(88, 24);
            this.btnSubmitAccessFile.TabIndex = 1;
            this.btnSubmitAccessFile.Text = "Go";
            this.btnSubmitAccessFile.Click += new System.EventHandler(this.btnSubmitAccessFile_Click);
            // 
            // paneldm1
            // 
            this.balloonToolTip1.SetBalloonText(this.paneldm1, null);
            this.paneldm1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paneldm1.BackgroundImage")));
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
            this.lbSelectFileTitle.TabIndex = 3;
            this.lbSelectFileTitle.Text = "Title";
            this.lbSelectFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtbSelectedFile
            // 
            this.txtbSelectedFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbSelectedFile, null);
            this.txtbSelectedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSelectedFile.Location = new System.Drawing.Point(8, 50);
            this.txtbSelectedFile.Name = "txtbSelectedFile";
            this.txtbSelectedFile.Size = new System.Drawing.Size(490, 22);
            this.txtbSelectedFile.TabIndex = 0;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSelectFile, null);
            this.btnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSelectFile.Location = new System.Drawing.Point(496, 49);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(28, 24);
            this.btnSelectFile.TabIndex = 1;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lbSelectFile
            // 
            this.lbSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lbSelectFile, null);
            this.lbSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectFile.Location = new System.Drawing.Point(8, 32);
            this.lbSelectFile.Name = "lbSelectFile";
            this.lbSelectFile.Size = new System.Drawing.Size(513, 16);
            this.lbSelectFile.TabIndex = 2;
            this.lbSelectFile.Text = "label1";
            // 
            // uc_Access
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnSelectFile);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_Access";
            this.Size = new System.Drawing.Size(640, 640);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnDataLoaded.ResumeLayout(false);
            this.pnDataLoaded.PerformLayout();
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.pn_res.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnSelectFile.ResumeLayout(false);
            this.pnSelectFile.PerformLayout();
            this.paneldm1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        private void InitLabels()
        {
            // Every visible text and balloon tip comes from Form1.dm lookups, replacing the
            // designer placeholders such as "label1".
            lbTitle.Text = Form1.dm("ImportFromAccess");
            lbSelectFileTitle.Text = Form1.dm("selectAccessFile");
            lbSelectFile.Text = Form1.dm("selectFile");
            balloonToolTip1.SetBalloonText(txtbSelectedFile, Form1.dm("selectAccessFileHelp"));
            balloonToolTip1.SetBalloonText(btnSelectFile, Form1.dm("selectAccessFileHelp"));
            balloonToolTip1.SetBalloonText(txtbTableName, Form1.dm("lbAddTableHelp"));
            lbSelectTable.Text = Form1.dm("selectTable");
            balloonToolTip1.SetBalloonText(txtbSearch, Form1.dm("serachInTables"));
            balloonToolTip1.SetBalloonText(txtbSQL, Form1.dm("writeyourOwnQuery"));
            lb_ResTitile.Text = Form1.dm("insertDataFromAccessDB");
            btAddToProject.Text = Form1.dm("add2project");
            balloonToolTip1.SetBalloonText(btAddToProject, Form1.dm("add2projectHelp"));
            lbAddTable.Text = Form1.dm("lbAddTable");
            balloonToolTip1.SetBalloonText(txtbTableName, Form1.dm("lbAddTableHelp"));
            btnSubmitAccessFile.Text = Form1.dm("submit");
            balloonToolTip1.SetBalloonText(btnSubmitAccessFile, Form1.dm("LoadAccessFileHelp"));
        }

        /// <summary>
        /// Both checks always run, so a missing file also logs a failed connection test. Only the
        /// missing-file case shows a message box. The existence check reads the text box, while the
        /// connection test uses the argument.
        /// </summary>
        private bool ValidateAccessInput(string accessFile)
        {
            bool result = true;
            if (!cS_Data.FileExists(txtbSelectedFile.Text))
            {
                result = false;
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Error, Form1.dm("fileDoesNotExist"));
                System.Windows.Forms.MessageBox.Show(Form1.dm("fileDoesNotExist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (!TestAccessConnection(accessFile))
            {
                result = false;
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Error, Form1.dm("accessFileNotValid"));
            }
            return result;
        }

        /// <summary>
        /// Opening and closing a connection is the whole test. Any exception turns into false, and
        /// its message is appended to the logged error. The path is appended to Vars.db_str1 as is,
        /// with no quoting.
        /// </summary>
        private bool TestAccessConnection(string accessFile)
        {
            bool ok = true;
            string connectionString = Vars.db_str1 + accessFile;
            try
            {
                OleDbConnection cn = new OleDbConnection(connectionString);
                cn.Open();
                cn.Close();
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("accessConnectionTested"));
            }
            catch (Exception ex)
            {
                ok = false;
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Error, Form1.dm("accessConnectionTestFalse") + " " +ex.Message);
            }
            return ok;
        }

        /// <summary>
        /// Takes the connection string from input; a non-string input leaves it null. Only shows
        /// the data panel; the tree is not loaded here.
        /// </summary>
        public override object Step1Completed(object input, string catalog)
        {
            _connectionString = input as string;
            _catalogue = catalog;
            pnDataLoaded.Visible = true;
            return _connectionString;
        }
        /// <summary>
        /// Adds one tree node per clTable in pTables, labelled with VCTableName. Because
        /// tvDB.Sorted is true, nodes appear alphabetically whatever the enumeration order. Refresh
        /// after each node repaints the control while the UI thread is busy.
        /// </summary>
        public void LoadDatabase()
        {
            tvDB.Nodes.Clear();
            this.Refresh();
            tvDB.ImageList = ILFields;
            tvDB.ImageIndex = 0;
            IDictionaryEnumerator enumerator = new clDatabase(_connectionString, cboEnums.DATABASE_TYPE.MSSQL, _catalogue).pTables.GetEnumerator();
            int i = 0;
            string BaseNameSpace = Form1.dm("tables") + ":";
            while (enumerator.MoveNext())
            {
                TreeNode node = new TreeNode();
                node.Text = ((clTable)enumerator.Value).VCTableName;
                node.ImageIndex = 0;
                tvDB.Nodes.Add(node);
                this.Refresh();
                i++;
            }

            Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("LoadAccessDatabaseSuccess", _connectionString));
        }
        /// <summary>
        /// Runs on waitWndThread; ShowDialog blocks that thread until the form is closed.
        /// </summary>
        private void PleaseWaitFormThreadProc()
        {
            plswaitFrm.ShowDialog();
        }
        private void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }
        
        /// <summary>
        /// Hands the current WorkingDataset context to the base class under the name typed in
        /// txtbTableName, tagged "ImportFromAccess".
        /// </summary>
        private void btAddToProject_Click(object sender, EventArgs e)
        {
            UpdateDataset(txtbTableName.Text, _connectionString, "ImportFromAccess");
        }

        private void tvDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OleDbConnection cn = null;
            // Brackets let names with spaces work: a node "Order Details" gives Select * from
            // [Order Details].
            string sql = "Select * from [" + e.Node.Text + "]";
            this.WorkingDataset = GenericFunctions.LoadQueryResultsInDataset(sql, _connectionString, e.Node.Text, ref cn);
            this.dgRes.DataSource = this.WorkingDataset.Tables[0];
            this.panelData.Visible = true;
            lbSelTable.Text = e.Node.Text;
            // Copying the query into the SQL box lets the user edit it and rerun it with
            // btnSelectSQL.
            txtbSQL.Text = sql;
        }

        /// <summary>
        /// Runs whatever text is in txtbSQL against the current connection and shows the first
        /// result table under the label for a custom query.
        /// </summary>
        private void btnSelectSQL_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection cn = null;
                string sql = txtbSQL.Text;
                this.WorkingDataset = GenericFunctions.LoadQueryResultsInDataset(sql, _connectionString, "customTable", ref cn);
                this.dgRes.DataSource = this.WorkingDataset.Tables[0];
                this.panelData.Visible = true;
                lbSelTable.Text = Form1.dm("customQuery");
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("CustomSelectQueryExecuted", sql));
            }
            catch
            {
                // On failure the previous result no longer stays as WorkingDataset.
                WorkingDataset = null;
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Error, Form1.dm("cannotExecuteSelectQuery") +  " " + txtbSQL.Text);
                MessageBox.Show(Form1.dm("cannotExecuteSelectQuery"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Case-insensitive substring match; the first node in sorted order wins. Empty search text
        /// matches the first node, since IndexOf("") is 0. Setting SelectedNode raises AfterSelect,
        /// which loads that table into the grid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.tvDB.Nodes)
            {
                if (node.Text.ToLower().IndexOf(txtbSearch.Text.ToLower()) > -1)
                {
                    tvDB.SelectedNode = node;
                    lbSelTable.Text = node.Text;
                    tvDB.Focus();
                    return;
                }
            }
        }
        
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = Form1.dm("selectAccessFileHelp");
            this.openFileDialog1.Filter = "Access 2000-2003|*.mdb|All Files|*.*";
            // The dialog result is ignored; the path reaches the text box only through the FileOk
            // handler.
            this.openFileDialog1.ShowDialog(this);
        }

        private void btnSubmitAccessFile_Click(object sender, EventArgs e)
        {
            // The data panel's visibility doubles as the validation result, so a bad file hides it
            // again.
            pnDataLoaded.Visible = ValidateAccessInput(txtbSelectedFile.Text);

            if (this.pnDataLoaded.Visible)
                if (this.pnDataLoaded.Visible)
                {
                    _connectionString = Vars.db_str1 + txtbSelectedFile.Text;
                    // A fixed catalogue name is used for file-based loads.
                    _catalogue = "AccessDB";
                    plswaitFrm = new PleaseWaitForm();
                    // The wait dialog gets its own thread so it keeps painting while LoadDatabase
                    // occupies the UI thread.
                    waitWndThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.PleaseWaitFormThreadProc));
                    waitWndThread.Start();
                    // The short sleep and DoEvents give the dialog a chance to appear and the
                    // control to repaint before the blocking load starts.
                    System.Threading.Thread.Sleep(50);
                    this.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    LoadDatabase();
                    // Closing happens only when plswaitFrm reports InvokeRequired, meaning its
                    // handle belongs to another thread.
                    if (plswaitFrm.InvokeRequired)
                    {
                        myDelegate md = new myDelegate(ClosePleaseWaitForm);
                        this.Invoke(md, new Object[] { }); // closing the window
                    }
                }
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The submit button reads the path from this text box, so a typed path works as well
            // as one picked here.
            txtbSelectedFile.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Parameterless signature used to pass ClosePleaseWaitForm to Invoke.
        /// </summary>
        private delegate void myDelegate();
    }
}
