#pragma warning disable CS0109

using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.Drawing;
using System.Net;

namespace DBImport.Controls
{
    public class uc_selectSqlServerDB: uc_Base,ISingleSelectorProvider
	{ 
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Panel pnDataLoaded;
        System.Windows.Forms.Panel pn_res;
        System.Windows.Forms.Label lb_ResTitile;
        System.Windows.Forms.Panel pnAddTable;
        System.Windows.Forms.TextBox txtbTableName;
        System.Windows.Forms.TreeView tvSQLServers;
        System.Windows.Forms.ImageList ILDbs;
        System.Windows.Forms.Label lbUsername;
        System.Windows.Forms.Label lbPass;
        System.Windows.Forms.Panel pnConnectToSQL;
        System.Windows.Forms.Panel panel2;
        System.Windows.Forms.Label lbConnectToSQL;
        System.Windows.Forms.CheckBox cbWindowsSecurity;
        System.Windows.Forms.Button btnConnect2SQLServer;
        System.Windows.Forms.TextBox txtBPassword;
        System.Windows.Forms.TextBox txtBUserName;
        System.Windows.Forms.Label lbSelServ;
        System.Windows.Forms.Button btSelectServer;
        System.Windows.Forms.Button btnRefresh;
        System.Windows.Forms.Button btnAddServer;
        System.Windows.Forms.TextBox txtbAddServer;
        Button btnCreateConnString;
        TextBox txtBCatalog;

        System.Windows.Forms.Label lbSourceCatalogue;
        private PleaseWaitForm plswaitFrm;

        delegate void myDelegate();

        private System.Collections.ArrayList dispServersAndInstances;

        private bool selectOnlyServer;
        private Classes.SqlServerInfo _selServer;
        private string _selCatalogue;
        private bool _usingSMO_DMO;

        // Constructor
        public uc_selectSqlServerDB()
        {
            InitializeComponent();
            InitLabels();

            dispServersAndInstances = new System.Collections.ArrayList();
            try {
                findSQLServersUsingSMO_DMO();
            } catch {
                findSQLServers();
            }
        }

        // Constructor
        public uc_selectSqlServerDB(bool _selectOnlyServer, bool UseSQLSMO_DMO, bool minimalMode)
        {
            InitializeComponent();
            InitLabels();

            this.selectOnlyServer = _selectOnlyServer;

            dispServersAndInstances = new System.Collections.ArrayList();

            if (UseSQLSMO_DMO == true)
                findSQLServersUsingSMO_DMO();
            else
                findSQLServers();

            this.pnAddTable.Visible = !minimalMode;
            this.txtBCatalog.Visible = !minimalMode;
            this.btnCreateConnString.Visible = !minimalMode;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}

