using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DBImport.Classes;
using DBImport.Controls;
using System.Collections.Generic;
using System.IO;

namespace DBImport.Controls
{
	public class uc_main : uc_Base 
	{
		#region initiation stuff
		// variable that holds projects in pairs of name/file
		private System.Collections.Hashtable projects = new System.Collections.Hashtable();
		#region controls
		private Panel pnTitle;
		private Label lbTitle;
		private Panel paneldm1;
		private Panel pnSelectProject;
		private Label lbSavedProjectsTitle;
		private ImageList ILProjects;
		public 
		#endregion
		ListView lvProjects;
		private ColumnHeader clName;
		private ColumnHeader clDescr;
		private ColumnHeader clDate;
		private Panel pnAddTable;
		private Button btLoadProject;
		private Panel pnProjectInfo;
		private Panel pnProjectInfoBtm;
		private Panel panel3;
		private Label lbProjectInfo;
		private Button btnPrjInfoHide;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		public ListView lvProjectInfo;
		private Panel pnNewProject;
		private Panel pnNewProjectBtm;
		private Panel pnNewProjectTop;
		private Label lbNewProject;
		private Button btNewProject;
		private TextBox txtNewProjectName;
		private Label lbNewProjectName;
		private Label lbNewProjectDscr;
		private TextBox txtNewProjectDescr;
		private Button btnUnloadProject;
		private Button btDeleteProject;
		private Button btnCreateProject;
		private Button btnNewProjectHide;
		private ComboBox cbProduct;
		private Label lbProduct;
		private ColumnHeader clProduct;
		private TextBox txtLogistPlanType;
		private Label lblLogistPlanType;
		private TextBox txtLogistAnalyticPlanType;
		private Label lblLogistAnalyticPlanType;
		private ComboBox cmbLogistPlanOptions;
		private System.ComponentModel.IContainer components;
		private char logistPlanSep;
		private bool invalidLogistPlanChar;
		private bool logistPlanRequired;
		private char logistAnalyticPlanSep;
		private bool invalidLogistAnalyticPlanChar;
		private bool logistAnalyticPlanRequired;

