/*
 * Lets the user pick two tables of the current project, load each from its dataset file, merge
 * them by one of four rules, preview the result and save it as a new project table. Entering the
 * control fills the table and merge-type combos once, guarded by isControlInitialised. Choosing a
 * table loads it into dtFirstTable or dtSecondTable, and once both combos have a selection the
 * key-column combos are rebuilt. The merge button fills dtMergedTable, and adding to the project
 * writes it through WorkingDataset. WorkingDataset is shared state: every table load replaces it,
 * and adding to the project clears it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace DBImport.Controls
{
    /// <summary>
    /// WorkingDataset, balloonToolTip1, ReadDatasetFromFile and UpdateDataset are not declared here
    /// and are reached through uc_Base.
    /// </summary>
    public class uc_mergeTables : uc_Base
    {
        #region Variables and Constants
        System.Windows.Forms.Label lbTitle;
        private System.ComponentModel.Container components;

        /// <summary>
        /// The order must follow the MergeType values, because the Enter handler pairs index 0 to 3
        /// with NoRule, OneToOne, OneToMany and SameSchema.
        /// </summary>
        private string[] MergeTypes = new string[] {
            Form1.dm("DBImport.Controls.uc_mergeTables.MergeTypes_NoRule"),
            Form1.dm("DBImport.Controls.uc_mergeTables.MergeTypes_OneToOne"),
            Form1.dm("DBImport.Controls.uc_mergeTables.MergeTypes_OneToMany"),
            Form1.dm("DBImport.Controls.uc_mergeTables.MergeTypes_SameSchema")
        };
        #endregion

        #region Constructors and Cleanup
        public uc_mergeTables()
        {
            // InitLabels runs after InitializeComponent because it writes into the labels and
            // combos that InitializeComponent creates.
            InitializeComponent();
            InitLabels();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Form Code
        private System.Windows.Forms.Panel paneldm1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lblMergeType;
        private System.Windows.Forms.ComboBox cmbMergeType;
        private System.Windows.Forms.Button btnMergeTables;
        private System.Windows.Forms.Label lblSelectTablesTitle;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Panel pnlSelectTables;
        private System.Windows.Forms.Panel pnlMergeTables;
        private System.Windows.Forms.Label lblMergeTablesTitle;
        private System.Windows.Forms.TextBox txtbTableName;
        private System.Windows.Forms.Panel pnlResultantTableLbl;
        private System.Windows.Forms.Panel pnlAddTable;
        private System.Windows.Forms.Label lblAddTable;
        private System.Windows.Forms.Button btnAddToProject;
        private System.Windows.Forms.ComboBox cmbFirstTable;
        private System.Windows.Forms.Label lblFirstTable;
        private System.Windows.Forms.ComboBox cmbSecondTable;
        private System.Windows.Forms.Label lblSecondTable;
        private System.Windows.Forms.Panel pnlTables;
        private System.Windows.Forms.Panel pnlMergedTable;
        private System.Windows.Forms.Label lblMergedTableTitle;
        /// <summary>
        /// Makes the Enter handler fill the combos only once; btnAddToProject_Click resets it so
        /// the list is rebuilt and includes the new table.
        /// </summary>
        private bool isControlInitialised = false;

        /// <summary>
        /// Each of these is null when LoadTableFromFile failed, and ActivateMergeTablesPanel then
        /// hides the merge panels.
        /// </summary>
        private System.Data.DataTable dtFirstTable;
        private System.Data.DataTable dtSecondTable;
        private System.Data.DataTable dtMergedTable;

        private System.Data.DataColumn dcFirstTableMergeKeyCol;
        private System.Data.DataColumn dcSecondTableMergeKeyCol;
        private System.Windows.Forms.Label lblFirstTableKeyCol;
        private System.Windows.Forms.ComboBox cmbFirstTableKeyCol;
        private System.Windows.Forms.ComboBox cmbSecondTableKeyCol;
        private System.Windows.Forms.Label lblSecondTableKeyCol;
        private System.Windows.Forms.DataGridView dgMergedTable;
        private System.Windows.Forms.DataGridView dgSecondTable;
        private System.Windows.Forms.DataGridView dgFirstTable;

        /// <summary>
        /// The panels pnlTables, pnlMergeTables, pnlMergedTable and pnlAddTable start hidden and
        /// are shown as the steps progress. The Fill-docked pnlMergedTable is added first, so the
        /// top-docked panels added after it take their space before it fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBImport.Controls.uc_mergeTables));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();

            this.lbTitle = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlSelectTables = new System.Windows.Forms.Panel();
            this.pnlTables = new System.Windows.Forms.Panel();
            this.dgSecondTable = new System.Windows.Forms.DataGridView();
            this.dgFirstTable = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbSecondTable = new System.Windows.Forms.ComboBox();
            this.lblSecondTable = new System.Windows.Forms.Label();
            this.cmbFirstTable = new System.Windows.Forms.ComboBox();
            this.lblFirstTable = new System.Windows.Forms.Label();
            this.paneldm1 = new System.Windows.Forms.Panel();
            this.lblSelectTablesTitle = new System.Windows.Forms.Label();
            this.pnlMergeTables = new System.Windows.Forms.Panel();
            this.cmbSecondTableKeyCol = new System.Windows.Forms.ComboBox();
            this.lblSecondTableKeyCol = new System.Windows.Forms.Label();
            this.cmbFirstTableKeyCol = new System.Windows.Forms.ComboBox();
            this.lblFirstTableKeyCol = new System.Windows.Forms.Label();
            this.lblMergeType = new System.Windows.Forms.Label();
            this.cmbMergeType = new System.Windows.Forms.ComboBox();
            this.btnMergeTables = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblMergeTablesTitle = new System.Windows.Forms.Label();
            this.pnlMergedTable = new System.Windows.Forms.Panel();
            this.dgMergedTable = new System.Windows.Forms.DataGridView();
            this.pnlResultantTableLbl = new System.Windows.Forms.Panel();
            this.lblMergedTableTitle = new System.Windows.Forms.Label();
            this.pnlAddTable = new System.Windows.Forms.Panel();
            this.lblAddTable = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btnAddToProject = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlSelectTables.SuspendLayout();
            this.pnlTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSecondTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirstTable)).BeginInit();
            this.panel2.SuspendLayout();
            this.paneldm1.SuspendLayout();
            this.pnlMergeTables.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlMergedTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMergedTable)).BeginInit();
            this.pnlResultantTableLbl.SuspendLayout();
            this.pnlAddTable.SuspendLayout();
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
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pnlTitle, null);
            this.pnlTitle.Controls.Add(this.lbTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(640, 40);
            this.pnlTitle.TabIndex = 2;
            // 
            // pnlSelectTables
            // 
            this.balloonToolTip1.SetBalloonText(this.pnlSelectTables, null);
            this.pnlSelectTables.Controls.Add(this.pnlTables);
            this.pnlSelectTables.Controls.Add(this.panel2);
            this.pnlSelectTables.Controls.Add(this.paneldm1);
            this.pnlSelectTables.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectTables.Location = new System.Drawing.Point(0, 40);
            this.pnlSelectTables.Name = "pnlSelectTables";
            this.pnlSelectTables.Size = new System.Drawing.Size(640, 272);
            this.pnlSelectTables.TabIndex = 4;
            // 
            // pnlTables
            // 
            this.pnlTables.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.balloonToolTip1.SetBalloonText(this.pnlTables, null);
            this.pnlTables.Controls.Add(this.dgSecondTable);
            this.pnlTables.Controls.Add(this.dgFirstTable);
            this.pnlTables.Location = new System.Drawing.Point(0, 72);
            this.pnlTables.Name = "pnlTables";
            this.pnlTables.Size = new System.Drawing.Size(640, 200);
            this.pnlTables.TabIndex = 6;
            this.pnlTables.Visible = false;
            // 
            // dgSecondTable
            // 
            this.dgSecondTable.AllowUserToAddRows = false;
            this.dgSecondTable.AllowUserToDeleteRows = false;
            this.dgSecondTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgSecondTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSecondTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSecondTable.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgSecondTable, null);
            this.dgSecondTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSecondTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgSecondTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSecondTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgSecondTable.ColumnHeadersHeight = 22;
            this.dgSecondTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSecondTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgSecondTable.GridColor = System.Drawing.Color.LightGray;
            this.dgSecondTable.Location = new System.Drawing.Point(328, 16);
            this.dgSecondTable.Name = "dgSecondTable";
            this.dgSecondTable.ReadOnly = true;
            this.dgSecondTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSecondTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgSecondTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSecondTable.Size = new System.Drawing.Size(304, 168);
            this.dgSecondTable.TabIndex = 9;
            // 
            // dgFirstTable
            // 
            this.dgFirstTable.AllowUserToAddRows = false;
            this.dgFirstTable.AllowUserToDeleteRows = false;
            this.dgFirstTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Lavender;
            this.dgFirstTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgFirstTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dgFirstTable.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgFirstTable, null);
            this.dgFirstTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgFirstTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgFirstTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFirstTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgFirstTable.ColumnHeadersHeight = 22;
            this.dgFirstTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFirstTable.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgFirstTable.GridColor = System.Drawing.Color.LightGray;
            this.dgFirstTable.Location = new System.Drawing.Point(8, 16);
            this.dgFirstTable.Name = "dgFirstTable";
            this.dgFirstTable.ReadOnly = true;
            this.dgFirstTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFirstTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgFirstTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFirstTable.Size = new System.Drawing.Size(304, 168);
            this.dgFirstTable.TabIndex = 8;
            // 
            // panel2
            // 
            this.balloonToolTip1.SetBalloonText(this.panel2, null);
            this.panel2.Controls.Add(this.cmbSecondTable);
            this.panel2.Controls.Add(this.lblSecondTable);
            this.panel2.Controls.Add(this.cmbFirstTable);
            this.panel2.Controls.Add(this.lblFirstTable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 48);
            this.panel2.TabIndex = 5;
            // 
            // cmbSecondTable
            // 
            this.cmbSecondTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.balloonToolTip1.SetBalloonText(this.cmbSecondTable, null);
            this.cmbSecondTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cmbSecondTable.Location = new System.Drawing.Point(445, 12);
            this.cmbSecondTable.Name = "cmbSecondTable";
            this.cmbSecondTable.Size = new System.Drawing.Size(187, 24);
            this.cmbSecondTable.TabIndex = 5;
            this.cmbSecondTable.SelectedIndexChanged += new System.EventHandler(this.cmbSecondTable_SelectedIndexChanged);
            // 
            // lblSecondTable
            // 
            this.lblSecondTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSecondTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblSecondTable, null);
            this.lblSecondTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblSecondTable.Location = new System.Drawing.Point(328, 16);
            this.lblSecondTable.Name = "lblSecondTable";
            this.lblSecondTable.Size = new System.Drawing.Size(115, 16);
            this.lblSecondTable.TabIndex = 4;
            this.lblSecondTable.Text = "lblSecondTable";
            // 
            // cmbFirstTable
            // 
            this.cmbFirstTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.balloonToolTip1.SetBalloonText(this.cmbFirstTable, null);
            this.cmbFirstTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cmbFirstTable.Location = new System.Drawing.Point(125, 12);
            this.cmbFirstTable.Name = "cmbFirstTable";
            this.cmbFirstTable.Size = new System.Drawing.Size(187, 24);
            this.cmbFirstTable.TabIndex = 3;
            this.cmbFirstTable.SelectedIndexChanged += new System.EventHandler(this.cmbFirstTable_SelectedIndexChanged);
            // 
            // lblFirstTable
            // 
            this.lblFirstTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFirstTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblFirstTable, null);
            this.lblFirstTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblFirstTable.Location = new System.Drawing.Point(8, 16);
            this.lblFirstTable.Name = "lblFirstTable";
            this.lblFirstTable.Size = new System.Drawing.Size(116, 16);
            this.lblFirstTable.TabIndex = 2;
            this.lblFirstTable.Text = "lblFirstTable";
            // 
            // paneldm1
            // 
            this.paneldm1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paneldm1.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.paneldm1, null);
            this.paneldm1.Controls.Add(this.lblSelectTablesTitle);
            this.paneldm1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneldm1.Location = new System.Drawing.Point(0, 0);
            this.paneldm1.Name = "paneldm1";
            this.paneldm1.Size = new System.Drawing.Size(640, 24);
            this.paneldm1.TabIndex = 4;
            // 
            // lblSelectTablesTitle
            // 
            this.lblSelectTablesTitle.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblSelectTablesTitle, null);
            this.lblSelectTablesTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectTablesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblSelectTablesTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSelectTablesTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSelectTablesTitle.Location = new System.Drawing.Point(0, 0);
            this.lblSelectTablesTitle.Name = "lblSelectTablesTitle";
            this.lblSelectTablesTitle.Size = new System.Drawing.Size(640, 24);
            this.lblSelectTablesTitle.TabIndex = 0;
            this.lblSelectTablesTitle.Text = "lblSelectTablesTitle";
            this.lblSelectTablesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMergeTables
            // 
            this.pnlMergeTables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.balloonToolTip1.SetBalloonText(this.pnlMergeTables, null);
            this.pnlMergeTables.Controls.Add(this.cmbSecondTableKeyCol);
            this.pnlMergeTables.Controls.Add(this.lblSecondTableKeyCol);
            this.pnlMergeTables.Controls.Add(this.cmbFirstTableKeyCol);
            this.pnlMergeTables.Controls.Add(this.lblFirstTableKeyCol);
            this.pnlMergeTables.Controls.Add(this.lblMergeType);
            this.pnlMergeTables.Controls.Add(this.cmbMergeType);
            this.pnlMergeTables.Controls.Add(this.btnMergeTables);
            this.pnlMergeTables.Controls.Add(this.panel10);
            this.pnlMergeTables.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMergeTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.pnlMergeTables.Location = new System.Drawing.Point(0, 312);
            this.pnlMergeTables.Name = "pnlMergeTables";
            this.pnlMergeTables.Size = new System.Drawing.Size(640, 120);
            this.pnlMergeTables.TabIndex = 25;
            this.pnlMergeTables.Visible = false;
            // 
            // cmbSecondTableKeyCol
            // 
            this.cmbSecondTableKeyCol.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.balloonToolTip1.SetBalloonText(this.cmbSecondTableKeyCol, null);
            this.cmbSecondTableKeyCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondTableKeyCol.Location = new System.Drawing.Point(406, 56);
            this.cmbSecondTableKeyCol.Name = "cmbSecondTableKeyCol";
            this.cmbSecondTableKeyCol.Size = new System.Drawing.Size(228, 24);
            this.cmbSecondTableKeyCol.TabIndex = 48;
            // 
            // lblSecondTableKeyCol
            // 
            this.lblSecondTableKeyCol.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSecondTableKeyCol.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblSecondTableKeyCol, null);
            this.lblSecondTableKeyCol.Location = new System.Drawing.Point(456, 32);
            this.lblSecondTableKeyCol.Name = "lblSecondTableKeyCol";
            this.lblSecondTableKeyCol.Size = new System.Drawing.Size(128, 16);
            this.lblSecondTableKeyCol.TabIndex = 47;
            this.lblSecondTableKeyCol.Text = "lblSecondTableKeyCol";
            this.lblSecondTableKeyCol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFirstTableKeyCol
            // 
            this.cmbFirstTableKeyCol.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.balloonToolTip1.SetBalloonText(this.cmbFirstTableKeyCol, null);
            this.cmbFirstTableKeyCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstTableKeyCol.Location = new System.Drawing.Point(7, 56);
            this.cmbFirstTableKeyCol.Name = "cmbFirstTableKeyCol";
            this.cmbFirstTableKeyCol.Size = new System.Drawing.Size(228, 24);
            this.cmbFirstTableKeyCol.TabIndex = 46;
            // 
            // lblFirstTableKeyCol
            // 
            this.lblFirstTableKeyCol.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFirstTableKeyCol.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblFirstTableKeyCol, null);
            this.lblFirstTableKeyCol.Location = new System.Drawing.Point(57, 32);
            this.lblFirstTableKeyCol.Name = "lblFirstTableKeyCol";
            this.lblFirstTableKeyCol.Size = new System.Drawing.Size(128, 16);
            this.lblFirstTableKeyCol.TabIndex = 45;
            this.lblFirstTableKeyCol.Text = "lblFirstTableKeyCol";
            this.lblFirstTableKeyCol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMergeType
            // 
            this.lblMergeType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMergeType.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblMergeType, null);
            this.lblMergeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblMergeType.Location = new System.Drawing.Point(240, 32);
            this.lblMergeType.Name = "lblMergeType";
            this.lblMergeType.Size = new System.Drawing.Size(160, 16);
            this.lblMergeType.TabIndex = 44;
            this.lblMergeType.Text = "lblMergeType";
            this.lblMergeType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbMergeType
            // 
            this.cmbMergeType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.balloonToolTip1.SetBalloonText(this.cmbMergeType, null);
            this.cmbMergeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMergeType.DropDownWidth = 20;
            this.cmbMergeType.Location = new System.Drawing.Point(240, 56);
            this.cmbMergeType.Name = "cmbMergeType";
            this.cmbMergeType.Size = new System.Drawing.Size(160, 24);
            this.cmbMergeType.TabIndex = 43;
            this.cmbMergeType.SelectedIndexChanged += new System.EventHandler(this.cmbMergeType_SelectedIndexChanged);
            // 
            // btnMergeTables
            // 
            this.btnMergeTables.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.balloonToolTip1.SetBalloonText(this.btnMergeTables, null);
            this.btnMergeTables.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMergeTables.Location = new System.Drawing.Point(240, 87);
            this.btnMergeTables.Name = "btnMergeTables";
            this.btnMergeTables.Size = new System.Drawing.Size(160, 25);
            this.btnMergeTables.TabIndex = 0;
            this.btnMergeTables.Text = "Merge Tables";
            this.btnMergeTables.Click += new System.EventHandler(this.btnMergeTables_Click);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Transparent;
            this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.panel10, null);
            this.panel10.Controls.Add(this.lblMergeTablesTitle);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(640, 24);
            this.panel10.TabIndex = 41;
            // 
            // lblMergeTablesTitle
            // 
            this.lblMergeTablesTitle.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblMergeTablesTitle, null);
            this.lblMergeTablesTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMergeTablesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblMergeTablesTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMergeTablesTitle.Location = new System.Drawing.Point(0, 0);
            this.lblMergeTablesTitle.Name = "lblMergeTablesTitle";
            this.lblMergeTablesTitle.Size = new System.Drawing.Size(640, 24);
            this.lblMergeTablesTitle.TabIndex = 22;
            this.lblMergeTablesTitle.Text = "lblMergeTablesTitle";
            this.lblMergeTablesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMergedTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnlMergedTable, null);
            this.pnlMergedTable.Controls.Add(this.dgMergedTable);
            this.pnlMergedTable.Controls.Add(this.pnlResultantTableLbl);
            this.pnlMergedTable.Controls.Add(this.pnlAddTable);
            this.pnlMergedTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMergedTable.Location = new System.Drawing.Point(0, 432);
            this.pnlMergedTable.Name = "pnlMergedTable";
            this.pnlMergedTable.Size = new System.Drawing.Size(640, 208);
            this.pnlMergedTable.TabIndex = 26;
            this.pnlMergedTable.Visible = false;
            // 
            // dgMergedTable
            // 
            this.dgMergedTable.AllowUserToAddRows = false;
            this.dgMergedTable.AllowUserToDeleteRows = false;
            this.dgMergedTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Lavender;
            this.dgMergedTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgMergedTable.BackgroundColor = System.Drawing.Color.LightGray;
            this.balloonToolTip1.SetBalloonText(this.dgMergedTable, null);
            this.dgMergedTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgMergedTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgMergedTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMergedTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgMergedTable.ColumnHeadersHeight = 22;
            this.dgMergedTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMergedTable.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgMergedTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMergedTable.GridColor = System.Drawing.Color.LightGray;
            this.dgMergedTable.Location = new System.Drawing.Point(0, 24);
            this.dgMergedTable.Name = "dgMergedTable";
            this.dgMergedTable.ReadOnly = true;
            this.dgMergedTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMergedTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgMergedTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMergedTable.Size = new System.Drawing.Size(640, 148);
            this.dgMergedTable.TabIndex = 25;
            // 
            // pnlResultantTableLbl
            // 
            this.pnlResultantTableLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlResultantTableLbl.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pnlResultantTableLbl, null);
            this.pnlResultantTableLbl.Controls.Add(this.lblMergedTableTitle);
            this.pnlResultantTableLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlResultantTableLbl.Location = new System.Drawing.Point(0, 0);
            this.pnlResultantTableLbl.Name = "pnlResultantTableLbl";
            this.pnlResultantTableLbl.Size = new System.Drawing.Size(640, 24);
            this.pnlResultantTableLbl.TabIndex = 24;
            // 
            // lblMergedTableTitle
            // 
            this.lblMergedTableTitle.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblMergedTableTitle, null);
            this.lblMergedTableTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMergedTableTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblMergedTableTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMergedTableTitle.Location = new System.Drawing.Point(0, 0);
            this.lblMergedTableTitle.Name = "lblMergedTableTitle";
            this.lblMergedTableTitle.Size = new System.Drawing.Size(640, 24);
            this.lblMergedTableTitle.TabIndex = 23;
            this.lblMergedTableTitle.Text = "lblMergedTableTitle";
            this.lblMergedTableTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnlAddTable, null);
            this.pnlAddTable.Controls.Add(this.lblAddTable);
            this.pnlAddTable.Controls.Add(this.txtbTableName);
            this.pnlAddTable.Controls.Add(this.btnAddToProject);
            this.pnlAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAddTable.Location = new System.Drawing.Point(0, 172);
            this.pnlAddTable.Name = "pnlAddTable";
            this.pnlAddTable.Size = new System.Drawing.Size(640, 36);
            this.pnlAddTable.TabIndex = 11;
            this.pnlAddTable.Visible = false;
            // 
            // lblAddTable
            // 
            this.lblAddTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAddTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblAddTable, null);
            this.lblAddTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblAddTable.Image = ((System.Drawing.Image)(resources.GetObject("lblAddTable.Image")));
            this.lblAddTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddTable.Location = new System.Drawing.Point(8, 7);
            this.lblAddTable.Name = "lblAddTable";
            this.lblAddTable.Size = new System.Drawing.Size(199, 22);
            this.lblAddTable.TabIndex = 0;
            this.lblAddTable.Text = "label1";
            this.lblAddTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Bottom)));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbTableName.Location = new System.Drawing.Point(213, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(228, 22);
            this.txtbTableName.TabIndex = 1;
            // 
            // btnAddToProject
            // 
            this.btnAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnAddToProject, null);
            this.btnAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddToProject.Location = new System.Drawing.Point(447, 5);
            this.btnAddToProject.Name = "btnAddToProject";
            this.btnAddToProject.Size = new System.Drawing.Size(188, 26);
            this.btnAddToProject.TabIndex = 2;
            this.btnAddToProject.Text = "Add to project";
            this.btnAddToProject.Click += new System.EventHandler(this.btnAddToProject_Click);
            // 
            // uc_mergeTables
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnlMergedTable);
            this.Controls.Add(this.pnlMergeTables);
            this.Controls.Add(this.pnlSelectTables);
            this.Controls.Add(this.pnlTitle);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_mergeTables";
            this.Size = new System.Drawing.Size(640, 640);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.uc_mergeTables_Paint);
            this.Enter += new System.EventHandler(this.uc_mergeTables_Enter);
            this.Resize += new System.EventHandler(this.uc_mergeTables_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlSelectTables.ResumeLayout(false);
            this.pnlTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSecondTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFirstTable)).EndInit();
            this.panel2.ResumeLayout(false);
            this.paneldm1.ResumeLayout(false);
            this.pnlMergeTables.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.pnlMergedTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMergedTable)).EndInit();
            this.pnlResultantTableLbl.ResumeLayout(false);
            this.pnlAddTable.ResumeLayout(false);
            this.pnlAddTable.PerformLayout();
            this.ResumeLayout(false);

        }

        private void uc_mergeTables_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Runs on every paint so the grids and table combos stay placed for the current width.
            ResizeForm();
        }

        private void InitLabels()
        {
            // Every visible text and balloon help comes from Form1.dm lookup keys; the designer
            // texts are only placeholders.
            lbTitle.Text = Form1.dm("MergeTables");
            lblSelectTablesTitle.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblSelectTablesTitle");
            lblFirstTable.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblFirstTable");
            lblSecondTable.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblSecondTable");
            lblMergeTablesTitle.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lbMergeTablesTitle");
            lblMergeType.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblMergeType");
            lblMergedTableTitle.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblMergedTableTitle");
            lblFirstTableKeyCol.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblFirstTableKeyCol");
            lblSecondTableKeyCol.Text = Form1.dm("DBImport.Controls.uc_mergeTables.lblSecondTableKeyCol");
            balloonToolTip1.SetBalloonText(cmbFirstTable, Form1.dm("DBImport.Controls.uc_mergeTables.FirstTableComboHelp"));
            balloonToolTip1.SetBalloonText(cmbSecondTable, Form1.dm("DBImport.Controls.uc_mergeTables.SecondTableComboHelp"));
            balloonToolTip1.SetBalloonText(cmbMergeType, Form1.dm("DBImport.Controls.uc_mergeTables.MergeTypeComboHelp"));

            btnMergeTables.Text = Form1.dm("DBImport.Controls.uc_mergeTables.btnMergeTables");
            balloonToolTip1.SetBalloonText(btnMergeTables, Form1.dm("DBImport.Controls.uc_mergeTables.MergeTablesBtnHelp"));
            btnAddToProject.Text = Form1.dm("add2project");
            balloonToolTip1.SetBalloonText(btnAddToProject, Form1.dm("add2projectHelp"));
            lblAddTable.Text = Form1.dm("lbAddTable");
            balloonToolTip1.SetBalloonText(txtbTableName, Form1.dm("lbAddTableHelp"));

        }

        private void btnMergeTables_Click(object sender, System.EventArgs e)
        {
            // Any exception from MergeSelectedTables, including its ApplicationException messages,
            // is shown as a warning. The grid and panels then keep their previous state, while
            // dtMergedTable has already been set to null.
            try
            {
                MergeSelectedTables();
                dgMergedTable.DataSource = dtMergedTable;
                dgMergedTable.Refresh();
                pnlMergedTable.Visible = true;
                pnlAddTable.Visible = true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, Form1.dm("DBImport.Controls.uc_mergeTables.MergeErrorTitle"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void uc_mergeTables_Enter(object sender, System.EventArgs e)
        {
            // The same ComboBoxItem instance goes into both table combos, and its Tag carries the
            // c_projectTable.
            if (!isControlInitialised)
            {
                DBImport.Classes.ComboBoxItem cbItem;

                cmbFirstTable.Items.Clear();
                cmbSecondTable.Items.Clear();
                foreach (DBImport.Classes.c_projectTable pt in Form1.CurrentProject.tables)
                {
                    cbItem = new DBImport.Classes.ComboBoxItem(pt.name, pt);
                    cmbFirstTable.Items.Add(cbItem);
                    cmbSecondTable.Items.Add(cbItem);
                }

                cmbMergeType.Items.Clear();
                // Items are added in enum order, so a combo index equals the MergeType value.
                cbItem = new DBImport.Classes.ComboBoxItem(MergeTypes[0], MergeType.NoRule);
                cmbMergeType.Items.Add(cbItem);
                cbItem = new DBImport.Classes.ComboBoxItem(MergeTypes[1], MergeType.OneToOne);
                cmbMergeType.Items.Add(cbItem);
                cbItem = new DBImport.Classes.ComboBoxItem(MergeTypes[2], MergeType.OneToMany);
                cmbMergeType.Items.Add(cbItem);
                cbItem = new DBImport.Classes.ComboBoxItem(MergeTypes[3], MergeType.SameSchema);
                cmbMergeType.Items.Add(cbItem);
                // Selecting index 0 raises cmbMergeType_SelectedIndexChanged, which clears and
                // disables the key-column combos for NoRule.
                cmbMergeType.SelectedIndex = 0;
                isControlInitialised = true;
            }
        }

        private DataTable LoadTableFromFile(string tableName)
        {
            // Builds the path as projectFolder\name.ext. It replaces WorkingDataset with the
            // file's contents and returns a copy of its first table. Any failure is swallowed and
            // null is returned.
            DataTable tbl = null;
            try
            {
                string dataSetPath = Form1.CurrentProject.projectFolder + "\\" + tableName + "." + Form1.datasetFileExtension;
                WorkingDataset = ReadDatasetFromFile(dataSetPath);
                // A copy is returned so that later clearing or reloading WorkingDataset does not
                // touch the table shown in the grid.
                tbl = WorkingDataset.Tables[0].Copy();
            }
            catch { }
            return tbl;
        }

        private void cmbFirstTable_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            DBImport.Classes.ComboBoxItem cbi = (DBImport.Classes.ComboBoxItem)cmbFirstTable.SelectedItem;
            dtFirstTable = LoadTableFromFile(((DBImport.Classes.c_projectTable)cbi.Tag).name);
            dgFirstTable.DataSource = dtFirstTable;
            dgFirstTable.Refresh();
            // The table panel shows once both combos have a selection even if a load failed;
            // ActivateMergeTablesPanel then hides the merge steps.
            if (cmbFirstTable.SelectedItem != null && cmbSecondTable.SelectedItem != null)
            {
                pnlTables.Visible = true;
                ActivateMergeTablesPanel();
            }
        }

        private void cmbSecondTable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DBImport.Classes.ComboBoxItem cbi = (DBImport.Classes.ComboBoxItem)cmbSecondTable.SelectedItem;
            dtSecondTable = LoadTableFromFile(((DBImport.Classes.c_projectTable)cbi.Tag).name);
            dgSecondTable.DataSource = dtSecondTable;
            dgSecondTable.Refresh();
            if (cmbFirstTable.SelectedItem != null && cmbSecondTable.SelectedItem != null)
            {
                pnlTables.Visible = true;
                ActivateMergeTablesPanel();
            }
        }

        /// <summary>
        /// Rebuilds both key-column lists from the loaded tables, each item tagged with its
        /// DataColumn. It hides any earlier merge result and resets the merge type to NoRule.
        /// </summary>
        private void ActivateMergeTablesPanel()
        {
            DBImport.Classes.ComboBoxItem cbi;
            // A null table means its file could not be loaded, so neither merging nor a result can
            // be offered.
            if (dtFirstTable == null || dtSecondTable == null)
            {
                pnlMergeTables.Visible = false;
                pnlMergedTable.Visible = false;
                return;
            }
            cmbFirstTableKeyCol.Items.Clear();
            foreach (DataColumn dc in dtFirstTable.Columns)
            {
                cbi = new DBImport.Classes.ComboBoxItem(dc.ColumnName, dc);
                cmbFirstTableKeyCol.Items.Add(cbi);
            }
            cmbSecondTableKeyCol.Items.Clear();
            foreach (DataColumn dc in dtSecondTable.Columns)
            {
                cbi = new DBImport.Classes.ComboBoxItem(dc.ColumnName, dc);
                cmbSecondTableKeyCol.Items.Add(cbi);
            }

            pnlMergeTables.Visible = true;
            pnlMergedTable.Visible = false;
            // Switching back to index 0 raises the merge-type handler, which disables the key
            // combos; if the index is already 0 they are already disabled.
            cmbMergeType.SelectedIndex = 0;

        }

        private void MergeSelectedTables()
        {
            DataSet filterDs;
            DataTable dtCopySecondTable;
            DataColumn dcSecondClone;
            DataRow drNewRow;
            DataColumn dcMergeCol;
            DataRow[] drNewRows;
            DataRow[] drFoundRows;
            int iCol = 0;
            string rowFilter = null;
            // Extra columns are detached from this copy and moved into the merged table, since a
            // DataColumn can belong to only one DataTable.
            dtCopySecondTable = dtSecondTable.Copy();
            // Cleared first so that a failed merge leaves no stale result for
            // btnAddToProject_Click.
            dtMergedTable = null;
            MergeType mt = (MergeType)((DBImport.Classes.ComboBoxItem)cmbMergeType.SelectedItem).Tag;
            switch (mt)
            {
                case MergeType.NoRule:
                    try
                    {
                        filterDs = new DataSet();
                        // Giving both tables the same name makes DataSet.Merge fold the second
                        // table into the first instead of adding a separate table; this renames
                        // dtSecondTable itself. MissingSchemaAction.Add adds columns that only the
                        // second table has.
                        dtSecondTable.TableName = dtFirstTable.TableName;
                        filterDs.Tables.Add(dtFirstTable.Copy());
                        filterDs.Merge(dtSecondTable.Copy(), true, System.Data.MissingSchemaAction.Add);
                        dtMergedTable = filterDs.Tables[0].Copy();
                        filterDs.Clear();
                    }
                    catch { throw new System.ApplicationException(Form1.dm("DBImport.Controls.uc_mergeTables.UnknownTableMergeError")); }
                    break;

                case MergeType.OneToOne:
                case MergeType.OneToMany:
                    // Key merges need a column from each table; the two selected items must have
                    // equal Contents and the same DataType.
                    if (cmbFirstTableKeyCol.SelectedItem == null || cmbSecondTableKeyCol.SelectedItem == null)
                        throw new System.ApplicationException(Form1.dm("DBImport.Controls.uc_mergeTables.TableColNotSelectedError"));
                    if (((DBImport.Classes.ComboBoxItem)cmbFirstTableKeyCol.SelectedItem).Contents != ((DBImport.Classes.ComboBoxItem)cmbSecondTableKeyCol.SelectedItem).Contents)
                        throw new System.ApplicationException(Form1.dm("DBImport.Controls.uc_mergeTables.TableColsNameMismatchError"));
                    if (((DataColumn)((DBImport.Classes.ComboBoxItem)cmbFirstTableKeyCol.SelectedItem).Tag).DataType !=
                        ((DataColumn)((DBImport.Classes.ComboBoxItem)cmbSecondTableKeyCol.SelectedItem).Tag).DataType)
                        throw new System.ApplicationException(Form1.dm("DBImport.Controls.uc_mergeTables.TableColsTypeMismatchError"));

                    // The key is taken from the first table, and its name is also used to filter
                    // the second table, which the name check above allows.
                    dcMergeCol = (DataColumn)((DBImport.Classes.ComboBoxItem)cmbFirstTableKeyCol.SelectedItem).Tag;
                    // Clone copies only the first table's schema, so the first table's columns
                    // keep their positions at the front.
                    dtMergedTable = dtFirstTable.Clone();

                    //Add the extra columns to the mergedtable.
                    for (iCol = 0; iCol < dtSecondTable.Columns.Count; iCol++)
                    {
                        // Example: first {Id, Name} and second {Id, City} give merged {Id, Name,
                        // City}; Id is not moved because the first table already has it.
                        if (!dtMergedTable.Columns.Contains(dtSecondTable.Columns[iCol].ColumnName))
                        {
                            dcSecondClone = dtCopySecondTable.Columns[dtSecondTable.Columns[iCol].ColumnName];
                            dtCopySecondTable.Columns.Remove(dtSecondTable.Columns[iCol].ColumnName);
                            dtMergedTable.Columns.Add(dcSecondClone);
                        }
                    }
                    foreach (DataRow dr in dtFirstTable.Rows)
                    {
                        // Single quotes are doubled for the filter literal, so the value O'Brien
                        // becomes [Key] = 'O''Brien'.
                        rowFilter = string.Format("[{0}] = '{1}'", dcMergeCol.ColumnName, dr[dcMergeCol.ColumnName].ToString().Replace("'", "''"));
                        drFoundRows = dtSecondTable.Select(rowFilter);
                        if (drFoundRows != null && drFoundRows.Length > 0)
                        {
                            // OneToOne keeps only the first matching row, copied into a new,
                            // unattached row of dtSecondTable. OneToMany keeps every match, so a
                            // key with 3 matches gives 3 merged rows.
                            if ((MergeType)((DBImport.Classes.ComboBoxItem)cmbMergeType.SelectedItem).Tag == MergeType.OneToOne)
                            {
                                drNewRows = new DataRow[1];
                                drNewRows[0] = dtSecondTable.NewRow();
                                for (iCol = 0; iCol < dtSecondTable.Columns.Count; iCol++)
                                {
                                    drNewRows[0][iCol] = drFoundRows[0][iCol];
                                }
                            }
                            else drNewRows = drFoundRows;

                            // iCol is reused here as the index of the matched row.
                            for (iCol = 0; iCol < drNewRows.Length; iCol++)
                            {
                                drNewRow = dtMergedTable.NewRow();
                                // First-table values are copied by position, which lines up
                                // because the merged schema starts as a clone of the first table.
                                for (int i = 0; i < dtFirstTable.Columns.Count; i++)
                                    drNewRow[i] = dr[i];
                                foreach (DataColumn dc in dtSecondTable.Columns)
                                {
                                    // Only columns missing from the first table are taken from the
                                    // second, so shared columns keep the first table's values.
                                    if (!dtFirstTable.Columns.Contains(dc.ColumnName))
                                        drNewRow[dc.ColumnName] = drNewRows[iCol][dc.ColumnName];
                                }
                                dtMergedTable.Rows.Add(drNewRow);
                            }

                        }
                        else
                        {
                            // With no match the row still appears, but it carries only the first
                            // table's columns; the extra columns stay at their defaults.
                            drNewRow = dtMergedTable.NewRow();
                            foreach (DataColumn dc in dtFirstTable.Columns)
                            {
                                drNewRow[dc.ColumnName] = dr[dc.ColumnName];
                            }
                            dtMergedTable.Rows.Add(drNewRow);
                        }
                    }
                    // Marks every merged row as Unchanged before the table is shown or saved.
                    dtMergedTable.AcceptChanges();
                    break;

                case MergeType.SameSchema:
                    try
                    {
                        filterDs = new DataSet();
                        dtSecondTable.TableName = dtFirstTable.TableName;
                        filterDs.Tables.Add(dtFirstTable.Copy());
                        // MissingSchemaAction.Error makes any column difference throw, and that is
                        // reported as DifferentTableSchemaError.
                        filterDs.Merge(dtSecondTable.Copy(), true, System.Data.MissingSchemaAction.Error);
                        dtMergedTable = filterDs.Tables[0].Copy();
                        filterDs.Clear();
                    }
                    catch { throw new System.ApplicationException(Form1.dm("DBImport.Controls.uc_mergeTables.DifferentTableSchemaError")); }
                    break;
            }
        }

        private void dgFirstTable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click on a column header records that column; the grid's ColumnX index is
                // used as the DataTable column index.
                DataGridView.HitTestInfo hti = dgFirstTable.HitTest(e.X, e.Y);
                if (hti.Type == System.Windows.Forms.DataGridViewHitTestType.ColumnHeader)
                {
                    dcFirstTableMergeKeyCol = dtFirstTable.Columns[hti.ColumnX];
                }
            }
        }

        private void dgSecondTable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hti = dgSecondTable.HitTest(e.X, e.Y);
                if (hti.Type == System.Windows.Forms.DataGridViewHitTestType.ColumnHeader)
                {
                    dcSecondTableMergeKeyCol = dtSecondTable.Columns[hti.ColumnX];
                }
            }
        }

        private void btnAddToProject_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved when there is no merge result, for example after a failed merge.
            if (dtMergedTable == null)
                return;
            // UpdateDataset receives the merged table as the only table in WorkingDataset. The
            // text box value is passed as both of its name arguments.
            WorkingDataset.Tables.Clear();
            WorkingDataset.Tables.Add(dtMergedTable);
            if (UpdateDataset(txtbTableName.Text, txtbTableName.Text, "MergeTables"))
            {
                pnlTables.Visible = false;
                pnlMergeTables.Visible = false;
                pnlMergedTable.Visible = false;
                // On success the flag is cleared and the Enter handler rerun, so the table combos
                // reload the project's tables, including the new one. On failure nothing is reset.
                isControlInitialised = false;
                this.uc_mergeTables_Enter(btnAddToProject, null);
            }
        }

        private void cmbMergeType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch ((MergeType)((DBImport.Classes.ComboBoxItem)cmbMergeType.SelectedItem).Tag)
            {
                // NoRule and SameSchema merge without a key, so both key selections are cleared
                // and the combos disabled; OneToOne and OneToMany enable them.
                case MergeType.NoRule:
                    cmbFirstTableKeyCol.SelectedIndex = -1;
                    cmbFirstTableKeyCol.Enabled = false;
                    cmbSecondTableKeyCol.SelectedIndex = -1;
                    cmbSecondTableKeyCol.Enabled = false;
                    break;
                case MergeType.OneToOne:
                    cmbFirstTableKeyCol.Enabled = true;
                    cmbSecondTableKeyCol.Enabled = true;
                    break;
                case MergeType.OneToMany:
                    cmbFirstTableKeyCol.Enabled = true;
                    cmbSecondTableKeyCol.Enabled = true;
                    break;
                case MergeType.SameSchema:
                    cmbFirstTableKeyCol.SelectedIndex = -1;
                    cmbFirstTableKeyCol.Enabled = false;
                    cmbSecondTableKeyCol.SelectedIndex = -1;
                    cmbSecondTableKeyCol.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void ResizeForm()
        {
            // Splits the width between the two grids with 8-pixel gaps. Example: width 640 gives
            // grids of 640/2-12 = 308, the first at 8 and the second at 8+308+8 = 324. Each label
            // aligns with its grid and each combo sits 8 pixels right of its label.
            dgFirstTable.Width = this.Size.Width / 2 - 12;
            dgSecondTable.Width = dgFirstTable.Width;
            dgFirstTable.Left = 8;
            dgSecondTable.Left = dgFirstTable.Left + dgFirstTable.Width + 8;
            lblFirstTable.Left = dgFirstTable.Left;
            cmbFirstTable.Left = lblFirstTable.Left + lblFirstTable.Width + 8;
            lblSecondTable.Left = dgSecondTable.Left;
            cmbSecondTable.Left = lblSecondTable.Left + lblSecondTable.Width + 8;
        }

        private void uc_mergeTables_Resize(object sender, System.EventArgs e)
        {
            ResizeForm();
        }

        /// <summary>
        /// The values match the MergeTypes indexes and the order of the merge-type combo.
        /// </summary>
        private enum MergeType { NoRule = 0, OneToOne = 1, OneToMany = 2, SameSchema = 3 };
        #endregion
    }
}