	    void InitializeComponent()
	    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_selectSqlServerDB));
            this.ILDbs = new System.Windows.Forms.ImageList(this.components);
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.btnAddServer = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnConnectToSQL = new System.Windows.Forms.Panel();
            this.txtBCatalog = new System.Windows.Forms.TextBox();
            this.btnCreateConnString = new System.Windows.Forms.Button();
            this.cbWindowsSecurity = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbConnectToSQL = new System.Windows.Forms.Label();
            this.txtBUserName = new System.Windows.Forms.TextBox();
            this.lbUsername = new System.Windows.Forms.Label();
            this.txtBPassword = new System.Windows.Forms.TextBox();
            this.btnConnect2SQLServer = new System.Windows.Forms.Button();
            this.lbPass = new System.Windows.Forms.Label();
            this.lbSourceCatalogue = new System.Windows.Forms.Label();
            this.tvSQLServers = new System.Windows.Forms.TreeView();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.lbSelServ = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btSelectServer = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            this.txtbAddServer = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnDataLoaded.SuspendLayout();
            this.pnConnectToSQL.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
            this.SuspendLayout();
            // 
            // ILDbs
            // 
            this.ILDbs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILDbs.ImageStream")));
            this.ILDbs.TransparentColor = System.Drawing.Color.Transparent;
            this.ILDbs.Images.SetKeyName(0, "");
            this.ILDbs.Images.SetKeyName(1, "");
            this.ILDbs.Images.SetKeyName(2, "");
            this.ILDbs.Images.SetKeyName(3, "");
            this.ILDbs.Images.SetKeyName(4, "");
            // 
            // pnDataLoaded
            // 
            this.pnDataLoaded.AutoScroll = true;
            this.pnDataLoaded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.btnAddServer);
            this.pnDataLoaded.Controls.Add(this.btnRefresh);
            this.pnDataLoaded.Controls.Add(this.pnConnectToSQL);
            this.pnDataLoaded.Controls.Add(this.lbSourceCatalogue);
            this.pnDataLoaded.Controls.Add(this.tvSQLServers);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Controls.Add(this.txtbAddServer);
            this.pnDataLoaded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDataLoaded.Location = new System.Drawing.Point(0, 0);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 288);
            this.pnDataLoaded.TabIndex = 4;
            // 
            // btnAddServer
            // 
            this.btnAddServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnAddServer, null);
            this.btnAddServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnAddServer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddServer.Location = new System.Drawing.Point(227, 47);
            this.btnAddServer.Name = "btnAddServer";
            this.btnAddServer.Size = new System.Drawing.Size(95, 24);
            this.btnAddServer.TabIndex = 2;
            this.btnAddServer.Text = "Add";
            this.btnAddServer.Click += new System.EventHandler(this.btnAddServer_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnRefresh, null);
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.Location = new System.Drawing.Point(194, 220);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(128, 26);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnConnectToSQL
            // 
            this.pnConnectToSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnConnectToSQL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.balloonToolTip1.SetBalloonText(this.pnConnectToSQL, null);
            this.pnConnectToSQL.Controls.Add(this.txtBCatalog);
            this.pnConnectToSQL.Controls.Add(this.btnCreateConnString);
            this.pnConnectToSQL.Controls.Add(this.cbWindowsSecurity);
            this.pnConnectToSQL.Controls.Add(this.panel2);
            this.pnConnectToSQL.Controls.Add(this.txtBUserName);
            this.pnConnectToSQL.Controls.Add(this.lbUsername);
            this.pnConnectToSQL.Controls.Add(this.txtBPassword);
            this.pnConnectToSQL.Controls.Add(this.btnConnect2SQLServer);
            this.pnConnectToSQL.Controls.Add(this.lbPass);
            this.pnConnectToSQL.Location = new System.Drawing.Point(330, 48);
            this.pnConnectToSQL.Name = "pnConnectToSQL";
            this.pnConnectToSQL.Size = new System.Drawing.Size(288, 202);
            this.pnConnectToSQL.TabIndex = 22;
            this.pnConnectToSQL.Visible = false;
            // 
            // txtBCatalog
            // 
            this.txtBCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtBCatalog, null);
            this.txtBCatalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtBCatalog.Location = new System.Drawing.Point(8, 140);
            this.txtBCatalog.Name = "txtBCatalog";
            this.txtBCatalog.Size = new System.Drawing.Size(120, 22);
            this.txtBCatalog.TabIndex = 24;
            this.txtBCatalog.Visible = false;
            // 
            // btnCreateConnString
            // 
            this.btnCreateConnString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnCreateConnString, null);
            this.btnCreateConnString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCreateConnString.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreateConnString.Location = new System.Drawing.Point(134, 139);
            this.btnCreateConnString.Name = "btnCreateConnString";
            this.btnCreateConnString.Size = new System.Drawing.Size(146, 24);
            this.btnCreateConnString.TabIndex = 23;
            this.btnCreateConnString.Text = "Create Conn String";
            this.btnCreateConnString.Visible = false;
            this.btnCreateConnString.Click += new System.EventHandler(this.btnCreateConnString_Click);
            // 
            // cbWindowsSecurity
            // 
            this.cbWindowsSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWindowsSecurity.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.cbWindowsSecurity, null);
            this.cbWindowsSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbWindowsSecurity.Location = new System.Drawing.Point(8, 28);
            this.cbWindowsSecurity.Name = "cbWindowsSecurity";
            this.cbWindowsSecurity.Size = new System.Drawing.Size(272, 21);
            this.cbWindowsSecurity.TabIndex = 0;
            this.cbWindowsSecurity.Text = "checkBox1";
            this.cbWindowsSecurity.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.panel2, null);
            this.panel2.Controls.Add(this.lbConnectToSQL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(288, 24);
            this.panel2.TabIndex = 22;
            // 
            // lbConnectToSQL
            // 
            this.balloonToolTip1.SetBalloonText(this.lbConnectToSQL, null);
            this.lbConnectToSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbConnectToSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbConnectToSQL.ForeColor = System.Drawing.Color.White;
            this.lbConnectToSQL.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectToSQL.Image")));
            this.lbConnectToSQL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbConnectToSQL.Location = new System.Drawing.Point(0, 0);
            this.lbConnectToSQL.Name = "lbConnectToSQL";
            this.lbConnectToSQL.Size = new System.Drawing.Size(288, 24);
            this.lbConnectToSQL.TabIndex = 0;
            this.lbConnectToSQL.Text = "label1";
            this.lbConnectToSQL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBUserName
            // 
            this.txtBUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtBUserName, null);
            this.txtBUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtBUserName.Location = new System.Drawing.Point(9, 71);
            this.txtBUserName.Name = "txtBUserName";
            this.txtBUserName.Size = new System.Drawing.Size(272, 22);
            this.txtBUserName.TabIndex = 2;
            this.txtBUserName.Text = "sa";
            // 
            // lbUsername
            // 
            this.lbUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsername.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbUsername, null);
            this.lbUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbUsername.Location = new System.Drawing.Point(8, 53);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(272, 16);
            this.lbUsername.TabIndex = 1;
            this.lbUsername.Text = "label1";
            // 
            // txtBPassword
            // 
            this.txtBPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtBPassword, null);
            this.txtBPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtBPassword.Location = new System.Drawing.Point(8, 110);
            this.txtBPassword.Name = "txtBPassword";
            this.txtBPassword.PasswordChar = '*';
            this.txtBPassword.Size = new System.Drawing.Size(272, 22);
            this.txtBPassword.TabIndex = 4;
            // 
            // btnConnect2SQLServer
            // 
            this.btnConnect2SQLServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnConnect2SQLServer, null);
            this.btnConnect2SQLServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnConnect2SQLServer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect2SQLServer.Location = new System.Drawing.Point(8, 172);
            this.btnConnect2SQLServer.Name = "btnConnect2SQLServer";
            this.btnConnect2SQLServer.Size = new System.Drawing.Size(272, 26);
            this.btnConnect2SQLServer.TabIndex = 5;
            this.btnConnect2SQLServer.Text = "Connect 2 SQL Server";
            this.btnConnect2SQLServer.Click += new System.EventHandler(this.btnConnect2SQLServer_Click);
            // 
            // lbPass
            // 
            this.lbPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPass.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbPass, null);
            this.lbPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbPass.Location = new System.Drawing.Point(8, 93);
            this.lbPass.Name = "lbPass";
            this.lbPass.Size = new System.Drawing.Size(272, 16);
            this.lbPass.TabIndex = 3;
            this.lbPass.Text = "label1";
            // 
            // lbSourceCatalogue
            // 
            this.lbSourceCatalogue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSourceCatalogue.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSourceCatalogue, null);
            this.lbSourceCatalogue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSourceCatalogue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSourceCatalogue.Location = new System.Drawing.Point(8, 28);
            this.lbSourceCatalogue.Name = "lbSourceCatalogue";
            this.lbSourceCatalogue.Size = new System.Drawing.Size(314, 16);
            this.lbSourceCatalogue.TabIndex = 0;
            this.lbSourceCatalogue.Text = "label1";
            this.lbSourceCatalogue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvSQLServers
            // 
            this.tvSQLServers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.tvSQLServers, null);
            this.tvSQLServers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvSQLServers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.tvSQLServers.HideSelection = false;
            this.tvSQLServers.Location = new System.Drawing.Point(8, 72);
            this.tvSQLServers.Name = "tvSQLServers";
            this.tvSQLServers.ShowLines = false;
            this.tvSQLServers.Size = new System.Drawing.Size(314, 144);
            this.tvSQLServers.Sorted = true;
            this.tvSQLServers.TabIndex = 3;
            this.tvSQLServers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSQLServers_AfterSelect);
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbSelServ);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btSelectServer);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 252);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 10;
            // 
            // lbSelServ
            // 
            this.lbSelServ.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbSelServ, null);
            this.lbSelServ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSelServ.Image = ((System.Drawing.Image)(resources.GetObject("lbSelServ.Image")));
            this.lbSelServ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSelServ.Location = new System.Drawing.Point(8, 5);
            this.lbSelServ.Name = "lbSelServ";
            this.lbSelServ.Size = new System.Drawing.Size(144, 26);
            this.lbSelServ.TabIndex = 0;
            this.lbSelServ.Text = "label1";
            this.lbSelServ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbTableName.Location = new System.Drawing.Point(159, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(301, 22);
            this.txtbTableName.TabIndex = 1;
            this.txtbTableName.TextChanged += new System.EventHandler(this.txtbTableName_TextChanged);
            // 
            // btSelectServer
            // 
            this.btSelectServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btSelectServer, null);
            this.btSelectServer.Enabled = false;
            this.btSelectServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btSelectServer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSelectServer.Location = new System.Drawing.Point(466, 5);
            this.btSelectServer.Name = "btSelectServer";
            this.btSelectServer.Size = new System.Drawing.Size(152, 26);
            this.btSelectServer.TabIndex = 2;
            this.btSelectServer.Text = "Select Server";
            this.btSelectServer.Click += new System.EventHandler(this.btSelectServer_Click);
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
            // txtbAddServer
            // 
            this.txtbAddServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbAddServer, null);
            this.txtbAddServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtbAddServer.Location = new System.Drawing.Point(8, 48);
            this.txtbAddServer.Name = "txtbAddServer";
            this.txtbAddServer.Size = new System.Drawing.Size(219, 22);
            this.txtbAddServer.TabIndex = 1;
            this.txtbAddServer.TextChanged += new System.EventHandler(this.txtbAddServer_TextChanged);
            this.txtbAddServer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbAddServer_KeyDown);
            // 
            // uc_selectSqlServerDB
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnDataLoaded);
            this.Location = new System.Drawing.Point(50, 100);
            this.Name = "uc_selectSqlServerDB";
            this.Size = new System.Drawing.Size(624, 288);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnDataLoaded.ResumeLayout(false);
            this.pnDataLoaded.PerformLayout();
            this.pnConnectToSQL.ResumeLayout(false);
            this.pnConnectToSQL.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.pn_res.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Public Properties

        public string conString
        {
            get {

                if (_selServer != null && _selCatalogue != null) {
                    string conString;
                    string instanceName = _selServer.InstanceName;

                    if (instanceName == "MSSQLSERVER" )
                        instanceName = "";
                    
                    string DataSource = null;
                    if (_selServer.ServerName.Length > 0) {
                        if (instanceName != null && instanceName.Length > 0)
                            DataSource = _selServer.ServerName + "\\" + instanceName;
                        else
                            DataSource = _selServer.ServerName;
                    } else {
                        DataSource = instanceName;
                    }

                    if (_selServer.UserId.Length == 0)
                        conString = "Provider=sqloledb;Data Source=" + DataSource + ";Initial Catalog=" + _selCatalogue + ";Integrated Security=SSPI;";
                    else
                        conString = "Provider=sqloledb;Data Source=" + DataSource + "; Initial Catalog=" + _selCatalogue + ";User Id=" + _selServer.UserId + ";Password=" + _selServer.Password + ";";

                    if (_selServer.TestConnection())
                        return conString;

                    return null;
                } else
                    return null;
            }
        }
		#endregion Public Properties

        #region Controls
        void InitLabels()
		{
			//Set User Interface Language
			lbUsername.Text = Form1.dm("username");
			lbPass.Text = Form1.dm("password");
			lbConnectToSQL.Text = Form1.dm("ConnectToSQL");
			cbWindowsSecurity.Text = Form1.dm("Integrated (Windows) Security");
			balloonToolTip1.SetBalloonText(cbWindowsSecurity, Form1.dm("Integrated (Windows) Security Help"));
			btnConnect2SQLServer.Text = Form1.dm("Connect2SQLServer");
			lbSourceCatalogue.Text = Form1.dm("SourceServerAndCatalogue");
			lb_ResTitile.Text = Form1.dm("SelectServerandCatalogue");
			lbSelServ.Text = Form1.dm("selectedServer");
			btSelectServer.Text = Form1.dm("SelectDB");
			btnRefresh.Text = Form1.dm("refresh");
			balloonToolTip1.SetBalloonText(btnRefresh, Form1.dm("refreshServersHelp"));
			btnAddServer.Text = Form1.dm("addServer");
			balloonToolTip1.SetBalloonText(btnAddServer, Form1.dm("addServerHelp"));
			balloonToolTip1.SetBalloonText(txtbAddServer, Form1.dm("addServerHelp"));
		}

		//Old find SQL server procedure
        //Slow but works on all SQL Servers
        //We will keep it as a backup
        void findSQLServers()
        {
            bool errFlag = false;
            tvSQLServers.Nodes.Clear();
            tvSQLServers.ImageList = ILDbs;
            tvSQLServers.ImageIndex = 0;

            Classes.SqlServerInfo[] sqlDataSources = null;

            try	
            {
                sqlDataSources = Classes.SqlServerInfo.Seek();
            }
            catch 
            {
                // if error occured seeking for SQL Server
                // we just swallow this exception and do not do anything
                errFlag = true;
            }
            finally
            {
                if (errFlag == false)
                {
                    //load data to tree view
                    foreach (Classes.SqlServerInfo server in sqlDataSources)
                    {
                        TreeNode newNode = new TreeNode();
                        newNode.Text = server.ToString();
                        newNode.ImageIndex = 0;
                        newNode.Tag = server;
                        
						//Add nodes
                        tvSQLServers.Nodes.Add(newNode);
                        if(dispServersAndInstances==null)
                            dispServersAndInstances.Add(newNode.Text.ToUpper());
                        else
                        {
                            if(dispServersAndInstances.Contains(newNode.Text.ToUpper())==false)
                                dispServersAndInstances.Add(newNode.Text.ToUpper());
                        }
                    }
                }
                //Get Local SQL Servers
                AddLocalSQLServer();
            }
        }

        //New find SQL server procedure using SMO and DMO
        //This is much faster but possible not have such good 
        //backward compability as the old find procedure
        void findSQLServersUsingSMO_DMO()
        {
            bool errFlag = false;
            _usingSMO_DMO = true;

            plswaitFrm = new PleaseWaitForm();
            Thread PleaseWaitThread = new Thread(new ThreadStart(PleaseWaitFormThreadProc));
            PleaseWaitThread.Start();
            Thread.Sleep(50);

            tvSQLServers.Nodes.Clear();
            tvSQLServers.ImageList = ILDbs;
            tvSQLServers.ImageIndex = 0;

            Classes.c_SqlServerFinder _sqlSMODMOFinder = null;

            try
            {
                _sqlSMODMOFinder = new Classes.c_SqlServerFinder();
            }
            catch (Exception ex)
            {
                _usingSMO_DMO = false;
                errFlag = true;
                throw (ex);
            }
            finally
            {
                if (plswaitFrm.InvokeRequired)
                {
                    myDelegate md = new myDelegate(ClosePleaseWaitForm);
                    plswaitFrm.Invoke(md);
                }

                if (errFlag == false)
                {
                  
                    //load data to tree view
                    foreach (Classes.c_SqlServerFinderItem server in _sqlSMODMOFinder.Items)
                    {
                        TreeNode newNode = new TreeNode();
                        newNode.Text = server.Name;
                        newNode.ImageIndex = 0;
                        newNode.Tag = server;

                        //Add nodes
                        tvSQLServers.Nodes.Add(newNode);
                        if (dispServersAndInstances == null)
                            dispServersAndInstances.Add(newNode.Text.ToUpper());
                        else
                        {
                            if (dispServersAndInstances.Contains(newNode.Text.ToUpper()) == false)
                                dispServersAndInstances.Add(newNode.Text.ToUpper());
                        }
                    }
                }
            }
        }         

        void PleaseWaitFormThreadProc()
        {
            plswaitFrm.ShowDialog();
        }
        void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }

        void tvSQLServers_AfterSelect(object sender, TreeViewEventArgs e)
		{
            try
            {
                if (tvSQLServers.SelectedNode.Nodes.Count == 0 & tvSQLServers.SelectedNode.ImageIndex == 0)
                {
                    pnConnectToSQL.Visible = true;
                    txtbTableName.Text = "";
                    txtBCatalog.Text = "";
                }
                else
                {
                    pnConnectToSQL.Visible = false;

                    _selServer = tvSQLServers.SelectedNode.Parent.Tag as Classes.SqlServerInfo;
                    _selCatalogue = tvSQLServers.SelectedNode.Text;

                    if (conString != null)
                    {
                        txtBCatalog.Text = _selCatalogue;
                        txtbTableName.Text = conString;
                    }
                }
            }
            catch
            {
                txtbTableName.Text = "";
                txtBCatalog.Text = "";
            }
		}

        void btnConnect2SQLServer_Click(object sender, EventArgs e)
        {
            Classes.SqlServerInfo _selServer = new Classes.SqlServerInfo(tvSQLServers.SelectedNode.Text, "");
            tvSQLServers.SelectedNode.Tag = _selServer;
            
            if (_selServer != null)
            {
                if (cbWindowsSecurity.Checked == false )
                {
                    _selServer.UserId = txtBUserName.Text;
                    _selServer.Password = txtBPassword.Text;
                }

                if (_selServer.TestConnection())
                {
                    tvSQLServers.SelectedNode.Nodes.Clear();
                    TreeNode AfterSelectNode = null;

                    //load data to tree view
                    if (selectOnlyServer == false)
                    {

                        foreach (string serverItem in _selServer.Catalogs)
                        {
                            TreeNode newNode = new TreeNode();
                            newNode.Text = serverItem.ToString();
                            newNode.ImageIndex = 1;
                            newNode.SelectedImageIndex = 2- 0;
                            newNode.Tag = serverItem;

                            tvSQLServers.SelectedNode.Nodes.Add(newNode);

                            if (AfterSelectNode == null)
                                AfterSelectNode = newNode;
                        }

                        tvSQLServers.SelectedNode = AfterSelectNode;
                        
                        if (_selServer.Catalogs.Count > 0)
                        {
                            btSelectServer.Enabled = true;
                        }
                    }
                    else {
                        //if we only want the server, not the list of databases
                        this._selServer = _selServer;
                        this.ParentForm.Close();
                    }
                    pnConnectToSQL.Visible = false;
                }
                else
                {
                        MessageBox.Show(Form1.dm("cannotConnect2Server"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Application.DoEvents();
        }

        void btSelectServer_Click(object sender, EventArgs e)
        {
			try
			{
                //do the next step
				((this.Parent).Parent as uc_Base).Step1Completed(txtbTableName.Text, _selCatalogue);
			}
		    catch 
			{
				this.ParentForm.Close();
			}
        }

        void btnRefresh_Click(object sender, EventArgs e)
        {
            txtbAddServer.Clear();
            if (_usingSMO_DMO == true)
                findSQLServersUsingSMO_DMO();
            else
                findSQLServers();

            pnConnectToSQL.Visible = false;
        }
        void btnAddServer_Click(object sender, EventArgs e)
        {
            bool errFlag = false;

            IPAddress ipAdress = null;

            try
            {
                ipAdress = IPAddress.Parse(txtbAddServer.Text);
            }
            catch
            {
                try
                {
                    //if text not  IP Adress then test if it is valid host name
                    IPHostEntry hostInfo = Dns.GetHostEntry(txtbAddServer.Text);
                    foreach (IPAddress addr in hostInfo.AddressList)
                    {
                        ipAdress = addr;
                    }
                }
                catch
                {
                    errFlag = true;
			    }
            }

            if (errFlag == false)
            {
                Classes.SqlServerInfo _selServer = new Classes.SqlServerInfo(ipAdress, "ServerName;" + txtbAddServer.Text + ";");

                TreeNode newNode = new TreeNode();
                newNode.Text = txtbAddServer.Text.ToUpper();
                newNode.ImageIndex = 0;
                newNode.Tag = _selServer;

                if (dispServersAndInstances == null || (dispServersAndInstances != null && !dispServersAndInstances.Contains(newNode.Text.ToUpper())))
                {
                    tvSQLServers.Nodes.Add(newNode);
                    dispServersAndInstances.Add(newNode.Text.ToUpper());
                }
            }
            else
            {
                Classes.SqlServerInfo _selServer = new Classes.SqlServerInfo(txtbAddServer.Text, "",false);

                TreeNode newNode = new TreeNode();
                newNode.Text = txtbAddServer.Text.ToUpper();
                newNode.ImageIndex = 0;
                newNode.Tag = _selServer;

                if (dispServersAndInstances == null || (dispServersAndInstances != null && !dispServersAndInstances.Contains(newNode.Text.ToUpper())))
                {
                    tvSQLServers.Nodes.Add(newNode);
                    dispServersAndInstances.Add(newNode.Text.ToUpper());
                }
            }
        }
        private void AddLocalSQLServer()
        {
            //Add local SQL server to the list
            try
            {
                string machineName = "";

                ArrayList localServerInstances = AddLocalInstances(ref machineName);

                foreach (IPAddress addr in Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                {
                    foreach (string localInstance in localServerInstances)
                    {
                        Classes.SqlServerInfo _selServer = null;

                        TreeNode newNode = new TreeNode();
                        if (machineName == localInstance)
                        {
                            _selServer = new Classes.SqlServerInfo(addr, "servername;" + machineName + ";");
                            newNode.Text = _selServer.ServerName;
                            newNode.ImageIndex = 0;
                            newNode.Tag = _selServer;
                        }
                        else
                        {
                            _selServer = new Classes.SqlServerInfo(addr, "servername;" + machineName + ";" + "instancename;" + localInstance.Substring(localInstance.IndexOf('\\') + 1) + ";");
                            newNode.Text = _selServer.ToString();
                            newNode.ImageIndex = 0;
                            newNode.Tag = _selServer;
                        }
                         //Add nodes
                        if (dispServersAndInstances == null || (dispServersAndInstances != null && !dispServersAndInstances.Contains(newNode.Text)))
                        {
                            tvSQLServers.Nodes.Add(newNode);
                            dispServersAndInstances.Add(newNode.Text);
                        }
                    }
                }
            }
            catch { }
        }

        private ArrayList AddLocalInstances(ref string machineName)
        {
            ArrayList serverInstances = new ArrayList();
            RegistryKey sqlServerKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server");
            String[] sqlInstances = sqlServerKey == null ? null : (String[])sqlServerKey.GetValue("InstalledInstances");

            if (sqlInstances == null)       //if 64-bit machine it seems the registry key is located on an other place....
            {
                RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                RegistryKey sqlServerKey2 = hklm.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server");
                sqlInstances = (String[])sqlServerKey2.GetValue("InstalledInstances");
            }

            if (sqlInstances != null && sqlInstances.Length > 0)
            {
                foreach (string sqlInstance in sqlInstances)
                {
                    if (sqlInstance == "MSSQLSERVER")
                    {
                        serverInstances.Add(System.Environment.MachineName);
                        machineName = System.Environment.MachineName;
                    }
                    else
                    {
                        serverInstances.Add(System.Environment.MachineName + @"\" + sqlInstance);
                    }
                }
            }

            return serverInstances;
        }

        void btnCreateConnString_Click(object sender, EventArgs e)
        {
             string serverName;

             if (tvSQLServers.SelectedNode.Parent != null)
                 serverName = tvSQLServers.SelectedNode.Parent.Text;
             else
                 serverName = tvSQLServers.SelectedNode.Text;

             string strConn = @"Provider=sqloledb;Data Source=" + serverName + "; Initial Catalog=" + txtBCatalog.Text + (cbWindowsSecurity.Checked ? ";Integrated Security=SSPI;" : ";User Id=" + txtBUserName.Text + ";Password=" + txtBPassword.Text + ";");

             txtbTableName.Text = strConn;
         }
        

        
        public Object Value
        {
            get
            {
                return _selServer;
            }
            set
            {
                _selServer = (DBImport.Classes.SqlServerInfo)value;
            }
        }

        void txtbTableName_TextChanged(object sender, EventArgs e)
        {
            if(txtbTableName.TextLength>0)
                btSelectServer.Enabled = true;
            else
                btSelectServer.Enabled = false;
        }


        System.Collections.Generic.List<System.Windows.Forms.TreeNode> CurrentNodeMatches = new List<TreeNode>();
        private int LastNodeIndex;
        private string LastSearchText;


        private void txtbAddServer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchForText(txtbAddServer.Text);
            }
        }
        private void txtbAddServer_TextChanged(object sender, EventArgs e)
        {
            SearchForText(txtbAddServer.Text);
        }

        void SearchForText(string searchText)
        {
            if (string.IsNullOrEmpty(searchText))
                return;

            //Reset the node matches if this is a new search!
            if (LastSearchText != searchText)
            {
                CurrentNodeMatches.Clear();
                LastSearchText = searchText;
                LastNodeIndex = 0;
                if (tvSQLServers.Nodes != null && tvSQLServers.Nodes.Count > 0)
                    SearchNodes(searchText, this.tvSQLServers.Nodes[0]);
            }

            //Select the next match, if any is left
            if (LastNodeIndex >= 0 && CurrentNodeMatches.Count > 0 && LastNodeIndex < CurrentNodeMatches.Count)
            {
                TreeNode returnNode = CurrentNodeMatches[LastNodeIndex];
                LastNodeIndex++;
                this.tvSQLServers.SelectedNode = returnNode;
                tvSQLServers.SelectedNode.Expand();
                tvSQLServers.Select();
                txtbAddServer.Focus();
            }
        }
        void SearchNodes(string SearchText, TreeNode StartNode)
        {
            while (StartNode != null)
            {
                if (StartNode.Text.ToUpper().Contains(SearchText.ToUpper()))
                    CurrentNodeMatches.Add(StartNode);
                if (StartNode.Nodes != null && StartNode.Nodes.Count != 0)
                {
                    // recursive call back to self to look for sub items
                    SearchNodes(SearchText, StartNode.Nodes[0]);
                }
                StartNode = StartNode.NextNode;
            }
        }

        #endregion Controls
    }
}
