/*
 * Lets the user pick an XML file, reads every table in it into a private DataSet and shows one
 * chosen table in a read-only grid. Accepting a file in the dialog raises FileOk, which checks
 * that the file exists, shows the data panel only then, reads the file and lists its table names.
 * The Go button copies the chosen table into the inherited WorkingDataset and binds the grid to
 * it. The add button passes the typed name and the file path to the inherited UpdateDataset.
 */
#region

using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace DBImport.Controls
{
	public class uc_xml : uc_Base
	{
		private Label lbTitle;
		private OpenFileDialog openFileDialog1;
		private Label lbSelectFile;
		private TextBox txtbSelectedFile;
		private Panel pnTitle;
		private Container components;
		private Panel pnSelectFile;
		private Label lbSelectFileTitle;
		private Panel paneldm1;
		private Button btnSelectFile;
		private Panel pnDataLoaded;
		private Panel pn_res;
		private Label lb_ResTitile;
		private Button btAddToProject;
		private Panel pnAddTable;
		private TextBox txtbTableName;
		private ComboBox cmbTables;
		private Label lblTable;
		private Label lbAddTable;
		private Button btnDisplayTable;
		private DataGridView dgRes;
		/// <summary>
		/// Holds the tables from the last file read. It is null until a file is loaded, and the Go
		/// handler checks for that.
		/// </summary>
		private DataSet dsTablesLoadedFromXMLFile;

        public uc_xml()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized texts from Form1.dm replace the
            // designer's placeholder texts.
            this.InitLabels();
        }

		#region Dispose

		/// <summary>
		///   Clean up any resources being used.
		/// </summary>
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

		#endregion

		#region Component Designer generated code

		/// <summary>
		///   Required method for Designer support - do not modify
		///   the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_xml));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbTitle = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtbSelectedFile = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lbSelectFile = new System.Windows.Forms.Label();
            this.pnTitle = new System.Windows.Forms.Panel();
            this.pnSelectFile = new System.Windows.Forms.Panel();
            this.cmbTables = new System.Windows.Forms.ComboBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.btnDisplayTable = new System.Windows.Forms.Button();
            this.paneldm1 = new System.Windows.Forms.Panel();
            this.lbSelectFileTitle = new System.Windows.Forms.Label();
            this.pnDataLoaded = new System.Windows.Forms.Panel();
            this.dgRes = new System.Windows.Forms.DataGridView();
            this.pnAddTable = new System.Windows.Forms.Panel();
            this.lbAddTable = new System.Windows.Forms.Label();
            this.txtbTableName = new System.Windows.Forms.TextBox();
            this.btAddToProject = new System.Windows.Forms.Button();
            this.pn_res = new System.Windows.Forms.Panel();
            this.lb_ResTitile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
            this.pnTitle.SuspendLayout();
            this.pnSelectFile.SuspendLayout();
            this.paneldm1.SuspendLayout();
            this.pnDataLoaded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).BeginInit();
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
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "dfgdfg";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // txtbSelectedFile
            // 
            this.txtbSelectedFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.txtbSelectedFile, null);
            this.txtbSelectedFile.Location = new System.Drawing.Point(5, 54);
            this.txtbSelectedFile.Name = "txtbSelectedFile";
            this.txtbSelectedFile.Size = new System.Drawing.Size(277, 22);
            this.txtbSelectedFile.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnSelectFile, null);
            this.btnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSelectFile.Location = new System.Drawing.Point(280, 53);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(28, 24);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lbSelectFile
            //
            this.balloonToolTip1.SetBalloonText(this.lbSelectFile, null);
            this.lbSelectFile.Location = new System.Drawing.Point(5, 34);
            this.lbSelectFile.Name = "lbSelectFile";
            this.lbSelectFile.Size = new System.Drawing.Size(240, 16);
            this.lbSelectFile.TabIndex = 0;
            this.lbSelectFile.Text = "label1";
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
            // pnSelectFile
            // 
            this.pnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.balloonToolTip1.SetBalloonText(this.pnSelectFile, null);
            this.pnSelectFile.Controls.Add(this.cmbTables);
            this.pnSelectFile.Controls.Add(this.lblTable);
            this.pnSelectFile.Controls.Add(this.btnDisplayTable);
            this.pnSelectFile.Controls.Add(this.paneldm1);
            this.pnSelectFile.Controls.Add(this.txtbSelectedFile);
            this.pnSelectFile.Controls.Add(this.btnSelectFile);
            this.pnSelectFile.Controls.Add(this.lbSelectFile);
            this.pnSelectFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.pnSelectFile.Location = new System.Drawing.Point(8, 48);
            this.pnSelectFile.Name = "pnSelectFile";
            this.pnSelectFile.Size = new System.Drawing.Size(624, 88);
            this.pnSelectFile.TabIndex = 3;
            // 
            // cmbTables
            // 
            this.cmbTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.cmbTables, null);
            this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTables.Location = new System.Drawing.Point(314, 53);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(218, 24);
            this.cmbTables.TabIndex = 10;
            // 
            // lblTable
            // 
            this.lblTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.balloonToolTip1.SetBalloonText(this.lblTable, null);
            this.lblTable.Location = new System.Drawing.Point(314, 34);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(184, 16);
            this.lblTable.TabIndex = 9;
            this.lblTable.Text = "lblTable";
            // 
            // btnDisplayTable
            // 
            this.btnDisplayTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btnDisplayTable, null);
            this.btnDisplayTable.Location = new System.Drawing.Point(538, 53);
            this.btnDisplayTable.Name = "btnDisplayTable";
            this.btnDisplayTable.Size = new System.Drawing.Size(80, 24);
            this.btnDisplayTable.TabIndex = 8;
            this.btnDisplayTable.Text = "Go";
            this.btnDisplayTable.Click += new System.EventHandler(this.btnDisplayTable_Click);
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
            // pnDataLoaded
            // 
            this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDataLoaded.AutoScroll = true;
            this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
            this.pnDataLoaded.Controls.Add(this.dgRes);
            this.pnDataLoaded.Controls.Add(this.pnAddTable);
            this.pnDataLoaded.Controls.Add(this.pn_res);
            this.pnDataLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.pnDataLoaded.Location = new System.Drawing.Point(8, 144);
            this.pnDataLoaded.Name = "pnDataLoaded";
            this.pnDataLoaded.Size = new System.Drawing.Size(624, 488);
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
            this.dgRes.Size = new System.Drawing.Size(624, 428);
            this.dgRes.TabIndex = 11;
            // 
            // pnAddTable
            // 
            this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
            this.pnAddTable.Controls.Add(this.lbAddTable);
            this.pnAddTable.Controls.Add(this.txtbTableName);
            this.pnAddTable.Controls.Add(this.btAddToProject);
            this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAddTable.Location = new System.Drawing.Point(0, 452);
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
            this.lbAddTable.Location = new System.Drawing.Point(8, 10);
            this.lbAddTable.Name = "lbAddTable";
            this.lbAddTable.Size = new System.Drawing.Size(199, 17);
            this.lbAddTable.TabIndex = 0;
            this.lbAddTable.Text = "label1";
            this.lbAddTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtbTableName
            // 
            this.txtbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.txtbTableName, null);
            this.txtbTableName.Location = new System.Drawing.Point(213, 7);
            this.txtbTableName.Name = "txtbTableName";
            this.txtbTableName.Size = new System.Drawing.Size(214, 22);
            this.txtbTableName.TabIndex = 1;
            // 
            // btAddToProject
            // 
            this.btAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.balloonToolTip1.SetBalloonText(this.btAddToProject, null);
            this.btAddToProject.Location = new System.Drawing.Point(433, 5);
            this.btAddToProject.Name = "btAddToProject";
            this.btAddToProject.Size = new System.Drawing.Size(188, 26);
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
            // uc_xml
            // 
            this.balloonToolTip1.SetBalloonText(this, null);
            this.Controls.Add(this.pnDataLoaded);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnSelectFile);
            this.Location = new System.Drawing.Point(50, 100);
            this.MinimumSize = new System.Drawing.Size(640, 640);
            this.Name = "uc_xml";
            this.Size = new System.Drawing.Size(640, 640);
            ((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
            this.pnTitle.ResumeLayout(false);
            this.pnSelectFile.ResumeLayout(false);
            this.pnSelectFile.PerformLayout();
            this.paneldm1.ResumeLayout(false);
            this.pnDataLoaded.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRes)).EndInit();
            this.pnAddTable.ResumeLayout(false);
            this.pnAddTable.PerformLayout();
            this.pn_res.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

		#region Labels

		private void InitLabels()
		{
			this.lbTitle.Text = Form1.dm("labelImportXML");
			this.lbSelectFileTitle.Text = Form1.dm("fileandparamChoice");
			this.btnDisplayTable.Text = Form1.dm("submit");
			this.balloonToolTip1.SetBalloonText(this.txtbSelectedFile, Form1.dm("selectXMLFileHelp"));
			this.balloonToolTip1.SetBalloonText(this.btnSelectFile, Form1.dm("selectXMLFileHelp"));
			this.lb_ResTitile.Text = Form1.dm("data");
			this.lbSelectFile.Text = Form1.dm("selectFile");
			this.btAddToProject.Text = Form1.dm("add2project");
			this.balloonToolTip1.SetBalloonText(this.btAddToProject, Form1.dm("add2projectHelp"));
			this.lbAddTable.Text = Form1.dm("lbAddTable");
			this.balloonToolTip1.SetBalloonText(this.txtbTableName, Form1.dm("lbAddTableHelp"));
			this.lblTable.Text = Form1.dm("selectTable");
		}

		#endregion

		private bool ValidateXMLInput()
		{
			bool valid = true;

			// Only existence is checked, so a present file that isn't valid XML gets through here
			// and is handled in ImportXMLFile.
			if (!Classes.cS_Data.FileExists(this.txtbSelectedFile.Text))
			{
				valid = false;
				MessageBox.Show(Form1.dm("fileDoesNotExist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return valid;
		}

		private void ImportXMLFile(string filename)
		{
			try
			{
				DateTime myDateTime = DateTime.Now;
				// A new DataSet on each call keeps tables from an earlier file out of this one.
				dsTablesLoadedFromXMLFile = new DataSet();
				dsTablesLoadedFromXMLFile.Tables.Clear();
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are skipped and, with no resolver, no external resources are fetched while
				// reading.
				settings.DtdProcessing = DtdProcessing.Ignore;
				settings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(filename, settings))
				{
					dsTablesLoadedFromXMLFile.ReadXml(reader);
				}
				TimeSpan myts = DateTime.Now - myDateTime;
			}
			catch(Exception e)
			{
				// The error is only shown, and the caller goes on with whatever the DataSet holds.
				MessageBox.Show(e.Message);
			}
		}

		#region Events

		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			this.openFileDialog1.Title = Form1.dm("selectXMLFileHelp");
			// Two filter pairs, with XML first, so the dialog opens filtering on *.xml.
			this.openFileDialog1.Filter = "XML|*.xml|All Files|*.*";
			// pop dialogue
			this.openFileDialog1.ShowDialog(this);
		}

		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
            this.txtbSelectedFile.Text = this.openFileDialog1.FileName;
			// Panel visibility doubles as the validation result and decides whether the import
			// runs.
			this.pnDataLoaded.Visible = this.ValidateXMLInput();
			if (this.pnDataLoaded.Visible)
			{
				this.ImportXMLFile(this.txtbSelectedFile.Text);
				if (this.dsTablesLoadedFromXMLFile.Tables.Count > 0)
				{
					this.cmbTables.Items.Clear();
					foreach (DataTable oTable in this.dsTablesLoadedFromXMLFile.Tables)
					{
						// display table name in comboBox
						this.cmbTables.Items.Add(oTable.TableName);
					}
				}
				// Unbinds the grid so no table from a previously loaded file stays on screen.
				this.dgRes.DataSource = null;
				this.dgRes.Refresh();
			}
		}

		private void btAddToProject_Click(object sender, EventArgs e)
		{
			// The literal marks the source kind and goes to UpdateDataset with the typed name and
			// the path.
			this.UpdateDataset(txtbTableName.Text, this.txtbSelectedFile.Text, "ImportFromXML");
		}

		private void btnDisplayTable_Click(object sender, EventArgs e)
		{
			if (this.dsTablesLoadedFromXMLFile != null && this.dsTablesLoadedFromXMLFile.Tables.Count > 0)
			{
				try
				{
					this.WorkingDataset.Tables.Clear();
					// The table is copied because a DataTable can belong to only one DataSet.
					// WorkingDataset then holds just this copy, so Tables[0] below is this copy.
					this.WorkingDataset.Tables.Add(this.dsTablesLoadedFromXMLFile.Tables[this.cmbTables.SelectedItem.ToString()].Copy());
					this.dgRes.DataSource = this.WorkingDataset;
					this.dgRes.DataMember = this.WorkingDataset.Tables[0].TableName;
				}
				catch
				{
					// Reached when nothing is selected in the combo box (SelectedItem is null) or
					// the copy fails, and it leaves the grid empty.
					this.dgRes.DataSource=null;
				}
				finally
				{
					this.dgRes.Refresh();
				}
			}
		}
		#endregion
	}
}
