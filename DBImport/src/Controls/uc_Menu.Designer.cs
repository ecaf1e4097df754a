namespace DBImport.Controls
{
    partial class uc_Menu
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Menu));
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.cbHelp = new System.Windows.Forms.CheckBox();
            this.pnHelp = new System.Windows.Forms.Panel();
            this.btnShowLog = new System.Windows.Forms.Button();
            this.btnShowHelp = new System.Windows.Forms.Button();
            this.pnProject = new System.Windows.Forms.Panel();
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.lvProject = new System.Windows.Forms.ListView();
            this.pnProjectTitle = new System.Windows.Forms.Panel();
            this.lbProjectTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbFunctionalities = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.pnHelp.SuspendLayout();
            this.pnProject.SuspendLayout();
            this.pnProjectTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvMenu
            // 
            this.tvMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.tvMenu.FullRowSelect = true;
            this.tvMenu.Location = new System.Drawing.Point(0, 125);
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.ShowRootLines = false;
            this.tvMenu.Size = new System.Drawing.Size(300, 308);
            this.tvMenu.TabIndex = 0;
            this.tvMenu.Visible = false;
            this.tvMenu.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMenu_BeforeSelect);
            this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(300, 100);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogo.TabIndex = 3;
            this.pictureBoxLogo.TabStop = false;
            // 
            // cbHelp
            // 
            this.cbHelp.BackColor = System.Drawing.Color.Transparent;
            this.cbHelp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbHelp.Checked = true;
            this.cbHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbHelp.ForeColor = System.Drawing.Color.White;
            this.cbHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbHelp.Location = new System.Drawing.Point(96, 0);
            this.cbHelp.Name = "cbHelp";
            this.cbHelp.Size = new System.Drawing.Size(199, 40);
            this.cbHelp.TabIndex = 0;
            this.cbHelp.Text = "help on";
            this.cbHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbHelp.UseVisualStyleBackColor = false;
            this.cbHelp.CheckedChanged += new System.EventHandler(this.cbHelp_CheckedChanged);
            // 
            // pnHelp
            // 
            this.pnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnHelp.BackgroundImage")));
            this.pnHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnHelp.Controls.Add(this.btnShowLog);
            this.pnHelp.Controls.Add(this.btnShowHelp);
            this.pnHelp.Controls.Add(this.cbHelp);
            this.pnHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnHelp.Location = new System.Drawing.Point(0, 600);
            this.pnHelp.Name = "pnHelp";
            this.pnHelp.Size = new System.Drawing.Size(300, 40);
            this.pnHelp.TabIndex = 5;
            // 
            // btnShowLog
            // 
            this.btnShowLog.BackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatAppearance.BorderSize = 0;
            this.btnShowLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowLog.Image = ((System.Drawing.Image)(resources.GetObject("btnShowLog.Image")));
            this.btnShowLog.Location = new System.Drawing.Point(48, 0);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(48, 40);
            this.btnShowLog.TabIndex = 2;
            this.btnShowLog.UseVisualStyleBackColor = false;
            this.btnShowLog.Visible = false;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            // 
            // btnShowHelp
            // 
            this.btnShowHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnShowHelp.FlatAppearance.BorderSize = 0;
            this.btnShowHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnShowHelp.Image")));
            this.btnShowHelp.Location = new System.Drawing.Point(0, 0);
            this.btnShowHelp.Name = "btnShowHelp";
            this.btnShowHelp.Size = new System.Drawing.Size(48, 40);
            this.btnShowHelp.TabIndex = 1;
            this.btnShowHelp.UseVisualStyleBackColor = false;
            this.btnShowHelp.Click += new System.EventHandler(this.btnShowHelp_Click);
            // 
            // pnProject
            // 
            this.pnProject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnProject.AutoScroll = true;
            this.pnProject.Controls.Add(this.txtHelp);
            this.pnProject.Controls.Add(this.lvProject);
            this.pnProject.Controls.Add(this.pnProjectTitle);
            this.pnProject.Location = new System.Drawing.Point(0, 432);
            this.pnProject.Name = "pnProject";
            this.pnProject.Size = new System.Drawing.Size(300, 168);
            this.pnProject.TabIndex = 6;
            this.pnProject.Visible = false;
            // 
            // txtHelp
            // 
            this.txtHelp.BackColor = System.Drawing.SystemColors.Info;
            this.txtHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtHelp.Location = new System.Drawing.Point(0, 79);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(300, 89);
            this.txtHelp.TabIndex = 1;
            // 
            // lvProject
            // 
            this.lvProject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProject.BackColor = System.Drawing.SystemColors.Window;
            this.lvProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lvProject.Location = new System.Drawing.Point(0, 26);
            this.lvProject.Name = "lvProject";
            this.lvProject.Size = new System.Drawing.Size(300, 51);
            this.lvProject.TabIndex = 0;
            this.lvProject.UseCompatibleStateImageBehavior = false;
            this.lvProject.View = System.Windows.Forms.View.List;
            this.lvProject.Click += new System.EventHandler(this.lvProject_Click);
            // 
            // pnProjectTitle
            // 
            this.pnProjectTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnProjectTitle.BackgroundImage")));
            this.pnProjectTitle.Controls.Add(this.lbProjectTitle);
            this.pnProjectTitle.Location = new System.Drawing.Point(0, 0);
            this.pnProjectTitle.Name = "pnProjectTitle";
            this.pnProjectTitle.Size = new System.Drawing.Size(298, 24);
            this.pnProjectTitle.TabIndex = 0;
            // 
            // lbProjectTitle
            // 
            this.lbProjectTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbProjectTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbProjectTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbProjectTitle.ForeColor = System.Drawing.Color.Black;
            this.lbProjectTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProjectTitle.Location = new System.Drawing.Point(0, 0);
            this.lbProjectTitle.Name = "lbProjectTitle";
            this.lbProjectTitle.Size = new System.Drawing.Size(298, 24);
            this.lbProjectTitle.TabIndex = 0;
            this.lbProjectTitle.Text = "label1";
            this.lbProjectTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.lbFunctionalities);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 24);
            this.panel1.TabIndex = 7;
            this.panel1.Visible = false;
            // 
            // lbFunctionalities
            // 
            this.lbFunctionalities.BackColor = System.Drawing.Color.Transparent;
            this.lbFunctionalities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFunctionalities.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbFunctionalities.ForeColor = System.Drawing.Color.Black;
            this.lbFunctionalities.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFunctionalities.Location = new System.Drawing.Point(0, 0);
            this.lbFunctionalities.Name = "lbFunctionalities";
            this.lbFunctionalities.Size = new System.Drawing.Size(300, 24);
            this.lbFunctionalities.TabIndex = 0;
            this.lbFunctionalities.Text = "label1";
            this.lbFunctionalities.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uc_Menu
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnProject);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.pnHelp);
            this.Controls.Add(this.tvMenu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.MinimumSize = new System.Drawing.Size(300, 640);
            this.Name = "uc_Menu";
            this.Size = new System.Drawing.Size(300, 640);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.pnHelp.ResumeLayout(false);
            this.pnProject.ResumeLayout(false);
            this.pnProject.PerformLayout();
            this.pnProjectTitle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

	private System.Windows.Forms.TreeView tvMenu;
	public int currentmenuElementIndex;
	private System.Windows.Forms.CheckBox cbHelp;
	private System.Windows.Forms.Panel pnHelp;
	public System.Windows.Forms.Panel pnProject;
	private System.Windows.Forms.Panel pnProjectTitle;
	private System.Windows.Forms.Label lbProjectTitle;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Label lbFunctionalities;
	private System.Windows.Forms.Button btnShowHelp;
	private System.Windows.Forms.PictureBox pictureBoxLogo;
	private System.Windows.Forms.TextBox txtHelp;
	public System.Windows.Forms.Button btnShowLog;
	public System.Windows.Forms.ListView lvProject;
	public System.Data.DataSet menuElements;
	public System.Collections.Hashtable ProjectMenu;
    }
}