		public uc_main()
		{
			InitializeComponent();

			InitLabels();
			InitProjects();

			LoadProductsInCombo(ref cbProduct);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_main));
			this.ILProjects = new System.Windows.Forms.ImageList(this.components);
			this.pnNewProject = new System.Windows.Forms.Panel();
			this.cmbLogistPlanOptions = new System.Windows.Forms.ComboBox();
			this.txtLogistAnalyticPlanType = new System.Windows.Forms.TextBox();
			this.lblLogistAnalyticPlanType = new System.Windows.Forms.Label();
			this.txtLogistPlanType = new System.Windows.Forms.TextBox();
			this.lblLogistPlanType = new System.Windows.Forms.Label();
			this.lbProduct = new System.Windows.Forms.Label();
			this.cbProduct = new System.Windows.Forms.ComboBox();
			this.lbNewProjectDscr = new System.Windows.Forms.Label();
			this.lbNewProjectName = new System.Windows.Forms.Label();
			this.txtNewProjectDescr = new System.Windows.Forms.TextBox();
			this.txtNewProjectName = new System.Windows.Forms.TextBox();
			this.pnNewProjectBtm = new System.Windows.Forms.Panel();
			this.btnNewProjectHide = new System.Windows.Forms.Button();
			this.btNewProject = new System.Windows.Forms.Button();
			this.pnNewProjectTop = new System.Windows.Forms.Panel();
			this.lbNewProject = new System.Windows.Forms.Label();
			this.pnProjectInfo = new System.Windows.Forms.Panel();
			this.lvProjectInfo = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lbProjectInfo = new System.Windows.Forms.Label();
			this.pnProjectInfoBtm = new System.Windows.Forms.Panel();
			this.btnPrjInfoHide = new System.Windows.Forms.Button();
			this.btnUnloadProject = new System.Windows.Forms.Button();
			this.pnSelectProject = new System.Windows.Forms.Panel();
			this.lvProjects = new System.Windows.Forms.ListView();
			this.clName = new System.Windows.Forms.ColumnHeader();
			this.clProduct = new System.Windows.Forms.ColumnHeader();
			this.clDescr = new System.Windows.Forms.ColumnHeader();
			this.clDate = new System.Windows.Forms.ColumnHeader();
			this.pnAddTable = new System.Windows.Forms.Panel();
			this.btnCreateProject = new System.Windows.Forms.Button();
			this.btDeleteProject = new System.Windows.Forms.Button();
			this.btLoadProject = new System.Windows.Forms.Button();
			this.paneldm1 = new System.Windows.Forms.Panel();
			this.lbSavedProjectsTitle = new System.Windows.Forms.Label();
			this.pnTitle = new System.Windows.Forms.Panel();
			this.lbTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
			this.pnNewProject.SuspendLayout();
			this.pnNewProjectBtm.SuspendLayout();
			this.pnNewProjectTop.SuspendLayout();
			this.pnProjectInfo.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnProjectInfoBtm.SuspendLayout();
			this.pnSelectProject.SuspendLayout();
			this.pnAddTable.SuspendLayout();
			this.paneldm1.SuspendLayout();
			this.pnTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// ILProjects
			// 
			this.ILProjects.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILProjects.ImageStream")));
			this.ILProjects.TransparentColor = System.Drawing.Color.Transparent;
			this.ILProjects.Images.SetKeyName(0, "");
			this.ILProjects.Images.SetKeyName(1, "");
			// 
			// pnNewProject
			// 
			this.pnNewProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.pnNewProject, null);
			this.pnNewProject.Controls.Add(this.cmbLogistPlanOptions);
			this.pnNewProject.Controls.Add(this.txtLogistAnalyticPlanType);
			this.pnNewProject.Controls.Add(this.lblLogistAnalyticPlanType);
			this.pnNewProject.Controls.Add(this.txtLogistPlanType);
			this.pnNewProject.Controls.Add(this.lblLogistPlanType);
			this.pnNewProject.Controls.Add(this.lbProduct);
			this.pnNewProject.Controls.Add(this.cbProduct);
			this.pnNewProject.Controls.Add(this.lbNewProjectDscr);
			this.pnNewProject.Controls.Add(this.lbNewProjectName);
			this.pnNewProject.Controls.Add(this.txtNewProjectDescr);
			this.pnNewProject.Controls.Add(this.txtNewProjectName);
			this.pnNewProject.Controls.Add(this.pnNewProjectBtm);
			this.pnNewProject.Controls.Add(this.pnNewProjectTop);
			this.pnNewProject.Location = new System.Drawing.Point(612, 450);
			this.pnNewProject.Name = "pnNewProject";
			this.pnNewProject.Size = new System.Drawing.Size(264, 254);
			this.pnNewProject.TabIndex = 6;
			this.pnNewProject.Visible = false;
			// 
			// cmbLogistPlanOptions
			// 
			this.balloonToolTip1.SetBalloonText(this.cmbLogistPlanOptions, null);
			this.cmbLogistPlanOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLogistPlanOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.cmbLogistPlanOptions.Location = new System.Drawing.Point(8, 150);
			this.cmbLogistPlanOptions.Name = "cmbLogistPlanOptions";
			this.cmbLogistPlanOptions.Size = new System.Drawing.Size(248, 24);
			this.cmbLogistPlanOptions.TabIndex = 6;
			this.cmbLogistPlanOptions.Visible = false;
			this.cmbLogistPlanOptions.SelectedIndexChanged += new System.EventHandler(this.cmbLogistPlanOptions_SelectedIndexChanged);
			// 
			// txtLogistAnalyticPlanType
			// 
			this.balloonToolTip1.SetBalloonText(this.txtLogistAnalyticPlanType, null);
			this.txtLogistAnalyticPlanType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtLogistAnalyticPlanType.Location = new System.Drawing.Point(141, 192);
			this.txtLogistAnalyticPlanType.Name = "txtLogistAnalyticPlanType";
			this.txtLogistAnalyticPlanType.Size = new System.Drawing.Size(115, 22);
			this.txtLogistAnalyticPlanType.TabIndex = 10;
			this.txtLogistAnalyticPlanType.Visible = false;
			this.txtLogistAnalyticPlanType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLogistAnalyticPlanType_KeyDown);
			this.txtLogistAnalyticPlanType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogistAnalyticPlanType_KeyPress);
			// 
			// lblLogistAnalyticPlanType
			// 
			this.lblLogistAnalyticPlanType.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lblLogistAnalyticPlanType, null);
			this.lblLogistAnalyticPlanType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lblLogistAnalyticPlanType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLogistAnalyticPlanType.Location = new System.Drawing.Point(141, 175);
			this.lblLogistAnalyticPlanType.Name = "lblLogistAnalyticPlanType";
			this.lblLogistAnalyticPlanType.Size = new System.Drawing.Size(115, 17);
			this.lblLogistAnalyticPlanType.TabIndex = 9;
			this.lblLogistAnalyticPlanType.Text = "label1";
			this.lblLogistAnalyticPlanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLogistAnalyticPlanType.Visible = false;
			// 
			// txtLogistPlanType
			// 
			this.balloonToolTip1.SetBalloonText(this.txtLogistPlanType, null);
			this.txtLogistPlanType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtLogistPlanType.Location = new System.Drawing.Point(8, 192);
			this.txtLogistPlanType.Name = "txtLogistPlanType";
			this.txtLogistPlanType.Size = new System.Drawing.Size(115, 22);
			this.txtLogistPlanType.TabIndex = 8;
			this.txtLogistPlanType.Visible = false;
			this.txtLogistPlanType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLogistPlanType_KeyDown);
			this.txtLogistPlanType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogistPlanType_KeyPress);
			// 
			// lblLogistPlanType
			// 
			this.lblLogistPlanType.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lblLogistPlanType, null);
			this.lblLogistPlanType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lblLogistPlanType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLogistPlanType.Location = new System.Drawing.Point(8, 175);
			this.lblLogistPlanType.Name = "lblLogistPlanType";
			this.lblLogistPlanType.Size = new System.Drawing.Size(115, 17);
			this.lblLogistPlanType.TabIndex = 7;
			this.lblLogistPlanType.Text = "label1";
			this.lblLogistPlanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLogistPlanType.Visible = false;
			// 
			// lbProduct
			// 
			this.lbProduct.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbProduct, null);
			this.lbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbProduct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProduct.Location = new System.Drawing.Point(8, 110);
			this.lbProduct.Name = "lbProduct";
			this.lbProduct.Size = new System.Drawing.Size(248, 16);
			this.lbProduct.TabIndex = 6;
			this.lbProduct.Text = "label1";
			this.lbProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbProduct
			// 
			this.balloonToolTip1.SetBalloonText(this.cbProduct, null);
			this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.cbProduct.Location = new System.Drawing.Point(8, 126);
			this.cbProduct.Name = "cbProduct";
			this.cbProduct.Size = new System.Drawing.Size(248, 24);
			this.cbProduct.Sorted = true;
			this.cbProduct.TabIndex = 5;
			this.cbProduct.SelectedIndexChanged += new System.EventHandler(this.cbProduct_SelectedIndexChanged);
			// 
			// lbNewProjectDscr
			// 
			this.lbNewProjectDscr.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbNewProjectDscr, null);
			this.lbNewProjectDscr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbNewProjectDscr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbNewProjectDscr.Location = new System.Drawing.Point(8, 68);
			this.lbNewProjectDscr.Name = "lbNewProjectDscr";
			this.lbNewProjectDscr.Size = new System.Drawing.Size(248, 16);
			this.lbNewProjectDscr.TabIndex = 2;
			this.lbNewProjectDscr.Text = "label1";
			this.lbNewProjectDscr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbNewProjectName
			// 
			this.lbNewProjectName.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbNewProjectName, null);
			this.lbNewProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbNewProjectName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbNewProjectName.Location = new System.Drawing.Point(8, 27);
			this.lbNewProjectName.Name = "lbNewProjectName";
			this.lbNewProjectName.Size = new System.Drawing.Size(248, 16);
			this.lbNewProjectName.TabIndex = 0;
			this.lbNewProjectName.Text = "label1";
			this.lbNewProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNewProjectDescr
			// 
			this.balloonToolTip1.SetBalloonText(this.txtNewProjectDescr, null);
			this.txtNewProjectDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtNewProjectDescr.Location = new System.Drawing.Point(8, 85);
			this.txtNewProjectDescr.Name = "txtNewProjectDescr";
			this.txtNewProjectDescr.Size = new System.Drawing.Size(248, 22);
			this.txtNewProjectDescr.TabIndex = 3;
			// 
			// txtNewProjectName
			// 
			this.balloonToolTip1.SetBalloonText(this.txtNewProjectName, null);
			this.txtNewProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtNewProjectName.Location = new System.Drawing.Point(8, 43);
			this.txtNewProjectName.Name = "txtNewProjectName";
			this.txtNewProjectName.Size = new System.Drawing.Size(248, 22);
			this.txtNewProjectName.TabIndex = 1;
			// 
			// pnNewProjectBtm
			// 
			this.balloonToolTip1.SetBalloonText(this.pnNewProjectBtm, null);
			this.pnNewProjectBtm.Controls.Add(this.btnNewProjectHide);
			this.pnNewProjectBtm.Controls.Add(this.btNewProject);
			this.pnNewProjectBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnNewProjectBtm.Location = new System.Drawing.Point(0, 218);
			this.pnNewProjectBtm.Name = "pnNewProjectBtm";
			this.pnNewProjectBtm.Size = new System.Drawing.Size(264, 36);
			this.pnNewProjectBtm.TabIndex = 4;
			// 
			// btnNewProjectHide
			// 
			this.balloonToolTip1.SetBalloonText(this.btnNewProjectHide, null);
			this.btnNewProjectHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnNewProjectHide.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNewProjectHide.Location = new System.Drawing.Point(8, 6);
			this.btnNewProjectHide.Name = "btnNewProjectHide";
			this.btnNewProjectHide.Size = new System.Drawing.Size(89, 26);
			this.btnNewProjectHide.TabIndex = 2;
			this.btnNewProjectHide.Text = "Cancel";
			this.btnNewProjectHide.Click += new System.EventHandler(this.btnNewProjectHide_Click);
			// 
			// btNewProject
			// 
			this.balloonToolTip1.SetBalloonText(this.btNewProject, null);
			this.btNewProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btNewProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btNewProject.Location = new System.Drawing.Point(104, 6);
			this.btNewProject.Name = "btNewProject";
			this.btNewProject.Size = new System.Drawing.Size(152, 26);
			this.btNewProject.TabIndex = 0;
			this.btNewProject.Text = "New Project";
			this.btNewProject.Click += new System.EventHandler(this.btNewProject_Click);
			// 
			// pnNewProjectTop
			// 
			this.pnNewProjectTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnNewProjectTop.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.pnNewProjectTop, null);
			this.pnNewProjectTop.Controls.Add(this.lbNewProject);
			this.pnNewProjectTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnNewProjectTop.Location = new System.Drawing.Point(0, 0);
			this.pnNewProjectTop.Name = "pnNewProjectTop";
			this.pnNewProjectTop.Size = new System.Drawing.Size(264, 24);
			this.pnNewProjectTop.TabIndex = 4;
			// 
			// lbNewProject
			// 
			this.lbNewProject.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbNewProject, null);
			this.lbNewProject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbNewProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbNewProject.ForeColor = System.Drawing.Color.Black;
			this.lbNewProject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbNewProject.Location = new System.Drawing.Point(0, 0);
			this.lbNewProject.Name = "lbNewProject";
			this.lbNewProject.Size = new System.Drawing.Size(264, 24);
			this.lbNewProject.TabIndex = 0;
			this.lbNewProject.Text = "Title";
			this.lbNewProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnProjectInfo
			// 
			this.pnProjectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.pnProjectInfo, null);
			this.pnProjectInfo.Controls.Add(this.lvProjectInfo);
			this.pnProjectInfo.Controls.Add(this.panel3);
			this.pnProjectInfo.Controls.Add(this.pnProjectInfoBtm);
			this.pnProjectInfo.Location = new System.Drawing.Point(8, 450);
			this.pnProjectInfo.Name = "pnProjectInfo";
			this.pnProjectInfo.Size = new System.Drawing.Size(596, 254);
			this.pnProjectInfo.TabIndex = 5;
			this.pnProjectInfo.Visible = false;
			// 
			// lvProjectInfo
			// 
			this.balloonToolTip1.SetBalloonText(this.lvProjectInfo, null);
			this.lvProjectInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvProjectInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lvProjectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvProjectInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lvProjectInfo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvProjectInfo.FullRowSelect = true;
			this.lvProjectInfo.GridLines = true;
			this.lvProjectInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvProjectInfo.HideSelection = false;
			this.lvProjectInfo.Location = new System.Drawing.Point(0, 24);
			this.lvProjectInfo.MultiSelect = false;
			this.lvProjectInfo.Name = "lvProjectInfo";
			this.lvProjectInfo.Size = new System.Drawing.Size(596, 194);
			this.lvProjectInfo.TabIndex = 0;
			this.lvProjectInfo.UseCompatibleStateImageBehavior = false;
			this.lvProjectInfo.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Info";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Value";
			this.columnHeader2.Width = 435;
			// 
			// panel3
			// 
			this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.panel3, null);
			this.panel3.Controls.Add(this.lbProjectInfo);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(596, 24);
			this.panel3.TabIndex = 4;
			// 
			// lbProjectInfo
			// 
			this.lbProjectInfo.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbProjectInfo, null);
			this.lbProjectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbProjectInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbProjectInfo.ForeColor = System.Drawing.Color.Black;
			this.lbProjectInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbProjectInfo.Location = new System.Drawing.Point(0, 0);
			this.lbProjectInfo.Name = "lbProjectInfo";
			this.lbProjectInfo.Size = new System.Drawing.Size(596, 24);
			this.lbProjectInfo.TabIndex = 0;
			this.lbProjectInfo.Text = "Title";
			this.lbProjectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnProjectInfoBtm
			// 
			this.balloonToolTip1.SetBalloonText(this.pnProjectInfoBtm, null);
			this.pnProjectInfoBtm.Controls.Add(this.btnPrjInfoHide);
			this.pnProjectInfoBtm.Controls.Add(this.btnUnloadProject);
			this.pnProjectInfoBtm.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnProjectInfoBtm.Location = new System.Drawing.Point(0, 218);
			this.pnProjectInfoBtm.Name = "pnProjectInfoBtm";
			this.pnProjectInfoBtm.Size = new System.Drawing.Size(596, 36);
			this.pnProjectInfoBtm.TabIndex = 1;
			// 
			// btnPrjInfoHide
			// 
			this.btnPrjInfoHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrjInfoHide.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.btnPrjInfoHide, null);
			this.btnPrjInfoHide.Image = ((System.Drawing.Image)(resources.GetObject("btnPrjInfoHide.Image")));
			this.btnPrjInfoHide.Location = new System.Drawing.Point(558, 6);
			this.btnPrjInfoHide.Name = "btnPrjInfoHide";
			this.btnPrjInfoHide.Size = new System.Drawing.Size(32, 26);
			this.btnPrjInfoHide.TabIndex = 1;
			this.btnPrjInfoHide.UseVisualStyleBackColor = false;
			this.btnPrjInfoHide.Click += new System.EventHandler(this.btnPrjInfoHide_Click);
			// 
			// btnUnloadProject
			// 
			this.btnUnloadProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUnloadProject.BackColor = System.Drawing.SystemColors.Control;
			this.balloonToolTip1.SetBalloonText(this.btnUnloadProject, null);
			this.btnUnloadProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnUnloadProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnUnloadProject.Location = new System.Drawing.Point(438, 6);
			this.btnUnloadProject.Name = "btnUnloadProject";
			this.btnUnloadProject.Size = new System.Drawing.Size(152, 26);
			this.btnUnloadProject.TabIndex = 0;
			this.btnUnloadProject.Text = "Unload Project";
			this.btnUnloadProject.UseVisualStyleBackColor = false;
            this.btnUnloadProject.Visible = false;
			this.btnUnloadProject.Click += new System.EventHandler(this.btnUnloadProject_Click);
			// 
			// pnSelectProject
			// 
			this.pnSelectProject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.pnSelectProject, null);
			this.pnSelectProject.Controls.Add(this.lvProjects);
			this.pnSelectProject.Controls.Add(this.pnAddTable);
			this.pnSelectProject.Controls.Add(this.paneldm1);
			this.pnSelectProject.Location = new System.Drawing.Point(8, 45);
			this.pnSelectProject.Name = "pnSelectProject";
			this.pnSelectProject.Size = new System.Drawing.Size(868, 399);
			this.pnSelectProject.TabIndex = 4;
			// 
			// lvProjects
			// 
			this.balloonToolTip1.SetBalloonText(this.lvProjects, null);
			this.lvProjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clName,
            this.clProduct,
            this.clDescr,
            this.clDate});
			this.lvProjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lvProjects.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lvProjects.FullRowSelect = true;
			this.lvProjects.GridLines = true;
			this.lvProjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvProjects.HideSelection = false;
			this.lvProjects.Location = new System.Drawing.Point(0, 24);
			this.lvProjects.MultiSelect = false;
			this.lvProjects.Name = "lvProjects";
			this.lvProjects.Size = new System.Drawing.Size(868, 339);
			this.lvProjects.TabIndex = 0;
			this.lvProjects.UseCompatibleStateImageBehavior = false;
			this.lvProjects.View = System.Windows.Forms.View.Details;
			this.lvProjects.Click += new System.EventHandler(this.lvProjects_Click);
			// 
			// clName
			// 
			this.clName.Text = "Project Name";
			this.clName.Width = 250;
			// 
			// clProduct
			// 
			this.clProduct.Text = "Rel Product";
			this.clProduct.Width = 210;
			// 
			// clDescr
			// 
			this.clDescr.Text = "Description";
			this.clDescr.Width = 250;
			// 
			// clDate
			// 
			this.clDate.Text = "Creation Date";
			this.clDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.clDate.Width = 150;
			// 
			// pnAddTable
			// 
			this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
			this.pnAddTable.Controls.Add(this.btnCreateProject);
			this.pnAddTable.Controls.Add(this.btDeleteProject);
			this.pnAddTable.Controls.Add(this.btLoadProject);
			this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnAddTable.Location = new System.Drawing.Point(0, 363);
			this.pnAddTable.Name = "pnAddTable";
			this.pnAddTable.Size = new System.Drawing.Size(868, 36);
			this.pnAddTable.TabIndex = 11;
			// 
			// btnCreateProject
			// 
			this.btnCreateProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.balloonToolTip1.SetBalloonText(this.btnCreateProject, null);
			this.btnCreateProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnCreateProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCreateProject.Location = new System.Drawing.Point(8, 5);
			this.btnCreateProject.Name = "btnCreateProject";
			this.btnCreateProject.Size = new System.Drawing.Size(176, 26);
			this.btnCreateProject.TabIndex = 2;
			this.btnCreateProject.Text = "Create Project";
			this.btnCreateProject.Click += new System.EventHandler(this.btnCreateProject_Click);
			// 
			// btDeleteProject
			// 
			this.btDeleteProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btDeleteProject, null);
			this.btDeleteProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btDeleteProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btDeleteProject.Location = new System.Drawing.Point(542, 5);
			this.btDeleteProject.Name = "btDeleteProject";
			this.btDeleteProject.Size = new System.Drawing.Size(152, 26);
			this.btDeleteProject.TabIndex = 1;
			this.btDeleteProject.Text = "Delete Project";
			this.btDeleteProject.Click += new System.EventHandler(this.btDeleteProject_Click);
			// 
			// btLoadProject
			// 
			this.btLoadProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btLoadProject, null);
			this.btLoadProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btLoadProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btLoadProject.Location = new System.Drawing.Point(710, 5);
			this.btLoadProject.Name = "btLoadProject";
			this.btLoadProject.Size = new System.Drawing.Size(152, 26);
			this.btLoadProject.TabIndex = 0;
			this.btLoadProject.Text = "Load Project";
			this.btLoadProject.Click += new System.EventHandler(this.btLoadProject_Click);
			// 
			// paneldm1
			// 
			this.paneldm1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paneldm1.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.paneldm1, null);
			this.paneldm1.Controls.Add(this.lbSavedProjectsTitle);
			this.paneldm1.Dock = System.Windows.Forms.DockStyle.Top;
			this.paneldm1.Location = new System.Drawing.Point(0, 0);
			this.paneldm1.Name = "paneldm1";
			this.paneldm1.Size = new System.Drawing.Size(868, 24);
			this.paneldm1.TabIndex = 4;
			// 
			// lbSavedProjectsTitle
			// 
			this.lbSavedProjectsTitle.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbSavedProjectsTitle, null);
			this.lbSavedProjectsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbSavedProjectsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbSavedProjectsTitle.ForeColor = System.Drawing.Color.Black;
			this.lbSavedProjectsTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbSavedProjectsTitle.Location = new System.Drawing.Point(0, 0);
			this.lbSavedProjectsTitle.Name = "lbSavedProjectsTitle";
			this.lbSavedProjectsTitle.Size = new System.Drawing.Size(868, 24);
			this.lbSavedProjectsTitle.TabIndex = 0;
			this.lbSavedProjectsTitle.Text = "Title";
			this.lbSavedProjectsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnTitle
			// 
			this.pnTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTitle.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.pnTitle, null);
			this.pnTitle.Controls.Add(this.lbTitle);
			this.pnTitle.Location = new System.Drawing.Point(0, 0);
			this.pnTitle.Name = "pnTitle";
			this.pnTitle.Size = new System.Drawing.Size(884, 40);
			this.pnTitle.TabIndex = 3;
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
			this.lbTitle.Size = new System.Drawing.Size(884, 40);
			this.lbTitle.TabIndex = 0;
			this.lbTitle.Text = "Title";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// uc_main
			// 
			this.balloonToolTip1.SetBalloonText(this, null);
			this.Controls.Add(this.pnNewProject);
			this.Controls.Add(this.pnProjectInfo);
			this.Controls.Add(this.pnSelectProject);
			this.Controls.Add(this.pnTitle);
			this.MinimumSize = new System.Drawing.Size(640, 640);
			this.Name = "uc_main";
			this.Size = new System.Drawing.Size(884, 704);
			((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
			this.pnNewProject.ResumeLayout(false);
			this.pnNewProject.PerformLayout();
			this.pnNewProjectBtm.ResumeLayout(false);
			this.pnNewProjectTop.ResumeLayout(false);
			this.pnProjectInfo.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.pnProjectInfoBtm.ResumeLayout(false);
			this.pnSelectProject.ResumeLayout(false);
			this.pnAddTable.ResumeLayout(false);
			this.paneldm1.ResumeLayout(false);
			this.pnTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		

		#region project routines
		// fill the project info list with the selected project's information and show it
		private void LoadProjectInfo(c_projectItem pItem)
		{
			lvProjectInfo.Items.Clear();
			lvProjectInfo.Columns[0].Text = "";
			lvProjectInfo.Columns[1].Text = "";

			
			ListViewItem li2 = new ListViewItem();
			li2.Text = Form1.dm("name");
			li2.SubItems.Add(pItem.name);
			lvProjectInfo.Items.Add(li2);

			ListViewItem li3 = new ListViewItem();
			li3.Text = Form1.dm("ProjectDscr");
			li3.SubItems.Add(pItem.description);
			lvProjectInfo.Items.Add(li3);

			ListViewItem li4 = new ListViewItem();
			li4.Text = Form1.dm("TargetedProduct");
			li4.SubItems.Add(((c_ProductInfoItem)Form1.Products[pItem.productTag]).ProductName + " v" + ((c_ProductInfoItem)Form1.Products[pItem.productTag]).Version);
			lvProjectInfo.Items.Add(li4);

			ListViewItem li5 = new ListViewItem();
			li5.Text = Form1.dm("Date");
			li5.SubItems.Add(pItem.CreatedDate);
			lvProjectInfo.Items.Add(li5);

			ListViewItem li6 = new ListViewItem();
			li6.Text = Form1.dm("destinationDB");
			if (pItem.destinationDB != null)
			{
                li6.SubItems.Add(pItem.destinationDB.VConnectionString);
            }
			else
			{
				li6.SubItems.Add(pItem.destinationDBConnString);
			}
			lvProjectInfo.Items.Add(li6);

			ListViewItem li7 = new ListViewItem();
			li7.Text = Form1.dm("projectFolder");
			li7.SubItems.Add(pItem.projectFolder);
			lvProjectInfo.Items.Add(li7);

			ListViewItem li8 = new ListViewItem();
			li8.Text = Form1.dm("tables");
			li8.SubItems.Add(pItem.tables.Count.ToString());
			lvProjectInfo.Items.Add(li8);

			pnProjectInfo.Visible = true;
		}

		// localize all texts in controls
		private void InitLabels()
		{
			lbTitle.Text = Form1.dm("labelProjectManagement");
			lbSavedProjectsTitle.Text = Form1.dm("SavedProjects");
			// changin list view texts 
			lvProjects.Columns[0].Text = Form1.dm("ProjectName");
			lvProjects.Columns[1].Text = Form1.dm("ProjectProduct");
			lvProjects.Columns[2].Text = Form1.dm("ProjectDscr");
			lvProjects.Columns[3].Text = Form1.dm("ProjectDate");
			
			btLoadProject.Text = Form1.dm("LoadProject");
			balloonToolTip1.SetBalloonText(btLoadProject, Form1.dm("LoadProjectHelp"));
			balloonToolTip1.SetBalloonText(lvProjects, Form1.dm("ProjectsListHelp"));


			lbProjectInfo.Text = Form1.dm("ProjectInfo");
			balloonToolTip1.SetBalloonText(btnPrjInfoHide, Form1.dm("HideProjectInfo"));
		
			lbNewProject.Text = Form1.dm("CreateNewProject");
			btNewProject.Text = Form1.dm("CreateProject");;
			balloonToolTip1.SetBalloonText(btNewProject, Form1.dm("CreateProjectHelp"));
			lbNewProjectName.Text = Form1.dm("ProjectName");
			lbNewProjectDscr.Text = Form1.dm("ProjectDscr");
			balloonToolTip1.SetBalloonText(txtNewProjectName, Form1.dm("NewProjectNameHelp"));
			balloonToolTip1.SetBalloonText(txtNewProjectDescr, Form1.dm("NewProjectDscrHelp"));

			btnUnloadProject.Text = Form1.dm("UnloadProject");
			balloonToolTip1.SetBalloonText(btnUnloadProject, Form1.dm("UnloadProjectHelp"));
							
			btDeleteProject.Text = Form1.dm("DeleteProject");
			balloonToolTip1.SetBalloonText(btDeleteProject, Form1.dm("DeleteProjectHelp"));
			
			btnCreateProject.Text = Form1.dm("CreateProject");
			balloonToolTip1.SetBalloonText(btnCreateProject, Form1.dm("NewProjectHelp"));

			btnNewProjectHide.Text = Form1.dm("Cancel");
			// products
			lbProduct.Text = Form1.dm("SelectProduct");
			balloonToolTip1.SetBalloonText(cbProduct, Form1.dm("SelectProductHelp"));

            lblLogistPlanType.Text = Form1.dm("uc_main.lblLogistPlanType");
            lblLogistAnalyticPlanType.Text = Form1.dm("uc_main.lblLogistAnalyticPlanType");
        }

	private void InitProjects()
		{
			projects = CreateProjectsFromFilesInFolder(Form1.projectFileExtension);
		}

		// fill combobox with products
		private void LoadProductsInCombo(ref ComboBox cb)
		{
			
			cb.Items.Clear();

                
            foreach (c_ProductInfoItem cp in Form1.Products.Values)
			{
                
				ComboBoxItem cbi = new ComboBoxItem(cp.ProductName + " v" + cp.Version , cp);
				cb.Items.Add(cbi);
			}
		}

		// fetches all project files and add different information to the hashtable (return variable)
		// hashtable { project name (string), project (c_projectItem) }
		private System.Collections.Hashtable CreateProjectsFromFilesInFolder(string fileextension)
		{
			lvProjects.Items.Clear();
			lvProjects.SmallImageList = ILProjects;
			lvProjects.View = View.Details;

			System.Collections.Hashtable resulttable = new System.Collections.Hashtable();

			DirectoryInfo dir = new DirectoryInfo(Form1.projectFilePath);

			foreach (FileInfo fi in dir.GetFiles("*." + fileextension))
			{
				c_projectItem pitem = new c_projectItem();
				pitem.LoadProjectFromFile(fi.FullName, false);

				ListViewItem lvi = new ListViewItem(pitem.name, 0);
				lvi.SubItems.Add(((c_ProductInfoItem)Form1.Products[pitem.productTag]).ProductName);
				lvi.SubItems.Add(pitem.description);
				lvi.SubItems.Add(pitem.CreatedDate);
				lvi.Tag = pitem;

				lvProjects.Items.Add(lvi);
				resulttable[pitem.name] = pitem;
			}
          
			return resulttable;
		}

		// load project user (project managment) selected project
		private void btLoadProject_Click(object sender, System.EventArgs e)
		{
			if (lvProjects.SelectedItems.Count == 0)
			{
				// show message that no projects has been selected
				MessageBox.Show(Form1.dm("YouMustSelectAProject"),Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Form1.CurrentProject = (c_projectItem)lvProjects.SelectedItems[0].Tag;

			try
			{
				Form1.CurrentProject.destinationDBConnString = ((c_projectItem)lvProjects.SelectedItems[0].Tag).destinationDBConnString;
			}
			catch
			{
			}

			ProjectLoaded(true);

			if (Form1.CurrentProject != null)
				Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("ProjectOpened"));


		}

		// toggle visibility
		private void btnPrjInfoHide_Click(object sender, System.EventArgs e)
		{
			pnProjectInfo.Visible = false;
		}

		// eventhandler when list view item is selected
		private void lvProjects_Click(object sender, System.EventArgs e)
		{
                if (lvProjects.SelectedItems.Count > 0)
                {
                    LoadProjectInfo((c_projectItem)lvProjects.SelectedItems[0].Tag);
                }
		}

		// toggle visibility for create project panel
		private void btnCreateProject_Click(object sender, System.EventArgs e)
		{
			pnNewProject.Visible = true;
		
		}

		private void btNewProject_Click(object sender, System.EventArgs e)
		{
			if (ValidateNewProjectInput())
			{
				string projectname = txtNewProjectName.Text.Trim();
				string pfolder = "";
				pfolder = Form1.projectFilePath + projectname;

				if (Directory.Exists(pfolder))
				{
					MessageBox.Show(Form1.dm("DirectoryExists") + " : " + pfolder, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (Form1.CurrentProject != null)
						Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("DirectoryExists"));
					return;
				}


				c_projectItem pitem = new c_projectItem(txtNewProjectName.Text.Trim(), txtNewProjectDescr.Text.Trim(), Form1.projectFilePath, Form1.projectFileExtension, ((c_ProductInfoItem)((ComboBoxItem)cbProduct.SelectedItem).Tag).Tag, txtLogistPlanType.Text, txtLogistAnalyticPlanType.Text);

				if (pitem.valid)
				{
					Form1.CurrentProject = pitem;
					ProjectLoaded(true);
					return;
				}
				else
				{
					MessageBox.Show(Form1.dm("ThereWasAnErrorWhileCreatingTheProject"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (Form1.CurrentProject != null)
						Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("ThereWasAnErrorWhileCreatingTheProject"));
					return;
				}
			}

		}

		// unloud (close) project
		private void btnUnloadProject_Click(object sender, System.EventArgs e)
		{
			Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("projectUnloaded"));
			Form1.CurrentProject = null;
			ProjectLoaded(false);
		}

		// delete selectec project can't undo this
		private void btDeleteProject_Click(object sender, System.EventArgs e)
		{
			if (lvProjects.SelectedItems.Count == 0)
			{
				// show message that no projects has been selected
				MessageBox.Show(Form1.dm("YouMustSelectAProject"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (DeleteProject((c_projectItem)lvProjects.SelectedItems[0].Tag))
			{
				projects.Remove(((c_projectItem)lvProjects.SelectedItems[0].Tag).name);
				lvProjects.Items.Remove(lvProjects.SelectedItems[0]);
				lvProjectInfo.Items.Clear();

			}

		}

		// hide newproject panel
		private void btnNewProjectHide_Click(object sender, System.EventArgs e)
		{
			pnNewProject.Visible = false;
		
		}

			// will validate name on new projec if everything is ok ad its project folder is false return true
		// othervise false
		private bool ValidateNewProjectInput()
		{
			bool retvalue = true;
			

			// validate name
			if (txtNewProjectName.Text.Length == 0)
			{
				MessageBox.Show(Form1.dm("YouFillTheNewProjectName"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				retvalue = false;
			}

			// validate name, check it there is any project with same name
			if (projects.ContainsKey(txtNewProjectName.Text))
			{
				MessageBox.Show(Form1.dm("ThereIsAlreadyAProjectWithSameName"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				retvalue = false;
			}

			// check to see if we have a product selected
			if (cbProduct.SelectedItem == null)
			{
				MessageBox.Show(Form1.dm("YouMustSelectAProduct"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				retvalue = false;
			}

            if (logistPlanRequired && logistAnalyticPlanRequired)
            {
                //At least one of the Logist Plan fields seem not to be entered at all
                if (txtLogistPlanType.Text.Trim().Length == 0 || txtLogistAnalyticPlanType.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Form1.dm("NoLogistPlanTypeSuppliedErr"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retvalue = false;
                }

                //The Logist analytic plan must be maximum 32 characters
                if (logistAnalyticPlanRequired && txtLogistAnalyticPlanType.Text.Trim().Length > 32)
                {
                    MessageBox.Show(Form1.dm("LogistAnalyticPlanTooLong"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retvalue = false;
                }
            }
            else if (logistPlanRequired)
            {
                if (txtLogistPlanType.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Form1.dm("NoLogistPlanTypeSuppliedErr"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retvalue = false;
                }
            }
            else if (logistAnalyticPlanRequired)
            {
                if (txtLogistAnalyticPlanType.Text.Trim().Length == 0)
                {
                    MessageBox.Show(Form1.dm("NoLogistPlanTypeSuppliedErr"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retvalue = false;
                }
                else if (txtLogistAnalyticPlanType.Text.Trim().Length > 32)
                {
                    MessageBox.Show(Form1.dm("LogistAnalyticPlanTooLong"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retvalue = false;
                }
            }


            return retvalue;
		}

			// changes controls state according i if project is loaded
		private void ProjectLoaded(bool IsLoaded)
		{
			InitProjects();

			// enable logview button at menu
			((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0] ).btnShowLog.Visible = IsLoaded;

			// if project is loaded, load info in project menu
			if (IsLoaded)
			{
				LoadProjectInfo(Form1.CurrentProject);
                if (Form1.CurrentProject.productTag == Product_Tag.DBImportExporter)
                {
                    if (Form1.CurrentProject.BusinessFolder == null || Form1.CurrentProject.BusinessFolder.Trim().Length == 0)
                    {
                        FolderBrowserDialog dlg = new FolderBrowserDialog();
                        dlg.Description = Form1.dm("uc_main_Select_Business_Folder");
                        dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                        dlg.ShowNewFolderButton = false;
                        
                        Form1.CurrentProject.BusinessFolder = "";
                        if (Form1.CurrentProject.BusinessFolder.Trim().Length == 0)
                        {

                            bool abort = false;
                            while (!abort)
                            {
                                if (DialogResult.OK == dlg.ShowDialog())
                                {
                                    if (dlg.SelectedPath != null && dlg.SelectedPath.Trim().Length > 0)
                                    {
                                        if (File.Exists(String.Format(@"{0}\EpsilonCS.exe", dlg.SelectedPath)))
                                        {
                                            // Detected the business folder because EpsilonCS.exe file is there
                                            Form1.CurrentProject.BusinessFolder = dlg.SelectedPath;
                                            Form1.CurrentProject.CreateProjectXmlFile(Form1.projectFilePath + Form1.CurrentProject.filename);
                                            abort = true;
                                        }
                                        else
                                        {
                                            MessageBox.Show(Form1.dm("uc_main_Invalid_Business_Folder"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    IsLoaded = false;
                                    Form1.CurrentProject = null;
                                    ((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0]).btnShowLog.Visible = false;
                                    abort = true;
                                }
                            }
                        }
                    }
                }
			}

			// disable or enable selectproject panel, etc
			pnSelectProject.Enabled = !IsLoaded;
			pnNewProject.Enabled = !IsLoaded;
			btnUnloadProject.Visible = IsLoaded;
			btnPrjInfoHide.Visible = !IsLoaded;
			

			if (IsLoaded)
			{
				// reload menus for project level
				((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0]).ReloadMenu(1, true);
				// empty tables loaded in table management
				((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0]).lvProject.Items.Clear();
				// fill in tables into table managment
				((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0]).loadprojectTablesInListView(Form1.CurrentProject);
			}
			else
			{
				// reload menus for levels without project
				((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0]).ReloadMenu(0, true);
				// empty tables loaded in table management
				((uc_Menu)((Form1)ParentForm).pnMenu.Controls[0]).lvProject.Items.Clear();
			}
            ((Form1)ParentForm).UpdateStatusBar();

        }

        // return true if user want to delete the project. this methods deletes all times including all table files
        private bool DeleteProject(c_projectItem cp)
		{
			bool retvalue = false;

			// ask for confirmation
			if (MessageBox.Show(Form1.dm("doYouWantToDeleteProject", cp.name + " " + cp.description), Form1.dm("confirmDeleteAction"), System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// lets start with deleting project folder
				retvalue = true;

				// fetch projectfolder
				string pfolder = cp.projectFolder;

				if (Directory.Exists(pfolder))
				{
					try
					{
						DirectoryInfo dir = new DirectoryInfo(pfolder);
						dir.Delete(true);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}

				// delete other files
                try
                {
                    if (File.Exists(Form1.projectFilePath + cp.filename))
                    {
                        File.Delete(Form1.projectFilePath + cp.filename);
                    }
                    if (File.Exists(Form1.projectFilePath + cp.logFileName))
                    {
                        File.Delete(Form1.projectFilePath + cp.logFileName);
                    }
                }
                catch
                {
                    retvalue = false;
                }
			}

			return retvalue;
		}

		// this method will return the treenode that is directly under the root treenode
		// e.g. you give it Windows\System32\asdf then it will return Windows
		private TreeNode FindNodeTopParent(TreeNode tn)
		{
			TreeNode returntn = null;

			if (tn.Parent != null)
				returntn = FindNodeTopParent(tn.Parent);
			else
				returntn = tn;


			return returntn;
		}

		
		#endregion
        #region Checking of Logist tags
        public void CheckIfProjectIsLoaded()
        {
            try
            {
                if (Form1.CurrentProject != null)
                {
                    this.ProjectLoaded(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region Controls Settings

        private void txtLogistPlanType_KeyPress(object sender, KeyPressEventArgs e)
        {
            //This will be the main window if it's needed to be validated:
            if (this.invalidLogistPlanChar)
            {
                if (Char.IsSymbol(e.KeyChar) || Char.IsPunctuation(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == '_')
                {
                    if (this.logistPlanSep != '\0')
                    {
                        if (e.KeyChar != this.logistPlanSep)
                        {
                            e.Handled = true;
                            MessageBox.Show(Form1.dm("uc_main.InvalidLogistPlanCharacter"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (Char.ToUpper(this.txtLogistPlanType.Text[this.txtLogistPlanType.Text.Length - 1]) == Char.ToUpper(e.KeyChar))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        //A separator is allowed only after a leading Latin X or Greek Chi
                        if (this.txtLogistPlanType.Text.Length > 0)
                        {
                            if ('X' == this.txtLogistPlanType.Text[0] || '\u03A7' == this.txtLogistPlanType.Text[0])
                            {
                                this.logistPlanSep = e.KeyChar;
                                return;
                            }
                        }

                        e.Handled = true;
                        MessageBox.Show(Form1.dm("uc_main.InvalidLogistPlanCharacter"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    e.Handled = true;
                    MessageBox.Show(Form1.dm("uc_main.InvalidLogistPlanCharacter"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                return;
            }
        }

        private void txtLogistPlanType_KeyDown(object sender, KeyEventArgs e)
        {
            //This is the control that was just typed into
            this.invalidLogistPlanChar = true;

            //Need to recheck first character for validity, if there is no separator
            if (this.txtLogistPlanType.Text.IndexOf(this.logistPlanSep) == -1)
            {
                this.logistPlanSep = '\0';
            }

            // X or BackSpace or Delete
            if (e.KeyCode == Keys.X || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.invalidLogistPlanChar = false;
            }
        }

        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            Product_Tag tag = ((c_ProductInfoItem)((ComboBoxItem)this.cbProduct.SelectedItem).Tag).Tag;

            if (tag == Product_Tag.Business_Logist || tag == Product_Tag.extra_Logist || tag == Product_Tag.Hyper_Action_Logist)
            {
                //This is one of the tagged types that will use the Logist plan
                this.cmbLogistPlanOptions.Items.Clear();
                this.cmbLogistPlanOptions.Items.Add(Form1.dm("uc_main.LogistPlanOptions_NoLogistPlan"));
                this.cmbLogistPlanOptions.Items.Add(Form1.dm("uc_main.LogistPlanOptions_LogistPlan"));
                this.cmbLogistPlanOptions.Items.Add(Form1.dm("uc_main.LogistPlanOptions_LogistAnalyticPlan"));
                this.cmbLogistPlanOptions.Items.Add(Form1.dm("uc_main.LogistPlanOptions_LogistSimpleAndAnalyticPlan"));

                this.cmbLogistPlanOptions.SelectedIndex = 0;
                this.cmbLogistPlanOptions.Visible = true;

                this.lblLogistPlanType.Visible = false;
                this.txtLogistPlanType.Visible = false;
                this.logistPlanRequired = false;

                this.lblLogistAnalyticPlanType.Visible = false;
                this.txtLogistAnalyticPlanType.Visible = false;
                this.logistAnalyticPlanRequired = false;
            }
            else
            {
                this.cmbLogistPlanOptions.Visible = false;
                this.lblLogistPlanType.Visible = false;
                this.txtLogistPlanType.Visible = false;
                this.logistPlanRequired = false;

                this.lblLogistAnalyticPlanType.Visible = false;
                this.txtLogistAnalyticPlanType.Visible = false;
                this.logistAnalyticPlanRequired = false;
            }
        }

        private void txtLogistAnalyticPlanType_KeyPress(object sender, KeyPressEventArgs e)
        {
            //This will be the main window if it's needed to be validated:
            if (this.invalidLogistAnalyticPlanChar)
            {
                if (Char.IsSymbol(e.KeyChar) || Char.IsPunctuation(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == '_')
                {
                    if (this.logistAnalyticPlanSep != '\0')
                    {
                        if (e.KeyChar != this.logistAnalyticPlanSep)
                        {
                            e.Handled = true;
                            MessageBox.Show(Form1.dm("uc_main.InvalidLogistAnalyticPlanCharacter"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (Char.ToUpper(this.txtLogistAnalyticPlanType.Text[this.txtLogistAnalyticPlanType.Text.Length - 1]) == Char.ToUpper(e.KeyChar))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        //A separator is allowed only after a leading Latin X or Greek Chi
                        if (this.txtLogistAnalyticPlanType.Text.Length > 0)
                        {
                            if ('X' == this.txtLogistAnalyticPlanType.Text[0] || '\u03A7' == this.txtLogistAnalyticPlanType.Text[0])
                            {
                                this.logistAnalyticPlanSep = e.KeyChar;
                                return;
                            }
                        }

                        e.Handled = true;
                        MessageBox.Show(Form1.dm("uc_main.InvalidLogistAnalyticPlanCharacter"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    e.Handled = true;
                    MessageBox.Show(Form1.dm("uc_main.InvalidLogistAnalyticPlanCharacter"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                return;
            }
        }

        private void txtLogistAnalyticPlanType_KeyDown(object sender, KeyEventArgs e)
        {
            //This is the control that was just typed into
            this.invalidLogistAnalyticPlanChar = true;

            //Need to recheck first character for validity, if there is no separator
            if (this.txtLogistAnalyticPlanType.Text.IndexOf(this.logistAnalyticPlanSep) == -1)
            {
                this.logistAnalyticPlanSep = '\0';
            }

            // X or BackSpace or Delete
            if (e.KeyCode == Keys.X || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.invalidLogistAnalyticPlanChar = false;
            }
        }

        private void cmbLogistPlanOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cmbLogistPlanOptions.SelectedIndex)
            {
                case 0: //No Logist Plan
                    this.lblLogistPlanType.Visible = false;
                    this.txtLogistPlanType.Visible = false;
                    this.logistPlanRequired = false;

                    this.lblLogistAnalyticPlanType.Visible = false;
                    this.txtLogistAnalyticPlanType.Visible = false;
                    this.logistAnalyticPlanRequired = false;
                    break;
                case 1: //Logist Plan Type
                    this.lblLogistPlanType.Visible = true;
                    this.txtLogistPlanType.Visible = true;
                    this.logistPlanRequired = true;

                    this.lblLogistAnalyticPlanType.Visible = false;
                    this.txtLogistAnalyticPlanType.Visible = false;
                    this.logistAnalyticPlanRequired = false;
                    break;
                case 2: //Logist Analytic Plan Type
                    this.lblLogistPlanType.Visible = false;
                    this.txtLogistPlanType.Visible = false;
                    this.logistPlanRequired = false;

                    this.lblLogistAnalyticPlanType.Visible = true;
                    this.txtLogistAnalyticPlanType.Visible = true;
                    this.logistAnalyticPlanRequired = true;
                    break;
                case 3: //Logist and Logist Analytic Plan Types
                    this.lblLogistPlanType.Visible = true;
                    this.txtLogistPlanType.Visible = true;
                    this.logistPlanRequired = true;

                    this.lblLogistAnalyticPlanType.Visible = true;
                    this.txtLogistAnalyticPlanType.Visible = true;
                    this.logistAnalyticPlanRequired = true;
                    break;
            }
        }
		#endregion
	}	
}
