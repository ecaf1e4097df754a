using System;
using System.ComponentModel;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using DBImport.Classes;


namespace DBImport.Controls
{
    public class uc_template : uc_Base
    {
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnTitle;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.Panel pn_res;
        private Label lb_ResTitile;
        private Button btAddToProject;
        private Panel pnAddTable;
        private TextBox txtbTableName;
        private ImageList ILFields;
        private TreeView tvDestination;
        private DBImport.XmlGrid.XmlGrid xmlGrid1;
        private Label lbAddTable;


        /// <summary>
        /// Das Special Thread-Object.
        /// </summary>
        private PleaseWaitForm plswaitFrm;

        /// <summary>
        /// Der Thread-Handler.
        /// </summary>
        private Thread waitWndThread;

        public uc_template() :
            base()
        {
            InitializeComponent();
            this.InitLabels();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_template));
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.xmlGrid1 = new DBImport.XmlGrid.XmlGrid();
            this.tvDestination = new System.Windows.Forms.TreeView();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.lbAddTable = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btAddToProject = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            this.ILFields = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnDataLoaded.SuspendLayout();
            this.pnAddTable.SuspendLayout();
            this.pn_res.SuspendLayout();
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
            this.pnTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTitle.BackgroundImage")));
            this.balloonToolTip1.SetBalloonText(this.pnTitle, null);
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
            this.pnDataLoaded.Controls.Add(this.xmlGrid1);
            this.pnDataLoaded.Controls.Add(this.tvDestination);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 48);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 584);
            this.pnDataLoaded.TabIndex = 4;
            // 
            // xmlGrid1
            // 
            this.balloonToolTip1.SetBalloonText(this.xmlGrid1, null);
            this.xmlGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xmlGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.xmlGrid1.Location = new System.Drawing.Point(241, 24);
            this.xmlGrid1.Name = "xmlGrid1";
            this.xmlGrid1.Size = new System.Drawing.Size(383, 524);
            this.xmlGrid1.TabIndex = 13;
            // 
            // tvDestination
            // 
            this.balloonToolTip1.SetBalloonText(this.tvDestination, null);
            this.tvDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDestination.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvDestination.Location = new System.Drawing.Point(0, 24);
            this.tvDestination.Name = "tvDestination";
            this.tvDestination.ShowLines = false;
            this.tvDestination.Size = new System.Drawing.Size(241, 524);
            this.tvDestination.Sorted = true;
            this.tvDestination.TabIndex = 12;
            this.tvDestination.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDestination_AfterSelect);
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 548);
            this.pnAddTable.Name = "pnAddTable";
            this.pnAddTable.Size = new System.Drawing.Size(624, 36);
            this.pnAddTable.TabIndex = 10;
            // 
            // lbAddTable
            // 
            this.lbAddTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAddTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lbAddTable, null);
            this.lbAddTable.Image = ((System.Drawing.Image)(resources.GetObject("lbAddTable.Image")));
            this.lbAddTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddTable.Location = new System.Drawing.Point(8, 9);
            this.lbAddTable.Name = "lbAddTable";
            this.lbAddTable.Size = new System.Drawing.Size(226, 19);
            this.lbAddTable.TabIndex = 0;
            this.lbAddTable.Text = "label1";
            this.lbAddTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAddTable.Visible = false;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Location = new System.Drawing.Point(240, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(114, 22);
            this.txtbTableName.TabIndex = 1;
            this.txtbTableName.Visible = false;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Image = ((System.Drawing.Image)(resources.GetObject("btAddToProject.Image")));
            this.btAddToProject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAddToProject.Location = new System.Drawing.Point(360, 5);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(258, 26);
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
            // ILFields
            // 
            this.ILFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILFields.ImageStream")));
            this.ILFields.TransparentColor = System.Drawing.Color.Transparent;
            this.ILFields.Images.SetKeyName(0, "");
            this.ILFields.Images.SetKeyName(1, "");
            this.ILFields.Images.SetKeyName(2, "");
            this.ILFields.Images.SetKeyName(3, "");
            this.ILFields.Images.SetKeyName(4, "");
            this.ILFields.Images.SetKeyName(5, "");
            this.ILFields.Images.SetKeyName(6, "");
            this.ILFields.Images.SetKeyName(7, "");
            this.ILFields.Images.SetKeyName(8, "");
            this.ILFields.Images.SetKeyName(9, "");
            this.ILFields.Images.SetKeyName(10, "");
            this.ILFields.Images.SetKeyName(11, "");
            // 
            // uc_template
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnDataLoaded);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_template";
            this.Size = new System.Drawing.Size(640, 640);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnDataLoaded.ResumeLayout(false);
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.pn_res.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Weist den Steuerelementen die zugehörigen Meldungen aus der
        /// Ressourcendatei zu.
        /// </summary>
        private void InitLabels()
        {
            this.lbTitle.Text = Form1.dm("uc_template.labelTFLeditor");
            this.lb_ResTitile.Text = Form1.dm("uc_template.templateProperties");
            this.btAddToProject.Text = Form1.dm("uc_template.ShowAvailableTemplates");
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, Form1.dm("uc_template.ShowAvailableTemplatesHelp"));
            this.lbAddTable.Text = Form1.dm("lbAddTable");
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, Form1.dm("lbAddTableHelp"));
        }

        /// <summary>
        /// Thread-Proc
        /// </summary>
        private void PleaseWaitFormThreadProc()
        {
            plswaitFrm.ShowDialog();
        }

        /// <summary>
        /// Schließt das Fenster im ThreadContext (Thread)
        /// </summary>
        private void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }


        #region events

        private void btAddToProject_Click(object sender, EventArgs e)
        {
            LoadDestinationTemplates(Form1.CurrentProject.productTag.ToString());
        }

        #endregion

        private void tvDestination_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                String Msg = Form1.dm("tables") + ":";

                String sSchema = Form1.templateFilePath + "TemplateSchema.xsd";

                xmlGrid1.LoadXml(e.Node.Tag.ToString(), sSchema);
            }
        }

        public void LoadDestinationTemplates(String subfolder)
        {
            plswaitFrm = new PleaseWaitForm();
            waitWndThread = new Thread(new ThreadStart(PleaseWaitFormThreadProc));
            waitWndThread.Start();

            System.Threading.Thread.Sleep(50);

            try
            {

            tvDestination.Nodes.Clear();
            Refresh();

            Form1.CurrentProject.ReadDBShema();

            string DestServer = Form1.CurrentProject.destinationDB.VConnectionString;
            string DestDatabase = Form1.CurrentProject.destinationDB.VDBname;

            tvDestination.ImageList = ILFields;
            tvDestination.ImageIndex = 0;
            Refresh();

            int iDestTotalColCount = 0;

            String Msg = Form1.dm("tables") + ":";

            String SDestTempPath = Form1.templateFilePath;
            string Extension = Form1.templateFileExtension;

            if (subfolder != null && subfolder.Length > 0)
               SDestTempPath += @"\" + subfolder;
          

            DirectoryInfo DestDir = new DirectoryInfo(SDestTempPath);
            foreach (FileInfo fi in DestDir.GetFiles("*." + Extension))
            {
                DBImport.Data.Csharp.ObjectXMLSerializer oXMLSerializer = new DBImport.Data.Csharp.ObjectXMLSerializer();
                DBImport.Classes.c_ctlReaderTemplate ctlReaderTemplate = new c_ctlReaderTemplate();

                ctlReaderTemplate = (DBImport.Classes.c_ctlReaderTemplate)oXMLSerializer.Load(ctlReaderTemplate, fi.FullName);

                TreeNode node = new TreeNode();
                node.Text = ctlReaderTemplate.name;
                ctlReaderTemplate.InitctlReader();
                node.Tag = fi.FullName;
                if (ctlReaderTemplate.IsHelperTemplate)
                {
                    node.ImageIndex = 11;
                    node.SelectedImageIndex = 11;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;
                }
                foreach (c_ctlReaderTemplateItem field in ctlReaderTemplate.items)
                {
                    if (!field.IsCalculatedField)
                    {
                        TreeNode fieldnode = new TreeNode();
                        fieldnode.Text = field.Description;
                        fieldnode.Tag = field;
                        if (field.IsLovField)
                        {
                            if (field.IsRequiredField)
                            {
                                fieldnode.ImageIndex = 7;
                                fieldnode.SelectedImageIndex = 8;
                            }
                            else
                            {
                                fieldnode.ImageIndex = 5;
                                fieldnode.SelectedImageIndex = 6;
                            }
                        }
                        else if (field.IsRequiredField)
                        {
                            fieldnode.ImageIndex = 9;
                            fieldnode.SelectedImageIndex = 10;
                        }
                        else
                        {
                            fieldnode.ImageIndex = 1;
                            fieldnode.SelectedImageIndex = 2;
                        }
                        node.Nodes.Add(fieldnode);

                    }
                }


                tvDestination.Nodes.Add(node);
         
                Refresh();

                iDestTotalColCount++;
               
            }

            }
            finally
            {
                if (plswaitFrm.InvokeRequired)
                {
                    myDelegate dl = delegate { ClosePleaseWaitForm(); };
                    plswaitFrm.Invoke(dl);
                }
            }
         
        }

        private delegate void myDelegate();
    }
}
