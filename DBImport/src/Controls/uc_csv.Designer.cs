using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DBImport.Controls
{
    public class uc_csv : uc_Base
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lbSelectFile;
        private System.Windows.Forms.TextBox txtbSelectedFile;
        private System.Windows.Forms.Panel pnTitle;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Panel pnSelectFile;
        private System.Windows.Forms.Label lbSelectFileTitle;
        private System.Windows.Forms.Panel paneldm1;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.CheckBox cbFirstLine;
        private System.Windows.Forms.TextBox txtbCSVsymbol;
        private System.Windows.Forms.Label lbSelectedChar;
        private System.Windows.Forms.Button btnSubmitCSVFile;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.Panel pn_res;
        private System.Windows.Forms.Label lb_ResTitile;
        private System.Windows.Forms.Button btAddToProject;
        private System.Windows.Forms.Panel pnAddTable;
        private System.Windows.Forms.TextBox txtbTableName;
        private System.Windows.Forms.CheckBox cbTabbed;
        private System.Windows.Forms.ComboBox cmbEncoding;
        private System.Windows.Forms.Label lblEncoding;
        private System.Windows.Forms.DataGridView dgRes;
        private System.Windows.Forms.Label lbAddTable;


        public uc_csv()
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
        void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_csv));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.dgRes = new System.Windows.Forms.DataGridView();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.lbAddTable = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btAddToProject = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnSelectFile = new System.Windows.Forms.Panel();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.cmbEncoding = new System.Windows.Forms.ComboBox();
            this.cbTabbed = new System.Windows.Forms.CheckBox();
            this.btnSubmitCSVFile = new System.Windows.Forms.Button();
            this.lbSelectedChar = new System.Windows.Forms.Label();
            this.txtbCSVsymbol = new System.Windows.Forms.TextBox();
            this.cbFirstLine = new System.Windows.Forms.CheckBox();
            this.paneldm1 = new System.Windows.Forms.Panel();
            this.lbSelectFileTitle = new System.Windows.Forms.Label();
            this.txtbSelectedFile = new System.Windows.Forms.TextBox();
            this.lbSelectFile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnDataLoaded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).BeginInit();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            this.pnTitle.SuspendLayout();
            this.pnSelectFile.SuspendLayout();
            this.paneldm1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "dfgdfg";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.dgRes);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 168);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 468);
            this.pnDataLoaded.TabIndex = 4;
            this.pnDataLoaded.Visible = false;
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
            this.dgRes.Size = new System.Drawing.Size(624, 408);
            this.dgRes.TabIndex = 11;
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 432);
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
            this.lbAddTable.Size = new System.Drawing.Size(195, 26);
            this.lbAddTable.TabIndex = 0;
            this.lbAddTable.Text = "label1";
            this.lbAddTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbTableName.Location = new System.Drawing.Point(208, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(212, 22);
            this.txtbTableName.TabIndex = 1;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAddToProject.Location = new System.Drawing.Point(427, 5);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(192, 26);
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
            this.lb_ResTitile.Text = "label1";
            this.lb_ResTitile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // pnSelectFile
            // 
            this.pnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnSelectFile, null);
            this.pnSelectFile.Controls.Add(this.btnSelectFile);
            this.pnSelectFile.Controls.Add(this.lblEncoding);
            this.pnSelectFile.Controls.Add(this.cmbEncoding);
            this.pnSelectFile.Controls.Add(this.cbTabbed);
            this.pnSelectFile.Controls.Add(this.btnSubmitCSVFile);
            this.pnSelectFile.Controls.Add(this.lbSelectedChar);
            this.pnSelectFile.Controls.Add(this.txtbCSVsymbol);
            this.pnSelectFile.Controls.Add(this.cbFirstLine);
            this.pnSelectFile.Controls.Add(this.paneldm1);
            this.pnSelectFile.Controls.Add(this.txtbSelectedFile);
            this.pnSelectFile.Controls.Add(this.lbSelectFile);
            this.pnSelectFile.Location = new System.Drawing.Point(8, 48);
            this.pnSelectFile.Name = "pnSelectFile";
            this.pnSelectFile.Size = new System.Drawing.Size(624, 112);
            this.pnSelectFile.TabIndex = 3;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSelectFile, null);
            this.btnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSelectFile.Location = new System.Drawing.Point(422, 49);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(28, 24);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lblEncoding
            // 
            this.lblEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lblEncoding, null);
            this.lblEncoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblEncoding.Location = new System.Drawing.Point(456, 30);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(156, 16);
            this.lblEncoding.TabIndex = 9;
            this.lblEncoding.Text = "lblEncoding";
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cmbEncoding, null);
            this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cmbEncoding.Location = new System.Drawing.Point(456, 49);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(156, 24);
            this.cmbEncoding.TabIndex = 7;
            // 
            // cbTabbed
            // 
            this.cbTabbed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cbTabbed, null);
            this.cbTabbed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbTabbed.Location = new System.Drawing.Point(250, 75);
            this.cbTabbed.Name = "cbTabbed";
            this.cbTabbed.Size = new System.Drawing.Size(152, 32);
            this.cbTabbed.TabIndex = 3;
            // 
            // btnSubmitCSVFile
            // 
            this.btnSubmitCSVFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSubmitCSVFile, null);
            this.btnSubmitCSVFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSubmitCSVFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSubmitCSVFile.Location = new System.Drawing.Point(528, 78);
            this.btnSubmitCSVFile.Name = "btnSubmitCSVFile";
            this.btnSubmitCSVFile.Size = new System.Drawing.Size(84, 26);
            this.btnSubmitCSVFile.TabIndex = 8;
            this.btnSubmitCSVFile.Text = "Go";
            this.btnSubmitCSVFile.Click += new System.EventHandler(this.btnSubmitCSVFile_Click);
            // 
            // lbSelectedChar
            // 
            this.lbSelectedChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lbSelectedChar, null);
            this.lbSelectedChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectedChar.Location = new System.Drawing.Point(406, 75);
            this.lbSelectedChar.Name = "lbSelectedChar";
            this.lbSelectedChar.Size = new System.Drawing.Size(91, 32);
            this.lbSelectedChar.TabIndex = 4;
            this.lbSelectedChar.Text = "label1";
            this.lbSelectedChar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbCSVsymbol
            // 
            this.txtbCSVsymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbCSVsymbol, null);
            this.txtbCSVsymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbCSVsymbol.Location = new System.Drawing.Point(500, 78);
            this.txtbCSVsymbol.MaxLength = 1;
            this.txtbCSVsymbol.Name = "txtbCSVsymbol";
            this.txtbCSVsymbol.Size = new System.Drawing.Size(18, 26);
            this.txtbCSVsymbol.TabIndex = 5;
            this.txtbCSVsymbol.Text = ";";
            this.txtbCSVsymbol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbFirstLine
            // 
            this.balloonToolTip1.SetBalloonText(this.cbFirstLine, null);
            this.cbFirstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbFirstLine.Location = new System.Drawing.Point(8, 75);
            this.cbFirstLine.Name = "cbFirstLine";
            this.cbFirstLine.Size = new System.Drawing.Size(238, 32);
            this.cbFirstLine.TabIndex = 6;
            this.cbFirstLine.Text = "cbFirstLine";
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
            // txtbSelectedFile
            // 
            this.txtbSelectedFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbSelectedFile, null);
            this.txtbSelectedFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbSelectedFile.Location = new System.Drawing.Point(8, 50);
            this.txtbSelectedFile.Name = "txtbSelectedFile";
            this.txtbSelectedFile.Size = new System.Drawing.Size(415, 22);
            this.txtbSelectedFile.TabIndex = 1;
            // 
            // lbSelectFile
            // 
            this.balloonToolTip1.SetBalloonText(this.lbSelectFile, null);
            this.lbSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelectFile.Location = new System.Drawing.Point(8, 31);
            this.lbSelectFile.Name = "lbSelectFile";
            this.lbSelectFile.Size = new System.Drawing.Size(394, 16);
            this.lbSelectFile.TabIndex = 0;
            this.lbSelectFile.Text = "label1";
            // 
            // uc_csv
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectFile);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_csv";
            this.Size = new System.Drawing.Size(640, 640);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnDataLoaded.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).EndInit();
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.pn_res.ResumeLayout(false);
            this.pnTitle.ResumeLayout(false);
            this.pnSelectFile.ResumeLayout(false);
            this.pnSelectFile.PerformLayout();
            this.paneldm1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region InitLabels

        private void InitLabels()
        {
            this.lbTitle.Text = Form1.dm("labelImportCSV");
            this.lbSelectFileTitle.Text = Form1.dm("fileandparamChoice");
            this.cbFirstLine.Text = Form1.dm("firstLineContainsHeader");
            this.balloonToolTip1.SetBalloonText(this.cbFirstLine, Form1.dm("firstLineContainsHeaderHelp"));
            this.lblEncoding.Text = Form1.dm("uc_csv.lblEncoding");
            this.lbSelectedChar.Text = Form1.dm("separatorChar");
            this.balloonToolTip1.SetBalloonText(this.txtbCSVsymbol, Form1.dm("separatorCharHelp"));
            this.btnSubmitCSVFile.Text = Form1.dm("submit");
            this.balloonToolTip1.SetBalloonText(this.txtbSelectedFile, Form1.dm("selectCSVFileHelp"));
            this.balloonToolTip1.SetBalloonText(this.btnSelectFile, Form1.dm("selectCSVFileHelp"));
            this.lb_ResTitile.Text = Form1.dm("data");
            this.lbSelectFile.Text = Form1.dm("selectFile");
            this.btAddToProject.Text = Form1.dm("add2project");
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, Form1.dm("add2projectHelp"));
            this.lbAddTable.Text = Form1.dm("lbAddTable");
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, Form1.dm("lbAddTableHelp"));
            this.cbTabbed.Text = Form1.dm("tabbedDelimeter");
        }

        #endregion

        private bool ValidateCSVInput()
        {
            bool bFlag = true;

            if (!DBImport.Classes.cS_Data.FileExists(this.txtbSelectedFile.Text))
            {
                bFlag = false;
                MessageBox.Show(Form1.dm("fileDoesNotExist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            if (this.txtbCSVsymbol.Text.Length == 0)
            {
                bFlag = false;
                MessageBox.Show(Form1.dm("delimiterDoesNotExist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bFlag;
        }

        private void ImmportCSVFile(string filename, char delimiterChar, Encoding enc)
        {
            DBImport.FileParsers.TextFieldParser tfp = new DBImport.FileParsers.TextFieldParser(filename);
            tfp.Delimeter = delimiterChar;

            DBImport.FileParsers.TextFieldCollection tfc = new DBImport.FileParsers.TextFieldCollection();
            int cntCol = this.CountColumnsInCSVFiles(filename, delimiterChar, enc);
            if (cntCol == 0)
            {
                return;
            }
            if (this.cbFirstLine.Checked)
            {
                string[] colStr = this.GetColumnNamesFromCSVFiles(filename, delimiterChar, enc);
                if (colStr == null)
                {
                    return;
                }
                if (colStr != null)
                {
                    for (int i = 0; i < colStr.Length; i++)
                    {
                        tfc.Add(new DBImport.FileParsers.TextField(colStr[i].ToString(), System.TypeCode.String, false));
                    }
                }
            }
            else
            {
                for (int i = 1; i <= cntCol; i++)
                {
                    tfc.Add(new DBImport.FileParsers.TextField("Col " + i, System.TypeCode.String, false));
                }
            }

            tfp.TextFields = tfc;
            tfp.RecordFailed += new DBImport.FileParsers.RecordFailedHandler(tfp_RecordFailed);

            try
            {
                DateTime dtStart = DateTime.Now;
                DataTable dt = tfp.ParseToDataTable(enc);
                TimeSpan ts = DateTime.Now - dtStart;

                this.dgRes.DataSource = dt;

                if (cbFirstLine.Checked)
                {
                    // if the first read line was the header,
                    // we remove it
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                }

                this.WorkingDataset.Tables.Clear();
                this.WorkingDataset.Tables.Add(dt);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private int CountColumnsInCSVFiles(string filename, char delimiterChar, Encoding enc)
        {
            int cntCol = 0;

            try
            {
                string[] colStrArrays;
                string strHeader;
                using (StreamReader sRdr = new StreamReader(filename, enc))
                {
                    strHeader = sRdr.ReadLine();
                }

                /*
                 * the case delimiter character is the tab '\t'
                */
                if (delimiterChar == '\t'.ToString().ToCharArray()[0])
                {
                    while (strHeader.IndexOf("\t\t") >= 0)
                    {
                        strHeader = strHeader.Replace("\t\t", "\t");
                    }
                }

                // Parse the Header (first) line
                colStrArrays = strHeader.Split(delimiterChar);
                cntCol = colStrArrays.Length;
            }
            catch (Exception e)
            {
                MessageBox.Show(Form1.dm("The file could not be read:") + System.Environment.NewLine + e.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return cntCol;
        }

        private string[] GetColumnNamesFromCSVFiles(string filename, char delimiterChar, Encoding enc)
        {
            string[] colStrArrays = null;

            try
            {
                string strHeader;
                using (StreamReader sRdr = new StreamReader(filename, enc))
                {
                    strHeader = sRdr.ReadLine();
                }

                /*
                 * the case the delimiter character is the tab '\t'
                 */
                if (delimiterChar == '\t'.ToString().ToCharArray()[0])
                {
                    while (strHeader.IndexOf("\t\t") >= 0)
                    {
                        strHeader = strHeader.Replace("\t\t", "\t");
                    }
                }

                colStrArrays = strHeader.Split(delimiterChar);
            }
            catch (Exception e)
            {
                MessageBox.Show(Form1.dm("The file could not be read:") + System.Environment.NewLine + e.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return colStrArrays;
        }

        void tfp_RecordFailed(ref int CurrentLineNumber, string LineText, string ErrorMessage, ref bool Continue)
        {
            MessageBox.Show(Form1.dm("error") + ": " + ErrorMessage + System.Environment.NewLine + Form1.dm("Line") + ": " + LineText);
        }

        private void FillTheEncodingCombo()
        {
            this.cmbEncoding.Items.Clear();

            System.Text.Encoding encAscii = Encoding.ASCII;
            DBImport.Classes.ComboBoxItem cbAscii = new DBImport.Classes.ComboBoxItem(encAscii.EncodingName, encAscii);
            this.cmbEncoding.Items.Add(cbAscii);

            System.Text.Encoding encUTF8 = Encoding.UTF8;
            DBImport.Classes.ComboBoxItem cbUTF8 = new DBImport.Classes.ComboBoxItem(encUTF8.EncodingName, encUTF8);
            this.cmbEncoding.Items.Add(cbUTF8);

            System.Text.Encoding encGreekDos = Encoding.GetEncoding(737);
            DBImport.Classes.ComboBoxItem cbGreekDos = new DBImport.Classes.ComboBoxItem(Form1.dm("Greek DOS"), encGreekDos);
            this.cmbEncoding.Items.Add(cbGreekDos);

            System.Text.Encoding encFromWin1253 = Encoding.GetEncoding("windows-1253");
            DBImport.Classes.ComboBoxItem cbFromWin1253 = new DBImport.Classes.ComboBoxItem(Form1.dm("windows-1253"), encFromWin1253);
            this.cmbEncoding.Items.Add(cbFromWin1253);

            this.cmbEncoding.SelectedIndex = 1; // default the UTF-8 Encoding
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if (this.cmbEncoding.Items.Count == 0)
            {
                this.FillTheEncodingCombo();
            }

            this.openFileDialog1.Title = Form1.dm("selectCSVFileHelp");
            this.openFileDialog1.Filter = "CSV|*.csv|All Files|*.*";
            this.openFileDialog1.ShowDialog(this);
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.txtbSelectedFile.Text = this.openFileDialog1.FileName;
        }

        private void btnSubmitCSVFile_Click(object sender, EventArgs e)
        {
            this.pnDataLoaded.Visible = this.ValidateCSVInput();
            if (this.pnDataLoaded.Visible)
            {
                if (this.cmbEncoding.SelectedItem == null)
                {
                    this.FillTheEncodingCombo();
                }

                Encoding encoding = null;
                encoding = (Encoding)((DBImport.Classes.ComboBoxItem)this.cmbEncoding.SelectedItem).Tag;

                if (this.cbTabbed.Checked)
                {
                    this.ImmportCSVFile(this.txtbSelectedFile.Text, '\t'.ToString().ToCharArray()[0], encoding);
                }
                else
                {
                    this.ImmportCSVFile(this.txtbSelectedFile.Text, this.txtbCSVsymbol.Text.ToCharArray()[0], encoding);
                }
            }
        }

        private void btAddToProject_Click(object sender, EventArgs e)
        {
            this.UpdateDataset(this.txtbTableName.Text, this.txtbSelectedFile.Text, "ImportFromCSV");
        }
    }
}
