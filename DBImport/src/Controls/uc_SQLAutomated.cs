/*
 * Lets the user pick a source SQL Server database, choose a ready-made query for a product from an
 * XML file chosen by the project's product tag, run it with any preparatory commands, preview the
 * rows, and add it to the project as a named import table. The constructor fills the product list,
 * then either embeds a database selector in pnSelectSqlServer or goes straight to Step1Completed
 * when the project already has a source connection string. Step1Completed stores the connection
 * and shows pnDataLoaded, whose VisibleChanged handler removes the selector. Picking a query fills
 * txtbSQL and its Tag and runs btnSelectSQL_Click, and btAddToProject_Click hands the query to
 * UpdateDataset and records it in dtQueries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//extra ADD-in
using System.Data.OleDb;
using System.Threading;
using System.Xml;
using DBImport.Classes;
using DBImport.Data.VB;

namespace DBImport.Controls
{
    /// <summary>
    /// WorkingDataset, balloonToolTip1 and UpdateDataset are not declared in this class, so they
    /// come from uc_Base.
    /// </summary>
    public class uc_SQLAutomated : uc_Base
    {
        /// <summary>
        /// The order matters: QueryProducts must be loaded before LoadQueryProductsInCombo, which
        /// reads that field rather than its return value.
        /// </summary>
        public uc_SQLAutomated()
            : base()
        {
            InitializeComponent();

            dtQueries = new DataTable();
            dtQueries.Columns.Add(colConnColName);
            dtQueries.Columns.Add(colQueryColName);
            dtQueries.Columns.Add(colDestTblColName);

            InitLabels();
            QueryProducts = LoadQueryProducts();
            // Null only for the KefToBusiness tag, which leaves the product combo empty; a failed
            // file load still returns an empty document, so the combo then holds just "-".
            if (QueryProducts != null)
                LoadQueryProductsInCombo(ref this.cbQueryProduct);

            // With no stored source connection the user must pick a database first; otherwise the
            // stored string is reused and the data panel is shown at once.
            if (Form1.CurrentProject.sourceDBConnString.Length == 0)
            {
                LoadSQLSelectorControl();
            }
            else
                Step1Completed(Form1.CurrentProject.sourceDBConnString, Form1.GetDBName(Form1.CurrentProject.sourceDBConnString));
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_SQLAutomated));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.btnSQLChangeDB = new System.Windows.Forms.Button();
            this.lbQueryTable = new System.Windows.Forms.Label();
            this.lbQueryProduct = new System.Windows.Forms.Label();
            this.cbQueryTable = new System.Windows.Forms.ComboBox();
            this.cbQueryProduct = new System.Windows.Forms.ComboBox();
            this.btnSelectSQL = new System.Windows.Forms.Button();
            this.btnClearQueryText = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbSQL = new System.Windows.Forms.TextBox();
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
            this.pnTitle = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnSelectSqlServer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnDataLoaded.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // balloonToolTip1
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
            this.pnDataLoaded.Controls.Add(this.lbQueryTable);
            this.pnDataLoaded.Controls.Add(this.lbQueryProduct);
            this.pnDataLoaded.Controls.Add(this.cbQueryTable);
            this.pnDataLoaded.Controls.Add(this.cbQueryProduct);
            this.pnDataLoaded.Controls.Add(this.btnSelectSQL);
            this.pnDataLoaded.Controls.Add(this.btnClearQueryText);
            this.pnDataLoaded.Controls.Add(this.label1);
            this.pnDataLoaded.Controls.Add(this.txtbSQL);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Controls.Add(this.panelData);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 46);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 591);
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
            this.btnSQLChangeDB.Location = new System.Drawing.Point(432, 87);
            this.btnSQLChangeDB.Name = "btnSQLChangeDB";
            this.btnSQLChangeDB.Size = new System.Drawing.Size(120, 26);
            this.btnSQLChangeDB.TabIndex = 46;
            this.btnSQLChangeDB.Text = "SQLChangeDB";
            this.btnSQLChangeDB.UseVisualStyleBackColor = true;
            this.btnSQLChangeDB.Click += new System.EventHandler(this.btnSQLChangeDB_Click);
            // 
            // lbQueryTable
            // 
            this.lbQueryTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbQueryTable, null);
            this.lbQueryTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbQueryTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQueryTable.Location = new System.Drawing.Point(317, 31);
            this.lbQueryTable.Name = "lbQueryTable";
            this.lbQueryTable.Size = new System.Drawing.Size(299, 16);
            this.lbQueryTable.TabIndex = 30;
            this.lbQueryTable.Text = "Select Table";
            this.lbQueryTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbQueryProduct
            // 
            this.lbQueryProduct.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbQueryProduct, null);
            this.lbQueryProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbQueryProduct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbQueryProduct.Location = new System.Drawing.Point(11, 31);
            this.lbQueryProduct.Name = "lbQueryProduct";
            this.lbQueryProduct.Size = new System.Drawing.Size(299, 16);
            this.lbQueryProduct.TabIndex = 29;
            this.lbQueryProduct.Text = "Select Product";
            this.lbQueryProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbQueryTable
            // 
            this.balloonToolTip1.SetBalloonText(this.cbQueryTable, null);
            this.cbQueryTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQueryTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbQueryTable.Location = new System.Drawing.Point(317, 50);
            this.cbQueryTable.Name = "cbQueryTable";
            this.cbQueryTable.Size = new System.Drawing.Size(299, 24);
            this.cbQueryTable.Sorted = true;
            this.cbQueryTable.TabIndex = 1;
            this.cbQueryTable.SelectedIndexChanged += new System.EventHandler(this.cbQueryTable_SelectedIndexChanged);
            // 
            // cbQueryProduct
            // 
            this.balloonToolTip1.SetBalloonText(this.cbQueryProduct, null);
            this.cbQueryProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQueryProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbQueryProduct.Location = new System.Drawing.Point(11, 50);
            this.cbQueryProduct.Name = "cbQueryProduct";
            this.cbQueryProduct.Size = new System.Drawing.Size(299, 24);
            this.cbQueryProduct.Sorted = true;
            this.cbQueryProduct.TabIndex = 0;
            this.cbQueryProduct.SelectedIndexChanged += new System.EventHandler(this.cbQueryProduct_SelectedIndexChanged);
            // 
            // btnSelectSQL
            // 
            this.btnSelectSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSQL.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.btnSelectSQL, null);
            this.btnSelectSQL.FlatAppearance.BorderSize = 0;
            this.btnSelectSQL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectSQL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectSQL.Location = new System.Drawing.Point(590, 87);
            this.btnSelectSQL.Name = "btnSelectSQL";
            this.btnSelectSQL.Size = new System.Drawing.Size(26, 26);
            this.btnSelectSQL.TabIndex = 26;
            this.btnSelectSQL.Text = ">";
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
            this.btnClearQueryText.Location = new System.Drawing.Point(558, 87);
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
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(8, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 18);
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
            this.txtbSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSQL.Location = new System.Drawing.Point(11, 119);
            this.txtbSQL.Multiline = true;
            this.txtbSQL.Name = "txtbSQL";
            this.txtbSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtbSQL.Size = new System.Drawing.Size(605, 155);
            this.txtbSQL.TabIndex = 2;
            // 
            // pnAddTable
            // 
            this.pnAddTable.BackColor = System.Drawing.SystemColors.Control;
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 555);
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
            this.lbAddTable.Location = new System.Drawing.Point(8, 5);
            this.lbAddTable.Name = "lbAddTable";
            this.lbAddTable.Size = new System.Drawing.Size(203, 26);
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
            this.txtbTableName.Location = new System.Drawing.Point(217, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(220, 22);
            this.txtbTableName.TabIndex = 0;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAddToProject.Location = new System.Drawing.Point(441, 5);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(177, 26);
            this.btAddToProject.TabIndex = 1;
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
            this.panelData.Location = new System.Drawing.Point(11, 280);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(605, 270);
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
            this.dgRes.Size = new System.Drawing.Size(605, 246);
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
            this.panel3.Size = new System.Drawing.Size(605, 24);
            this.panel3.TabIndex = 0;
            // 
            // lbSelTable
            // 
            this.balloonToolTip1.SetBalloonText(this.lbSelTable, null);
            this.lbSelTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSelTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelTable.Location = new System.Drawing.Point(0, 0);
            this.lbSelTable.Name = "lbSelTable";
            this.lbSelTable.Size = new System.Drawing.Size(605, 24);
            this.lbSelTable.TabIndex = 0;
            this.lbSelTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.pnSelectSqlServer.Location = new System.Drawing.Point(8, 48);
            this.pnSelectSqlServer.Name = "pnSelectSqlServer";
            this.pnSelectSqlServer.Size = new System.Drawing.Size(624, 285);
            this.pnSelectSqlServer.TabIndex = 0;
            // 
            // uc_SQLAutomated
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectSqlServer);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_SQLAutomated";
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
            this.ResumeLayout(false);

        }

        #endregion

        #region field definitions
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnTitle;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.Panel pn_res;
        private System.Windows.Forms.Label lb_ResTitile;
        private System.Windows.Forms.Button btAddToProject;
        private System.Windows.Forms.Panel pnAddTable;
        private System.Windows.Forms.TextBox txtbTableName;
        private System.Windows.Forms.Panel pnSelectSqlServer;
        private System.Windows.Forms.Label lbAddTable;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.TextBox txtbSQL;
        private System.Windows.Forms.Label lbSelTable;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Null until LoadSQLSelectorControl runs; pnDataLoaded_VisibleChanged uses its Name to
        /// remove it again.
        /// </summary>
        private uc_selectSqlServerDB ucSelectSQLServerDB;
        /// <summary>
        /// One row per added query, keyed by the connection, query and destination columns named
        /// below; btAddToProject_Click skips duplicates.
        /// </summary>
        private DataTable dtQueries;
        private Label label1;
        private Button btnSelectSQL;
        private Button btnClearQueryText;
        private ComboBox cbQueryTable;
        private ComboBox cbQueryProduct;
        private Label lbQueryTable;
        private Label lbQueryProduct;
        private string prjFilename = null;
        private DataGridView dgRes;
        /// <summary>
        /// Read by every combo handler through the same QueryInfo/QueryProducts/QueryProduct paths.
        /// </summary>
        private XmlDocument QueryProducts;
        private Button btnSQLChangeDB;
        /// <summary>
        /// Shown modally on waitWndThread while preparatory commands run, and closed through
        /// Invoke.
        /// </summary>
        private PleaseWaitForm plswaitFrm;
        private Thread waitWndThread;

        #endregion


        #region Properties region

        /// <summary>
        /// Set only by Step1Completed; every command and query on this screen runs against this
        /// string.
        /// </summary>
        public string _connectionString;
        public string _catalogue;
        /// <summary>
        /// Field initializers run before the constructor body, so these column names are fixed when
        /// the control is created.
        /// </summary>
        private string colDestTblColName = Form1.dm("colDestinationTable");
        private string colQueryColName = Form1.dm("colQuery");
        private string colConnColName = Form1.dm("colConnectionString");
        #endregion

        #region method declarations

        /// <summary>
        /// Each call creates a new selector, so repeated calls from btnSQLChangeDB_Click add a
        /// fresh instance to the panel.
        /// </summary>
        private void LoadSQLSelectorControl()
        {
            #region load select SQL query
            ucSelectSQLServerDB = new uc_selectSqlServerDB();

            this.pnSelectSqlServer.Controls.Add(ucSelectSQLServerDB);
            // The control is found again by its Name to make it fill the panel.
            this.pnSelectSqlServer.Controls[ucSelectSQLServerDB.Name].Dock = DockStyle.Fill;
            #endregion
        }

        //soft method declarations
        private void InitLabels()
        {
            this.lbTitle.Text = Form1.dm("ImportFromSQLAutomated");
            balloonToolTip1.SetBalloonText(this.txtbTableName, Form1.dm("lbAddTableHelp"));
            balloonToolTip1.SetBalloonText(this.txtbSQL, Form1.dm("writeyourOwnQuery"));

            // Step1Completed rewrites this label whenever the source database changes.
            lb_ResTitile.Text = Form1.dm("currentDB") + ": " + Form1.GetServerDBName(Form1.CurrentProject.sourceDBConnString);
            btAddToProject.Text = Form1.dm("add2project");
            balloonToolTip1.SetBalloonText(btAddToProject, Form1.dm("add2projectHelp"));
            lbAddTable.Text = Form1.dm("lbAddTable");
            balloonToolTip1.SetBalloonText(txtbTableName, Form1.dm("lbAddTableHelp"));

            lbQueryProduct.Text = Form1.dm("lbQueryProduct");
            lbQueryTable.Text = Form1.dm("lbQueryTable");
            btnSQLChangeDB.Text = Form1.dm("SQLChangeDB");
        }
        
        /// <summary>
        /// Maps the project's product tag to one XML file under the service folder, with
        /// SQLQueries.xml for any unlisted tag. Load errors are swallowed, so a missing or
        /// malformed file gives an empty document with no nodes, not an exception.
        /// </summary>
        private XmlDocument LoadQueryProducts()
        {
            XmlDocument xdoc = new XmlDocument();
            try
            {
                switch (Form1.CurrentProject.productTag)
                {
                    case Product_Tag.KefToBusiness: xdoc = null; break;
                    case Product_Tag.Business: xdoc.Load(Vars.defaultAppPath + @"\service\SQLQueries_Business.xml"); break;
                    case Product_Tag.Business_Logist:
                    case Product_Tag.Logist:
                    case Product_Tag.Hyper_Action_Logist:
                    case Product_Tag.extra_Logist: xdoc.Load(Vars.defaultAppPath + @"\service\SQLQueries_Logist.xml"); break;
                    case Product_Tag.Misthodosia:
                    case Product_Tag.Business_Misthodosia:
                    case Product_Tag.extra_Misthodosia:
                    case Product_Tag.New_Extra_Misthodosia:
                    case Product_Tag.Pylon_HRM:
                    case Product_Tag.Hyper_Action_Misthodosia: xdoc.Load(Vars.defaultAppPath + @"\service\SQLQueries_Misthodosia.xml"); break;
                    case Product_Tag.Extra_Tax_System: xdoc.Load(Vars.defaultAppPath + @"\service\SQLQueries_TaxSystem.xml"); break;
                    default: xdoc.Load(Vars.defaultAppPath + @"\service\SQLQueries.xml"); break;
                }
            }
            catch { };

            return xdoc;
        }
        
        /// <summary>
        /// "-" is added first as the no-selection entry; setting SelectedIndex to 0 raises
        /// cbQueryProduct_SelectedIndexChanged, which builds the query list.
        /// </summary>
        private void LoadQueryProductsInCombo(ref ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add("-");
            foreach (XmlNode xnfile in QueryProducts.SelectNodes(@"QueryInfo/QueryProducts/QueryProduct/ProductName"))
                cb.Items.Add(xnfile.InnerText);
            cb.SelectedIndex = 0;
            return;
        }
        #endregion

        #region public methods
        /// <summary>
        /// When the given connection string differs from the project's, the project's source
        /// database is changed and the label refreshed before the string is stored. prjFilename
        /// joins path, project name and extension, so path "C:\P\", name "Demo" and extension "dbi"
        /// give "C:\P\Demo.dbi". Making pnDataLoaded visible triggers its VisibleChanged handler.
        /// The connection string is also the return value.
        /// </summary>
        public override object Step1Completed(object input, string catalog)
        {
            if ((input as string) != Form1.CurrentProject.sourceDBConnString)
            {
                Form1.CurrentProject.ChangeProjectSourceDatabase(input as string);

                Form1.CurrentProject.sourceDBConnString = (input as string);

                lb_ResTitile.Text = Form1.dm("currentDB") + ":" + Form1.GetServerDBName(Form1.CurrentProject.sourceDBConnString);
            }

            _connectionString = (input as string);
            _catalogue = catalog;
            prjFilename = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;
            pnDataLoaded.Visible = true;

            return _connectionString;
        }
        #endregion

        #region Threading realated method declarations
        // This method that will be called when the thread is started
        private void PleaseWaitFormThreadProc()
        {
            // ShowDialog runs its own message loop, so this worker thread blocks here until
            // ClosePleaseWaitForm closes the form.
            plswaitFrm.ShowDialog();
        }

        //close msgbox, threadsafe
        private void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }

        // Closes the wait form (its Close runs on the form's own thread) and waits for that thread to end.
        private void CloseWaitFormAndWait()
        {
            ClosePleaseWaitForm();
            waitWndThread.Join();
            plswaitFrm = null;
        }
        #endregion

        #region uc related method declarations

        /// <summary>
        /// A parameterless delegate, so ClosePleaseWaitForm can be passed to Invoke.
        /// </summary>
        private delegate void myDelegate();

        //data loaded visible change
        private void pnDataLoaded_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only on becoming visible, not on being hidden by btnSQLChangeDB_Click.
            if (this.pnDataLoaded.Visible == true)
            {
                if (ucSelectSQLServerDB != null)
                {
                    this.pnSelectSqlServer.Controls.RemoveByKey(ucSelectSQLServerDB.Name);
                    if (this.IsHandleCreated)
                        this.BeginInvoke(new MethodInvoker(ucSelectSQLServerDB.Dispose));
                    else
                        ucSelectSQLServerDB.Dispose();
                }

                //7.2.10 replace \n with \r\n
                if (Form1.CurrentProject.tables != null)
                {
                    // Texts that already hold "\r\n" are left alone; the others turn, for example,
                    // "a\nb" into "a\r\nb", so the multiline textbox shows the breaks.
                    foreach (DBImport.Classes.c_projectTable t in Form1.CurrentProject.tables)
                        if (t.SQLText != null && t.SQLText.IndexOf("\r\n") < 0)
                            t.SQLText = t.SQLText.Replace("\n", "\r\n");
                }

                // Refresh and DoEvents repaint at once after the selector is removed.
                this.Refresh();
                Application.DoEvents();
            }
        }
        #endregion

        /// <summary>
        /// Any exception is shown to the user in an error message.
        /// </summary>
        private void btAddToProject_Click(object sender, EventArgs e)
        {
            try
            {
                string thisconn = null;
                // The stored connection string is cut at the first case-sensitive "User Id", or
                // else at "Password". For "Provider=SQLOLEDB;Data Source=S;User Id=u;Password=p"
                // it keeps "Provider=SQLOLEDB;Data Source=S;".
                int ipos = this._connectionString.IndexOf("User Id");
                if (ipos > -1)
                    thisconn = this._connectionString.Substring(0, ipos);
                else
                {
                    ipos = this._connectionString.IndexOf("Password");
                    if (ipos > -1)
                        thisconn = this._connectionString.Substring(0, ipos);
                    else
                        thisconn = this._connectionString;
                }

                // The row is recorded only when UpdateDataset returns true; the table name is
                // trimmed for that call.
                if (this.UpdateDataset(this.txtbTableName.Text.Trim(), thisconn, "ImportFromSQL", this.txtbSQL.Text, true))
                {
                    // Single quotes are doubled for DataTable.Select expression syntax, so a query
                    // containing 'x' still matches its stored copy.
                    if (dtQueries.Select(string.Format("[{0}] = '{1}' and [{2}] = '{3}' and [{4}] = '{5}'", new string[] { colConnColName, thisconn.Replace("'", "''"), colQueryColName, this.txtbSQL.Text.Replace("'", "''"), colDestTblColName, this.txtbTableName.Text.Replace("'", "''") })).Length == 0)
                    {
                        DataRow dr = dtQueries.NewRow();
                        dr[colDestTblColName] = this.txtbTableName.Text;
                        dr[colQueryColName] = this.txtbSQL.Text;
                        dr[colConnColName] = thisconn;
                        dtQueries.Rows.Add(dr);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty query does nothing. Preparatory commands in txtbSQL.Tag run first, then the
        /// query is loaded into WorkingDataset and shown.
        /// </summary>
        private void btnSelectSQL_Click(object sender, EventArgs e)
        {
            string res = "";
            try
            {
                if (this.txtbSQL.Text.Trim().Length > 0)
                {
                    OleDbConnection cTest = null;
                    string thisquery = this.txtbSQL.Text;

                    string[] separator = { "GO\r\n", "\r\nGO" };
                    // Splits on GO at a line start or end and drops empty pieces: "A\r\nGO\r\nB"
                    // gives "A" and "\r\nB".
                    string[] xx = Convert.ToString(this.txtbSQL.Tag).Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if (xx.Length > 0)
                    {
                        plswaitFrm = new PleaseWaitForm();
                        waitWndThread = new Thread(new System.Threading.ThreadStart(this.PleaseWaitFormThreadProc));

                        // Start the thread
                        waitWndThread.Start();

                        // The short sleep and DoEvents give the wait form's thread time to appear
                        // before the commands block this thread.
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();

                        foreach (string y in xx)
                        {
                            // Any result other than "0" stops the loop, so later pieces never run;
                            // the catch shows that result text.
                            res = GenericFunctions.execute_Non_Query(this._connectionString, y, ref cTest);
                            if (res != "0")
                                throw new Exception();
                        }

                        //close msgbox
                        CloseWaitFormAndWait();
                    }

                    this.WorkingDataset = GenericFunctions.LoadQueryResultsInDataset(thisquery, this._connectionString, "customTable", ref cTest);
                    this.dgRes.DataSource = null;
                    // The table is assigned until the grid reports as many rows as it holds; with
                    // zero rows the loop never runs and the grid stays unbound.
                    while (this.dgRes.RowCount < this.WorkingDataset.Tables[0].Rows.Count)
                        this.dgRes.DataSource = WorkingDataset.Tables[0];

                    this.panelData.Visible = true;
                    // A call from cbQueryTable_SelectedIndexChanged passes that combo as sender,
                    // so the caption names the product and query; a button click shows the
                    // custom-query text.
                    if (sender == this.cbQueryTable)
                        this.lbSelTable.Text = cbQueryProduct.Text + " - " + cbQueryTable.Text;
                    else
                        this.lbSelTable.Text = Form1.dm("customQuery");
                }
            }
            catch (Exception exc)
            {
                // The grid keeps whatever it showed before the failure.
                this.WorkingDataset = null;
                if (plswaitFrm != null)
                {
                    CloseWaitFormAndWait();
                }
                MessageBox.Show(Form1.dm("cannotExecuteSelectQuery") + "\r\n" + exc.Message + "\r\n" + res, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation only when there is text. txtbSQL.Tag is left as it is, so its
        /// commands still run before the next query.
        /// </summary>
        private void btnClearQueryText_Click(object sender, EventArgs e)
        {
            if (this.txtbSQL.Text.Trim().Length > 0)
                if (DialogResult.Yes == MessageBox.Show(Form1.dm("SingleQueryDeletionConfirmation"), Form1.dm("QueryDeletionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.txtbSQL.Text = string.Empty;
                    this.WorkingDataset = null;
                    this.dgRes.DataSource = null;
                }
        }

        /// <summary>
        /// Rebuilds the query list from the QueryName nodes under the matching product; setting
        /// index 0 raises cbQueryTable_SelectedIndexChanged, which clears the query text.
        /// </summary>
        private void cbQueryProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbQueryTable.Items.Clear();
            this.cbQueryTable.Items.Add("-");
            foreach (XmlNode xnfile in QueryProducts.SelectNodes(@"QueryInfo/QueryProducts/QueryProduct/ProductName"))
            {
                if (xnfile.InnerText == this.cbQueryProduct.SelectedItem.ToString())
                    foreach (XmlNode xnqfile in xnfile.ParentNode.SelectNodes(@"Queries/Query/QueryName"))
                    {
                        this.cbQueryTable.Items.Add(xnqfile.InnerText);
                    }
            }
            this.cbQueryTable.SelectedIndex = 0;

            {
                // For the payroll product tags, choosing either of two particular product entries
                // shows a warning before the user picks a table.
                switch (Form1.CurrentProject.productTag)
                {
                    case Product_Tag.Misthodosia:
                    case Product_Tag.Business_Misthodosia:
                    case Product_Tag.extra_Misthodosia:
                    case Product_Tag.New_Extra_Misthodosia:
                    case Product_Tag.Pylon_HRM:
                        if (cbQueryProduct.Text == "Data Communication" || cbQueryProduct.Text == "Singular eManPower - Accountant")
                        {
                            MessageBox.Show("Για την σωστή άντληση Ομάδων Ταμείων, θα πρέπει να υπάρχει βάση Northwind Μισθοδοσίας (extra/hyper/business) έκδοσης >= 17.8 στο ίδιο instance των βάσεων Μισθοδοσίας του ανταγωνισμού. " + Environment.NewLine + " - Η Σειρά άντλησης των πινάκων θα πρέπει να πραγματοποιείται όπως εμφανίζονται στο drop down menu.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the selected product, then the selected query. It copies QueryText into
        /// txtbSQL, the command node into txtbSQL.Tag and the query name into the table name, then
        /// runs the query at once. Selecting "-" in either combo clears the text boxes.
        /// </summary>
        private void cbQueryTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (XmlNode xnfile in QueryProducts.SelectNodes(@"QueryInfo/QueryProducts/QueryProduct/ProductName"))
            {
                if (xnfile.InnerText == this.cbQueryProduct.SelectedItem.ToString())
                {
                    foreach (XmlNode xnqfile in xnfile.ParentNode.SelectNodes(@"Queries/Query/QueryName"))
                    {
                        if (xnqfile.InnerText == this.cbQueryTable.SelectedItem.ToString())
                        {
                            this.txtbSQL.Text = xnqfile.ParentNode.SelectSingleNode(@"QueryText").InnerText;
                            this.txtbSQL.Tag = xnqfile.ParentNode.SelectSingleNode(@"QueryCοmmand").InnerText;
                            this.txtbTableName.Text = xnqfile.InnerText;
                            // Passing cbQueryTable as sender makes btnSelectSQL_Click label the
                            // result with product and query.
                            btnSelectSQL_Click(this.cbQueryTable, null);
                        }
                        else if (this.cbQueryTable.SelectedItem.ToString() == "-")
                        {
                            this.txtbSQL.Clear();
                            this.txtbTableName.Clear();
                        }
                    }
                }
                else if (this.cbQueryProduct.SelectedItem.ToString() == "-")
                {
                    this.txtbSQL.Clear();
                    this.txtbTableName.Clear();
                }
            }
        }

        /// <summary>
        /// pnDataLoaded is hidden first, so a later Step1Completed raises VisibleChanged again and
        /// removes the newly added selector.
        /// </summary>
        private void btnSQLChangeDB_Click(object sender, EventArgs e)
        {
            pnDataLoaded.Visible = false;
            LoadSQLSelectorControl();
        }
    }
}
