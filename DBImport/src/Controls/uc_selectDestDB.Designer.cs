namespace DBImport.Controls
{
    partial class uc_selectDestDB
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_selectDestDB));
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnSelectSqlServer = new System.Windows.Forms.Panel();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.lbNewDB = new System.Windows.Forms.Label();
            this.txtbNewDB = new System.Windows.Forms.TextBox();
            this.lbCurrentDB = new System.Windows.Forms.Label();
            this.txtbCurrentDB = new System.Windows.Forms.TextBox();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.btUpdateProject = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ILFields = new System.Windows.Forms.ImageList(this.components);
            this.lblDBConnectionInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnDataLoaded.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbTitle, null);
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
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
            this.pnTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTitle.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pnTitle, null);
            this.pnTitle.Controls.Add(this.lbTitle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(640, 40);
            this.pnTitle.TabIndex = 2;
            // 
            // pnSelectSqlServer
            // 
            this.pnSelectSqlServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnSelectSqlServer, null);
            this.pnSelectSqlServer.Location = new System.Drawing.Point(8, 48);
            this.pnSelectSqlServer.Name = "pnSelectSqlServer";
            this.pnSelectSqlServer.Size = new System.Drawing.Size(624, 296);
            this.pnSelectSqlServer.TabIndex = 0;
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.lbNewDB);
            this.pnDataLoaded.Controls.Add(this.txtbNewDB);
            this.pnDataLoaded.Controls.Add(this.lbCurrentDB);
            this.pnDataLoaded.Controls.Add(this.txtbCurrentDB);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 384);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 248);
            this.pnDataLoaded.TabIndex = 4;
            this.pnDataLoaded.Visible = false;
            // 
            // lbNewDB
            // 
            this.lbNewDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbNewDB.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbNewDB, null);
            this.lbNewDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbNewDB.Image = ((System.Drawing.Image)(resources.GetObject("lbNewDB.Image")));
            this.lbNewDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNewDB.Location = new System.Drawing.Point(8, 70);
            this.lbNewDB.Name = "lbNewDB";
            this.lbNewDB.Size = new System.Drawing.Size(193, 22);
            this.lbNewDB.TabIndex = 2;
            this.lbNewDB.Text = "label1";
            this.lbNewDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbNewDB
            // 
            this.txtbNewDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbNewDB, null);
            this.txtbNewDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbNewDB.Location = new System.Drawing.Point(208, 70);
            this.txtbNewDB.Name = "txtbNewDB";
            this.txtbNewDB.Size = new System.Drawing.Size(410, 22);
            this.txtbNewDB.TabIndex = 3;
            // 
            // lbCurrentDB
            // 
            this.lbCurrentDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCurrentDB.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbCurrentDB, null);
            this.lbCurrentDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbCurrentDB.Image = ((System.Drawing.Image)(resources.GetObject("lbCurrentDB.Image")));
            this.lbCurrentDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurrentDB.Location = new System.Drawing.Point(8, 42);
            this.lbCurrentDB.Name = "lbCurrentDB";
            this.lbCurrentDB.Size = new System.Drawing.Size(193, 22);
            this.lbCurrentDB.TabIndex = 0;
            this.lbCurrentDB.Text = "label1";
            this.lbCurrentDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbCurrentDB
            // 
            this.txtbCurrentDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbCurrentDB, null);
            this.txtbCurrentDB.Enabled = false;
            this.txtbCurrentDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbCurrentDB.Location = new System.Drawing.Point(208, 42);
            this.txtbCurrentDB.Name = "txtbCurrentDB";
            this.txtbCurrentDB.Size = new System.Drawing.Size(410, 22);
            this.txtbCurrentDB.TabIndex = 1;
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.btUpdateProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 212);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 10;
            // 
            // btUpdateProject
            // 
            this.btUpdateProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btUpdateProject, null);
            this.btUpdateProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btUpdateProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btUpdateProject.Location = new System.Drawing.Point(346, 5);
            this.btUpdateProject.Name = "btUpdateProject";
            this.btUpdateProject.Size = new System.Drawing.Size(272, 26);
            this.btUpdateProject.TabIndex = 0;
            this.btUpdateProject.Text = "Update Project";
            this.btUpdateProject.Click += new System.EventHandler(this.btUpdateProject_Click);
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
            // lblDBConnectionInfo
            // 
            this.lblDBConnectionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.lblDBConnectionInfo, null);
            this.lblDBConnectionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblDBConnectionInfo.Location = new System.Drawing.Point(8, 347);
            this.lblDBConnectionInfo.Name = "lblDBConnectionInfo";
            this.lblDBConnectionInfo.Size = new System.Drawing.Size(624, 34);
            this.lblDBConnectionInfo.TabIndex = 5;
            this.lblDBConnectionInfo.Text = "label1";
            // 
            // uc_selectDestDB
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.lblDBConnectionInfo);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectSqlServer);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_selectDestDB";
            this.Size = new System.Drawing.Size(640, 640);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.uc_selectDestDB_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnDataLoaded.ResumeLayout(false);
            this.pnDataLoaded.PerformLayout();
            this.pnAddTable.ResumeLayout(false);
            this.pn_res.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.Panel pn_res;
        private System.Windows.Forms.Label lb_ResTitile;
        private System.Windows.Forms.Panel pnAddTable;
        private System.Windows.Forms.ImageList ILFields;
        private System.Windows.Forms.Panel pnSelectSqlServer;
        private System.Windows.Forms.Label lbCurrentDB;
        private System.Windows.Forms.TextBox txtbCurrentDB;
        private System.Windows.Forms.Label lbNewDB;
        private System.Windows.Forms.TextBox txtbNewDB;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDBConnectionInfo;
        private System.Windows.Forms.Button btUpdateProject;
    }
}
