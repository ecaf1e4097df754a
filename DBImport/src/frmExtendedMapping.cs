/*
 * Pairs source fields with destination fields by moving TreeNodes between two TreeViews owned by
 * the caller. The top-level nodes of TvSource are the fields still unmatched. Each top-level node
 * of TvDestination is a destination field, and its children are the source nodes matched to it.
 * AcceptMatchingPair moves the selected source nodes under the chosen destination node and keeps
 * lbSource in step, and it can append each pair to a dictionary saved as XML. Picking a source
 * field runs a guess search on a one-item thread pool and fills lbDestGuess. The matches grid is
 * built from the destination children, and rows deleted there are sent back to the source side
 * through UndoMatch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DBImport.Classes;
using DBImport.Classes.StringUtil;
using System.IO;
using System.Xml.Serialization;
using DBImport.Data.Csharp;
using DBImport.SmartThreadPool.Threading;

namespace DBImport
{
	/// <summary>
	/// Holds references to the caller's TreeViews rather than copies, so every accepted or undone
	/// pair changes the caller's trees directly.
	/// </summary>
	public class frmExtendedMapping : System.Windows.Forms.Form
	{
        /// <summary>
        /// struct used to transfer information to thread process
        /// </summary>
        public struct state
        {
            public string word2findMatches;
            public int sourceTreeIndex;
        }

        #region fields

        #region fields

        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.GroupBox grBTop;
        private System.Windows.Forms.GroupBox grBBottom;
        /// <summary>
        /// Sorted multi-select list; each item is a ComboBoxItem whose Tag is the source TreeNode
        /// it shows.
        /// </summary>
        private System.Windows.Forms.ListBox lbSource;
        private System.Windows.Forms.Panel pnDestination;
        private System.Windows.Forms.Panel pnGuess;
        private System.Windows.Forms.Panel pnDestValues;
        private System.Windows.Forms.ListBox lbDestination;
        /// <summary>
        /// Guess results from the search; each item's Tag is a destination TreeNode.
        /// </summary>
        private System.Windows.Forms.ListBox lbDestGuess;
		private System.Windows.Forms.ComboBox cbNormalizeFactor;
		private System.Windows.Forms.ComboBox cbPrecision;		
        /// <summary>
        /// Source tree: its top-level nodes are the unmatched fields, and a node leaves it once it
        /// is matched.
        /// </summary>
        public System.Windows.Forms.TreeView TvSource;
		/// <summary>
		/// Destination tree: top-level nodes are destination fields and their children are the
		/// matched source nodes, the layout CreateDataSet and UndoMatch rely on.
		/// </summary>
		public System.Windows.Forms.TreeView TvDestination;        
        private System.Windows.Forms.Panel pnUtil;
        private System.Windows.Forms.Button btnExecMatch;        
        private System.Windows.Forms.Panel pnMapHeaderSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbGuess;		
        private GridExtensions.FilterableDataGrid filterableDataGrid1;        
		private System.Windows.Forms.Button btnShowMatches;
        private System.Windows.Forms.Panel pnShowAllMatches;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbShowMatches;
        private System.Windows.Forms.GroupBox gbAllMatchesOptions;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHideForm;
		private System.Windows.Forms.CheckBox cbSave2Dic;
		private System.Windows.Forms.CheckBox cbPossibleMatches;
		private System.Windows.Forms.TextBox txtFilterDestination;
		/// <summary>
		/// Docked over lbDestination in the same place and shown only while filter text is present;
		/// it holds the same ComboBoxItem objects as lbDestination.
		/// </summary>
		private System.Windows.Forms.ListBox lbDestinationFilter;		
        private System.ComponentModel.Container components = null;
        #endregion
		
		/// <summary>
		/// Stays null when the caller passes none, and the constructor then hides the save option.
		/// </summary>
		private c_CleverDictionary currentDictionaryForExtendingMapping = null;
		/// <summary>
		/// The dictionary is written here only if this file already exists.
		/// </summary>
		private string dictionaryFilePathForExtendedMapping = "";
        /// <summary>
        /// Rebuilt on every ShowAllMatches and null until the grid is first shown.
        /// </summary>
        private DataSet matchesDs = null;
        
		#endregion

		#region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="tvSource"></param>
        /// <param name="tvDestination"></param>
        /// <param name="_currentDictionaryForExtendingMapping"></param>
        /// <param name="_dictionaryFilePathForExtendedMapping"></param>
		public frmExtendedMapping(TreeView tvSource, TreeView tvDestination, c_CleverDictionary _currentDictionaryForExtendingMapping, string _dictionaryFilePathForExtendedMapping)
		{            
			InitializeComponent();
            this.TvSource = tvSource;
            this.TvDestination = tvDestination;
            this.currentDictionaryForExtendingMapping = _currentDictionaryForExtendingMapping;            
			this.dictionaryFilePathForExtendedMapping = _dictionaryFilePathForExtendedMapping;
            // Must come after the tree assignments, because InitSourceFields and
            // InitDestinationFields read TvSource and TvDestination.
            InitStructures();
			// With no dictionary there is nowhere to record pairs, so the option is unchecked and
			// hidden, and btnExecMatch_Click passes false.
			if (_currentDictionaryForExtendingMapping == null)
			{
				this.cbSave2Dic.Checked = false;
				this.cbSave2Dic.Visible = false;
			}

		}
		#endregion

		#region Clean up on Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            GridExtensions.GridFilterFactories.DefaultGridFilterFactory defaultGridFilterFactory1 = new GridExtensions.GridFilterFactories.DefaultGridFilterFactory();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExtendedMapping));
            this.grBTop = new System.Windows.Forms.GroupBox();
            this.cbPossibleMatches = new System.Windows.Forms.CheckBox();
            this.btnHideForm = new System.Windows.Forms.Button();
            this.btnShowMatches = new System.Windows.Forms.Button();
            this.cbPrecision = new System.Windows.Forms.ComboBox();
            this.cbNormalizeFactor = new System.Windows.Forms.ComboBox();
            this.pnMain = new System.Windows.Forms.Panel();
            this.pnShowAllMatches = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbShowMatches = new System.Windows.Forms.Label();
            this.gbAllMatchesOptions = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.filterableDataGrid1 = new GridExtensions.FilterableDataGrid();
            this.pnDestination = new System.Windows.Forms.Panel();
            this.pnDestValues = new System.Windows.Forms.Panel();
            this.lbDestinationFilter = new System.Windows.Forms.ListBox();
            this.lbDestination = new System.Windows.Forms.ListBox();
            this.txtFilterDestination = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnGuess = new System.Windows.Forms.Panel();
            this.lbDestGuess = new System.Windows.Forms.ListBox();
            this.pnMapHeaderSource = new System.Windows.Forms.Panel();
            this.lbGuess = new System.Windows.Forms.Label();
            this.pnUtil = new System.Windows.Forms.Panel();
            this.btnExecMatch = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbSource = new System.Windows.Forms.ListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.grBBottom = new System.Windows.Forms.GroupBox();
            this.cbSave2Dic = new System.Windows.Forms.CheckBox();
            this.grBTop.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.pnShowAllMatches.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbAllMatchesOptions.SuspendLayout();
            this.pnDestination.SuspendLayout();
            this.pnDestValues.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnGuess.SuspendLayout();
            this.pnMapHeaderSource.SuspendLayout();
            this.pnUtil.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grBBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBTop
            // 
            this.grBTop.Controls.Add(this.cbPossibleMatches);
            this.grBTop.Controls.Add(this.btnHideForm);
            this.grBTop.Controls.Add(this.btnShowMatches);
            this.grBTop.Controls.Add(this.cbPrecision);
            this.grBTop.Controls.Add(this.cbNormalizeFactor);
            this.grBTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.grBTop.Location = new System.Drawing.Point(0, 0);
            this.grBTop.Name = "grBTop";
            this.grBTop.Size = new System.Drawing.Size(992, 48);
            this.grBTop.TabIndex = 0;
            this.grBTop.TabStop = false;
            // 
            // cbPossibleMatches
            // 
            this.cbPossibleMatches.Checked = true;
            this.cbPossibleMatches.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPossibleMatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbPossibleMatches.Location = new System.Drawing.Point(432, 14);
            this.cbPossibleMatches.Name = "cbPossibleMatches";
            this.cbPossibleMatches.Size = new System.Drawing.Size(136, 24);
            this.cbPossibleMatches.TabIndex = 5;
            this.cbPossibleMatches.Text = "PossibleMatches";
            this.cbPossibleMatches.CheckedChanged += new System.EventHandler(this.cbPossibleMatches_CheckedChanged);
            // 
            // btnHideForm
            // 
            this.btnHideForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnHideForm.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHideForm.Location = new System.Drawing.Point(6, 14);
            this.btnHideForm.Name = "btnHideForm";
            this.btnHideForm.Size = new System.Drawing.Size(198, 24);
            this.btnHideForm.TabIndex = 4;
            this.btnHideForm.Text = "Hide Form";
            this.btnHideForm.Click += new System.EventHandler(this.btnHideForm_Click);
            // 
            // btnShowMatches
            // 
            this.btnShowMatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnShowMatches.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowMatches.Location = new System.Drawing.Point(210, 14);
            this.btnShowMatches.Name = "btnShowMatches";
            this.btnShowMatches.Size = new System.Drawing.Size(208, 24);
            this.btnShowMatches.TabIndex = 3;
            this.btnShowMatches.Text = "Show Matches";
            this.btnShowMatches.Click += new System.EventHandler(this.btnShowMatches_Click);
            // 
            // cbPrecision
            // 
            this.cbPrecision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbPrecision.Location = new System.Drawing.Point(783, 14);
            this.cbPrecision.Name = "cbPrecision";
            this.cbPrecision.Size = new System.Drawing.Size(201, 24);
            this.cbPrecision.TabIndex = 1;
            this.cbPrecision.SelectedIndexChanged += new System.EventHandler(this.cbPrecision_SelectedIndexChanged);
            // 
            // cbNormalizeFactor
            // 
            this.cbNormalizeFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNormalizeFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbNormalizeFactor.Location = new System.Drawing.Point(574, 14);
            this.cbNormalizeFactor.Name = "cbNormalizeFactor";
            this.cbNormalizeFactor.Size = new System.Drawing.Size(201, 24);
            this.cbNormalizeFactor.TabIndex = 0;
            this.cbNormalizeFactor.SelectedIndexChanged += new System.EventHandler(this.cbNormalizeFactor_SelectedIndexChanged);
            // 
            // pnMain
            // 
            this.pnMain.BackColor = System.Drawing.SystemColors.Control;
            this.pnMain.Controls.Add(this.pnDestination);
            this.pnMain.Controls.Add(this.pnUtil);
            this.pnMain.Controls.Add(this.panel2);
            this.pnMain.Controls.Add(this.pnShowAllMatches);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 48);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(992, 570);
            this.pnMain.TabIndex = 4;
            // 
            // pnShowAllMatches
            // 
            this.pnShowAllMatches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnShowAllMatches.Controls.Add(this.panel4);
            this.pnShowAllMatches.Controls.Add(this.gbAllMatchesOptions);
            this.pnShowAllMatches.Controls.Add(this.filterableDataGrid1);
            this.pnShowAllMatches.Location = new System.Drawing.Point(0, 0);
            this.pnShowAllMatches.Name = "pnShowAllMatches";
            this.pnShowAllMatches.Size = new System.Drawing.Size(992, 579);
            this.pnShowAllMatches.TabIndex = 7;
            this.pnShowAllMatches.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Controls.Add(this.lbShowMatches);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(992, 22);
            this.panel4.TabIndex = 46;
            // 
            // lbShowMatches
            // 
            this.lbShowMatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbShowMatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbShowMatches.ForeColor = System.Drawing.Color.White;
            this.lbShowMatches.Image = ((System.Drawing.Image)(resources.GetObject("lbShowMatches.Image")));
            this.lbShowMatches.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbShowMatches.Location = new System.Drawing.Point(0, 0);
            this.lbShowMatches.Name = "lbShowMatches";
            this.lbShowMatches.Size = new System.Drawing.Size(992, 22);
            this.lbShowMatches.TabIndex = 0;
            this.lbShowMatches.Text = "label1";
            this.lbShowMatches.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbAllMatchesOptions
            // 
            this.gbAllMatchesOptions.Controls.Add(this.btnCancel);
            this.gbAllMatchesOptions.Controls.Add(this.btnSave);
            this.gbAllMatchesOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.gbAllMatchesOptions.Location = new System.Drawing.Point(8, 24);
            this.gbAllMatchesOptions.Name = "gbAllMatchesOptions";
            this.gbAllMatchesOptions.Size = new System.Drawing.Size(280, 96);
            this.gbAllMatchesOptions.TabIndex = 47;
            this.gbAllMatchesOptions.TabStop = false;
            this.gbAllMatchesOptions.Text = "groupBox1";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(8, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(260, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(8, 24);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(260, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // filterableDataGrid1
            // 
            this.filterableDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterableDataGrid1.AutoCreateTableStyles = true;
            this.filterableDataGrid1.AutoScroll = true;
            this.filterableDataGrid1.FilterBoxPosition = GridExtensions.FilterPosition.Bottom;
            defaultGridFilterFactory1.DefaultGridFilterType = typeof(GridExtensions.GridFilters.TextGridFilter);
            defaultGridFilterFactory1.HandleEnumerationTypes = true;
            this.filterableDataGrid1.FilterFactory = defaultGridFilterFactory1;
            this.filterableDataGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.filterableDataGrid1.GridMode = GridExtensions.GridMode.FullControl;
            this.filterableDataGrid1.Location = new System.Drawing.Point(296, 31);
            this.filterableDataGrid1.Name = "filterableDataGrid1";
            this.filterableDataGrid1.Size = new System.Drawing.Size(687, 537);
            this.filterableDataGrid1.TabIndex = 1;
            // 
            // pnDestination
            // 
            this.pnDestination.Controls.Add(this.pnDestValues);
            this.pnDestination.Controls.Add(this.pnGuess);
            this.pnDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDestination.Location = new System.Drawing.Point(568, 0);
            this.pnDestination.Name = "pnDestination";
            this.pnDestination.Size = new System.Drawing.Size(424, 570);
            this.pnDestination.TabIndex = 3;
            // 
            // pnDestValues
            // 
            this.pnDestValues.Controls.Add(this.lbDestinationFilter);
            this.pnDestValues.Controls.Add(this.lbDestination);
            this.pnDestValues.Controls.Add(this.txtFilterDestination);
            this.pnDestValues.Controls.Add(this.panel1);
            this.pnDestValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDestValues.Location = new System.Drawing.Point(0, 120);
            this.pnDestValues.Name = "pnDestValues";
            this.pnDestValues.Size = new System.Drawing.Size(424, 450);
            this.pnDestValues.TabIndex = 1;
            // 
            // lbDestinationFilter
            // 
            this.lbDestinationFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbDestinationFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDestinationFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbDestinationFilter.ItemHeight = 16;
            this.lbDestinationFilter.Location = new System.Drawing.Point(0, 44);
            this.lbDestinationFilter.Name = "lbDestinationFilter";
            this.lbDestinationFilter.Size = new System.Drawing.Size(424, 406);
            this.lbDestinationFilter.TabIndex = 47;
            this.lbDestinationFilter.Visible = false;
            // 
            // lbDestination
            // 
            this.lbDestination.BackColor = System.Drawing.SystemColors.Window;
            this.lbDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbDestination.ItemHeight = 16;
            this.lbDestination.Location = new System.Drawing.Point(0, 44);
            this.lbDestination.Name = "lbDestination";
            this.lbDestination.Size = new System.Drawing.Size(424, 406);
            this.lbDestination.TabIndex = 3;
            // 
            // txtFilterDestination
            // 
            this.txtFilterDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtFilterDestination.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilterDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtFilterDestination.Location = new System.Drawing.Point(0, 22);
            this.txtFilterDestination.Name = "txtFilterDestination";
            this.txtFilterDestination.Size = new System.Drawing.Size(424, 22);
            this.txtFilterDestination.TabIndex = 46;
            this.txtFilterDestination.TextChanged += new System.EventHandler(this.txtFilterDestination_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(424, 22);
            this.panel1.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnGuess
            // 
            this.pnGuess.Controls.Add(this.lbDestGuess);
            this.pnGuess.Controls.Add(this.pnMapHeaderSource);
            this.pnGuess.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnGuess.Location = new System.Drawing.Point(0, 0);
            this.pnGuess.Name = "pnGuess";
            this.pnGuess.Size = new System.Drawing.Size(424, 120);
            this.pnGuess.TabIndex = 0;
            // 
            // lbDestGuess
            // 
            this.lbDestGuess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbDestGuess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDestGuess.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbDestGuess.ItemHeight = 16;
            this.lbDestGuess.Location = new System.Drawing.Point(0, 22);
            this.lbDestGuess.Name = "lbDestGuess";
            this.lbDestGuess.Size = new System.Drawing.Size(424, 98);
            this.lbDestGuess.TabIndex = 4;
            this.lbDestGuess.SelectedIndexChanged += new System.EventHandler(this.lbDestGuess_SelectedIndexChanged);
            // 
            // pnMapHeaderSource
            // 
            this.pnMapHeaderSource.BackColor = System.Drawing.Color.Transparent;
            this.pnMapHeaderSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMapHeaderSource.BackgroundImage")));
            this.pnMapHeaderSource.Controls.Add(this.lbGuess);
            this.pnMapHeaderSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMapHeaderSource.Location = new System.Drawing.Point(0, 0);
            this.pnMapHeaderSource.Name = "pnMapHeaderSource";
            this.pnMapHeaderSource.Size = new System.Drawing.Size(424, 22);
            this.pnMapHeaderSource.TabIndex = 45;
            // 
            // lbGuess
            // 
            this.lbGuess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGuess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbGuess.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGuess.Location = new System.Drawing.Point(0, 0);
            this.lbGuess.Name = "lbGuess";
            this.lbGuess.Size = new System.Drawing.Size(424, 22);
            this.lbGuess.TabIndex = 0;
            this.lbGuess.Text = "label1";
            this.lbGuess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnUtil
            // 
            this.pnUtil.Controls.Add(this.btnExecMatch);
            this.pnUtil.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnUtil.Location = new System.Drawing.Point(424, 0);
            this.pnUtil.Name = "pnUtil";
            this.pnUtil.Size = new System.Drawing.Size(144, 570);
            this.pnUtil.TabIndex = 5;
            // 
            // btnExecMatch
            // 
            this.btnExecMatch.BackColor = System.Drawing.SystemColors.Control;
            this.btnExecMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnExecMatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExecMatch.Location = new System.Drawing.Point(8, 225);
            this.btnExecMatch.Name = "btnExecMatch";
            this.btnExecMatch.Size = new System.Drawing.Size(128, 72);
            this.btnExecMatch.TabIndex = 0;
            this.btnExecMatch.Text = ">";
            this.btnExecMatch.UseVisualStyleBackColor = false;
            this.btnExecMatch.Click += new System.EventHandler(this.btnExecMatch_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbSource);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 570);
            this.panel2.TabIndex = 6;
            // 
            // lbSource
            // 
            this.lbSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lbSource.ItemHeight = 16;
            this.lbSource.Location = new System.Drawing.Point(0, 22);
            this.lbSource.Name = "lbSource";
            this.lbSource.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSource.Size = new System.Drawing.Size(424, 548);
            this.lbSource.Sorted = true;
            this.lbSource.TabIndex = 1;
            this.lbSource.SelectedIndexChanged += new System.EventHandler(this.lbSource_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(424, 22);
            this.panel3.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(424, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "label1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grBBottom
            // 
            this.grBBottom.Controls.Add(this.cbSave2Dic);
            this.grBBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grBBottom.Location = new System.Drawing.Point(0, 618);
            this.grBBottom.Name = "grBBottom";
            this.grBBottom.Size = new System.Drawing.Size(992, 48);
            this.grBBottom.TabIndex = 5;
            this.grBBottom.TabStop = false;
            // 
            // cbSave2Dic
            // 
            this.cbSave2Dic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.cbSave2Dic.Location = new System.Drawing.Point(5, 15);
            this.cbSave2Dic.Name = "cbSave2Dic";
            this.cbSave2Dic.Size = new System.Drawing.Size(285, 24);
            this.cbSave2Dic.TabIndex = 0;
            this.cbSave2Dic.Text = "checkBox1";
            // 
            // frmExtendedMapping
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.grBTop);
            this.Controls.Add(this.grBBottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1008, 705);
            this.Name = "frmExtendedMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmExtendedMapping";
            this.grBTop.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.pnShowAllMatches.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gbAllMatchesOptions.ResumeLayout(false);
            this.pnDestination.ResumeLayout(false);
            this.pnDestValues.ResumeLayout(false);
            this.pnDestValues.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnGuess.ResumeLayout(false);
            this.pnMapHeaderSource.ResumeLayout(false);
            this.pnUtil.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.grBBottom.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        
		private void InitStructures() 
	    {
	        InitUI();
            InitSourceFields();            
            InitDestinationFields();
			// The combos are filled last; setting their SelectedIndex fires handlers that
			// re-select lbSource, which has no selection yet, so no guess search runs during
			// construction.
			InitcbNormalizeFactor();
			InitcbPrecision();
		}

		private void InitUI()
		{
		   this.Text = Form1.dm("frmExtendedMapping");
		   cbSave2Dic.Text = Form1.dm("frmExtendedMapping.cbSave2Dic");
		   label2.Text = Form1.dm("frmExtendedMapping.SourceFields");
		   lbGuess.Text = Form1.dm("frmExtendedMapping.GuessList");
		   label1.Text = Form1.dm("frmExtendedMapping.DestinationList");
		   btnShowMatches.Text = Form1.dm("frmExtendedMapping.ShowMatches");
		   lbShowMatches.Text = Form1.dm("frmExtendedMapping.ShowGridMatches");
		   gbAllMatchesOptions.Text = Form1.dm("frmExtendedMapping.Options");
		   btnSave.Text = Form1.dm("frmExtendedMapping.Save");
		   btnCancel.Text = Form1.dm("frmExtendedMapping.Cancel");
		   filterableDataGrid1.FilterText = "";
		   btnHideForm.Text = Form1.dm("frmExtendedMapping.exit");
		   cbPossibleMatches.Text = Form1.dm("frmExtendedMapping.PossibleMatches");
		}
        
		private void InitSourceFields() 
		{
		    foreach(TreeNode tn in TvSource.Nodes) 
			{
				// The list shows the node text, and the node itself rides in the Tag so
				// AcceptMatchingPair can move it.
				ComboBoxItem cbi = new ComboBoxItem(tn.Text, tn);
                lbSource.Items.Add(cbi);
            }
        }

		private void InitDestinationFields()
		{
            foreach (TreeNode tn in TvDestination.Nodes)
            {
				ComboBoxItem cbi = new ComboBoxItem(tn.Text, tn);
                lbDestination.Items.Add(cbi);
            }
		}

		private void InitcbNormalizeFactor()
		{
			cbNormalizeFactor.Items.Add(new ComboBoxItem(Form1.dm("NormalizeFactor.exact"), cS_Data.NormalizeFactor.exact));
			cbNormalizeFactor.Items.Add(new ComboBoxItem(Form1.dm("NormalizeFactor.clever"), cS_Data.NormalizeFactor.clever));
			// The Add order defines the indices, so index 1 selects the clever factor by default.
			cbNormalizeFactor.SelectedIndex = 1;
		}
		private void InitcbPrecision()
		{
			cbPrecision.Items.Add(new ComboBoxItem(Form1.dm("c_ComplexWord.c_ComplexWordCompareResults.exactMatch"), c_ComplexWord.c_ComplexWordCompareResults.exactMatch));
			cbPrecision.Items.Add(new ComboBoxItem(Form1.dm("c_ComplexWord.c_ComplexWordCompareResults.similarMatch"), c_ComplexWord.c_ComplexWordCompareResults.similarMatch));
			// Index 1 selects similarMatch by default, following the Add order above.
			cbPrecision.SelectedIndex = 1;
		}

        /// <summary>
        /// Moves one matched source node back to the source side, looking in the first destination
        /// node with that text and then its first child with the source text. If either is absent
        /// nothing changes, and any exception is caught and ignored.
        /// </summary>
        private void UndoMatch(string sourcefield, string destinationfield) 
		{
		    try 
		    {
                TreeNode tnFather = null;
		        foreach (TreeNode tn in TvDestination.Nodes)
		        {
		            if (tn.Text == destinationfield)
		            {
		                tnFather = tn;
		                break;
		            }
		        }
                TreeNode tnChild = null;
		        if (tnFather != null)
		        {
		            foreach (TreeNode tn in tnFather.Nodes)
		            {
		                if (tn.Text == sourcefield)
		                {
		                    tnChild = tn;
		                    break;
		                }
		            }
                    if (tnChild != null)
                    {
                        tnChild.Remove();
                        // The node goes to the end of TvSource, while the sorted lbSource places
                        // the new item alphabetically, so tree order and list order can differ.
                        TvSource.Nodes.Add(tnChild);
                        lbSource.Items.Add(new ComboBoxItem(tnChild.Text, tnChild));
                    }
		        }
            }
            catch 
            {
            }
        }

        private void ShowAllMatches() 
		{
            btnShowMatches.Text = Form1.dm("frmExtendedMapping.HideMatches");
            pnShowAllMatches.Visible = true;
            pnShowAllMatches.BringToFront();

            //Create a data set

            matchesDs =  CreateDataSet();
            // With new rows and edits disallowed, deletion is the only change the grid can make,
            // and SaveChanges relies on that.
            System.Data.DataView dv = new System.Data.DataView(matchesDs.Tables[0]);
            dv.AllowNew = false;
            dv.AllowEdit = false;
            filterableDataGrid1.DataSource = dv;
            DataGrid dg = filterableDataGrid1.EmbeddedDataGrid.Grid;
            // Widths are measured on at most the first five rows.
            SizeColumnsToContent(dg, 5);
        }

        /// <summary>
        /// Sets each column's width to the widest of its header and its first nRowsToScan cells
        /// plus 4 pixels; -1 scans every row. Example: asking for 5 rows on a 3-row table scans 3.
        /// It assumes DataSource is a DataView; any failure is shown in a message box.
        /// </summary>
        public void SizeColumnsToContent(DataGrid dataGrid, int nRowsToScan)
        {
            Graphics g = dataGrid.CreateGraphics();

            // Hack for Windows Forms issue, 
            // will otherwise use Default font
            DataGridTableStyle tableStyle = new DataGridTableStyle();

            try
            {
                // Get DataTable
                DataTable table = ((DataView)dataGrid.DataSource).Table;

                // If -1, then scan them all!
                if (-1 == nRowsToScan)
                {
                    nRowsToScan = table.Rows.Count;
                }
                else
                {
                    nRowsToScan = Math.Min(nRowsToScan, table.Rows.Count);
                }

                // Remove any existing table styles (optional)
                dataGrid.TableStyles.Clear();
                // The style applies only because its MappingName equals the table name.
                tableStyle.MappingName = table.TableName;
                
                for (int iColumn = 0; iColumn < table.Columns.Count; iColumn++)
                {
                    DataColumn dataColumn = table.Columns[iColumn];
                    DataGridTextBoxColumn tableColumn = new DataGridTextBoxColumn();
                    
                    tableColumn.TextBox.Enabled = true;

                    tableColumn.HeaderText = dataColumn.ColumnName;
                    tableColumn.MappingName = dataColumn.ColumnName;
                    int maxwid = (int)g.MeasureString(tableColumn.HeaderText, dataGrid.Font).Width;

                    for (int iRow = 0; iRow < nRowsToScan; iRow++)
                    {
                        DataRow dataRow = table.Rows[iRow];
                        
                        if (dataRow[dataColumn.ColumnName] != null)
                        {
                            // Reads the cell by column position from ItemArray, which matches
                            // iColumn because both walk the same table.
                            int itemwid = (int)g.MeasureString(dataRow.ItemArray[iColumn].ToString(), dataGrid.Font).Width;
                            maxwid = Math.Max(maxwid, itemwid);
                        }
                    }
                    tableColumn.Width = maxwid + 4;
                    tableStyle.GridColumnStyles.Add(tableColumn);
                }

                dataGrid.TableStyles.Add(tableStyle);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// Leaves matchesDs as it is; the next ShowAllMatches rebuilds it anyway.
        /// </summary>
        private void HideAllMatches() 
		{
            btnShowMatches.Text = Form1.dm("frmExtendedMapping.ShowMatches");
            pnShowAllMatches.Visible = false;
            pnShowAllMatches.SendToBack();
        }

        /// <summary>
        /// Builds one row per child of each destination node: source is the child text and
        /// destination is the parent text. Example: a destination "Code" with children "Id" and
        /// "Key" gives rows (Id, Code) and (Key, Code). Column names come from Form1.dm and must
        /// match the keys SaveChanges uses.
        /// </summary>
        private DataSet CreateDataSet() 
		{
            DataSet ds = new DataSet("matchesDs");
            ds.Tables.Add("matchesTbl");
            DataTable dt = ds.Tables[0];
            DataColumn dc = new DataColumn(Form1.dm("CreateDataSet.Source"), System.Type.GetType("System.String"));
            dt.Columns.Add(dc);
            DataColumn dc2 = new DataColumn(Form1.dm("CreateDataSet.Destination"), System.Type.GetType("System.String"));
            dt.Columns.Add(dc2);
						
			DataRow newRow;
			if (TvDestination.Nodes.Count > 0)
			{
				foreach (TreeNode tnFather in TvDestination.Nodes)
				{
					if (tnFather.Nodes.Count > 0)
					{
						foreach (TreeNode tnChild in tnFather.Nodes)
						{
							newRow = dt.NewRow();
							newRow[Form1.dm("CreateDataSet.Source")] = tnChild.Text;
							newRow[Form1.dm("CreateDataSet.Destination")] = tnFather.Text;
							dt.Rows.Add(newRow);
						}
					}
				}
			}
			// Marks the loaded rows Unchanged, so that afterwards HasChanges reports only
			// deletions made in the grid.
			ds.AcceptChanges();            
		    return ds;
        }

        /// <summary>
        /// Undoes the pair for each row deleted in the grid, then rebuilds the grid. Values are
        /// read from the Original version because ADO.NET does not allow the current values of a
        /// deleted row to be read.
        /// </summary>
        private void SaveChanges() 
		{
		    try
		    {
				if (matchesDs.HasChanges())
				{
					DataSet modifiedDs = matchesDs.GetChanges();
					foreach (DataRow dr in modifiedDs.Tables[0].Rows)
					{
						string sourcefield = dr[Form1.dm("CreateDataSet.Source"), DataRowVersion.Original].ToString();
						string destinationfield = dr[Form1.dm("CreateDataSet.Destination"), DataRowVersion.Original].ToString();                 
						UndoMatch(sourcefield, destinationfield);
					}
				}
				ShowAllMatches();
		    }
            catch (Exception exc)
            {
                MessageBox.Show(Form1.dm("An error occurred updating the database") + ": " + exc.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
		}

		/// <summary>
		/// inits the thread process for this place where we need to find exact matches automatically
		/// </summary>
		/// <param name="word2findMatches"></param>
		/// <param name="sourceTreeIndex"></param>
		public void InitAutomatchingSearchProcess(string word2findMatches, int sourceTreeIndex)        
        {
            // A new pool serves each call, with a group limited to one concurrent item. This
            // method waits on WaitForIdle before Shutdown, so the guess list is filled before the
            // selection handler returns.
            DBImport.SmartThreadPool.Threading.SmartThreadPool smartThreadPool = new DBImport.SmartThreadPool.Threading.SmartThreadPool();
            IWorkItemsGroup workItemsGroup = smartThreadPool.CreateWorkItemsGroup(1);
            workItemsGroup.OnIdle += new WorkItemsGroupIdleHandler(wig_OnIdle);
			// The casts require the combo items to carry the enum values added in
			// InitcbNormalizeFactor and InitcbPrecision. All top-level destination nodes are
			// passed as candidates.
			c_LovMatchingGuessProcess mpAutomatch = new c_LovMatchingGuessProcess(word2findMatches, sourceTreeIndex, TvDestination.Nodes, (cS_Data.NormalizeFactor) ((ComboBoxItem) cbNormalizeFactor.SelectedItem).Tag, (c_ComplexWord.c_ComplexWordCompareResults) ((ComboBoxItem) cbPrecision.SelectedItem).Tag);
			workItemsGroup.QueueWorkItem(new WorkItemCallback(ExecuteAutomatchingSearchProcess), mpAutomatch);
            smartThreadPool.WaitForIdle();
            smartThreadPool.Shutdown();
        }

		/// <summary>
		/// Invoked to execute thread
		/// </summary>
		/// <param name="_c_LovMatchingGuessProcess"></param>
		/// <returns></returns>
		private object ExecuteAutomatchingSearchProcess(object _c_LovMatchingGuessProcess)
		{
			((c_LovMatchingGuessProcess)_c_LovMatchingGuessProcess).ExecuteSearch();
			// Each returned node becomes a guess item with the node kept in its Tag.
			System.Collections.ArrayList allPossibleMatches = ((c_LovMatchingGuessProcess)_c_LovMatchingGuessProcess).SendAllMatches();
			foreach (TreeNode tnDestField in allPossibleMatches)
			{
				lbDestGuess.Items.Add(new ComboBoxItem(tnDestField.Text, tnDestField));
			}
			return null;
		}

		/// <summary>
		/// When the thread process has finished
		/// </summary>
		/// <param name="workItemsGroup"></param>
        private void wig_OnIdle(IWorkItemsGroup workItemsGroup)
        {
        }

        /// <summary>
        /// Case-insensitive filter over lbDestination. A leading "*" means "contains" and anything
        /// else means "starts with". Example: "*date" matches "UpdateDate" and "DateCreated", but
        /// "date" matches only "DateCreated". A lone "*" leaves an empty search text and so matches
        /// every item.
        /// </summary>
        private void FilterDestination(string filterpattern) 
		{
            lbDestinationFilter.Items.Clear();
		    lbDestinationFilter.Visible = true;
		    foreach (ComboBoxItem cbi in lbDestination.Items)
		    {
		        if (filterpattern.StartsWith("*"))
		        {
		            if (cbi.Contents.ToLower().IndexOf(filterpattern.Substring(1).ToLower()) > -1)
		            {
		                lbDestinationFilter.Items.Add(cbi);
		            }
		        }
                else if (cbi.Contents.ToLower().StartsWith(filterpattern.ToLower()))
                {
                    lbDestinationFilter.Items.Add(cbi);
                }
		    }
		}

		/// <summary>
		/// The destination comes from the filter list's selection when that list is visible and
		/// has one, otherwise from lbDestination. Every selected source field is then moved under it.
		/// </summary>
		private void AcceptMatchingPair(bool move2next, bool save2dic)
		{
			//To jump to the next source field to map when this current one has finished
			if (lbSource.Items.Count > 0)
			{
				if ((lbDestinationFilter.Visible && lbDestinationFilter.SelectedItem != null) || lbDestination.SelectedItem != null)
					//Make the Matching Pair here
				{
					TreeNode tnDestination;
					//Filtered by dest. field or by lbDestination ListBox?
					if (lbDestinationFilter.Visible && lbDestinationFilter.SelectedItem != null)
					{
						tnDestination = (TreeNode)((ComboBoxItem)lbDestinationFilter.SelectedItem).Tag;
						//Clear  filter 
						ClearFilterDestination(true);
					}
					else
					{
						tnDestination = (TreeNode)((ComboBoxItem)lbDestination.SelectedItem).Tag;
					}

					//Clear automatching list
					lbDestGuess.Items.Clear();

					//To do matching better, loop the lbSource
					for (int x = lbSource.SelectedIndices.Count - 1; x >= 0; x--)
					{
						TreeNode tnSource = (TreeNode)((ComboBoxItem)lbSource.Items[lbSource.SelectedIndices[x]]).Tag;

						//Extract from TreeSource
						tnSource.Remove();

						//Insert on TreeDestination as Child of tnDestination
						tnDestination.Nodes.Add(tnSource);

						//Remove it now from lbSource
						lbSource.Items.Remove(lbSource.Items[lbSource.SelectedIndices[x]]);
						// After the last selected item is removed, the first remaining field is
						// selected, which fires lbSource_SelectedIndexChanged and may start a new
						// guess search.
						if (x == 0 && lbSource.Items.Count > 0)
						{
							lbSource.SelectedIndex = 0;
						}
						//If Extended mapping was called, we must save the dictionary				
						if (save2dic)
						{
							// Records the destination text as word2match and the source text as
							// inputWord.
							AddEntryToDictionary(tnDestination.Text, tnSource.Text);
						}
					}
				}
				else
				{                
					MessageBox.Show(Form1.dm("AcceptMatchingPairError"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}
        
		/// <summary>
		/// Both texts are sanitized before the pair is appended to the in-memory dictionary. The
		/// whole dictionary is saved only when the file exists, and otherwise the entry stays in
		/// memory. The two catch levels label save failures apart from earlier ones, such as a null
		/// dictionary.
		/// </summary>
		private void AddEntryToDictionary(string word2match, string inputWord)
		{
		    try
		    {
				word2match = cS_Data.SanitizeText(word2match);
				inputWord = cS_Data.SanitizeText(inputWord);
				//Add the tuple to dictionary object
				c_CleverDictionaryItem cdi = new c_CleverDictionaryItem();
				cdi.inputWord = inputWord;
				cdi.word2match = word2match;
				currentDictionaryForExtendingMapping.items.Add(cdi);
				//Flush on document
				if (File.Exists(dictionaryFilePathForExtendedMapping))
				{
					try
					{
						new ObjectXMLSerializer().Save(currentDictionaryForExtendingMapping, dictionaryFilePathForExtendedMapping);
					}
					catch (Exception exc2)
					{
						MessageBox.Show(Form1.dm("frmExtendedMapping.AddEntryToDictionaryError") + "::file=" + dictionaryFilePathForExtendedMapping + " ::Error=" + exc2.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
		    }
            catch (Exception exc)
            {
                MessageBox.Show(Form1.dm("frmExtendedMapping.AddEntryToDictionaryError") + "::1st level exception::file=" + dictionaryFilePathForExtendedMapping + " ::Error=" + exc.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

		private void ClearFilterDestination(bool hideControl)
		{
			lbDestinationFilter.Items.Clear();
		    // Clearing non-empty text fires txtFilterDestination_TextChanged, which hides the list
		    // whatever hideControl says. Only when the text is already empty does hideControl
		    // decide.
		    lbDestinationFilter.Visible = !hideControl;
		    txtFilterDestination.Text = ""; //Trigger for TextChanged		
		}
		#region UI events
		private void lbSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Fill guess list!
			lbDestGuess.Items.Clear();
			// With several fields selected, SelectedIndex and SelectedItem give only the first, so
			// guesses are made for that one.
			if (lbSource.SelectedIndex > -1 && cbPossibleMatches.Checked)
			{
				InitAutomatchingSearchProcess(((ComboBoxItem)lbSource.SelectedItem).Contents, lbSource.SelectedIndex); 
			}
		}

		private void txtFilterDestination_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text hides the filter list; any other text rebuilds it on each change.
			if (txtFilterDestination.Text.Length == 0)
			{
				lbDestinationFilter.Items.Clear();			
				lbDestinationFilter.Visible = false;			
				return;
			}
			FilterDestination(txtFilterDestination.Text);
		}

		private void btnExecMatch_Click(object sender, System.EventArgs e)
		{
            // The true value for move2next has no effect in AcceptMatchingPair as written.
            AcceptMatchingPair(true, cbSave2Dic.Checked);
		}

		private void lbDestGuess_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the filter text hides the filter list, so lbDestination is the list that
			// receives the selection. FindStringExact returns -1 when the guess text is absent,
			// and that clears the selection.
			if (lbDestGuess.SelectedIndex > -1)
			{
				//Clear the filter text box
				txtFilterDestination.Text = "";

				//Find the guess item in destination list
				int x = lbDestination.FindStringExact(((ComboBoxItem)lbDestGuess.Items[lbDestGuess.SelectedIndex]).Contents);
				//If its found select it
				lbDestination.SelectedIndex = x;
			}
		}

		private void lbDestinationFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lbDestinationFilter.SelectedIndex > -1)
			{
				//Find the guess item in destination list
				int x = lbDestination.FindStringExact(((ComboBoxItem)lbDestinationFilter.Items[lbDestinationFilter.SelectedIndex]).Contents);
				//If its found select it
				lbDestination.SelectedIndex = x;
			}
		}

		private void btnShowMatches_Click(object sender, System.EventArgs e)
		{
            // While the grid is hidden matchesDs may still be null, but it is read only when the
            // grid is visible, and it was set when the grid was shown.
            if (pnShowAllMatches.Visible)
            {
                //Check if data has been modified by any chance
                if (matchesDs.HasChanges())
                {
                    if (MessageBox.Show(Form1.dm("DBImport.frmExtendedMapping.DataChangedPromptMsg"), Form1.dm("DBImport.frmExtendedMapping.DataChangedPromptTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SaveChanges();
                    }
                }
                btnHideForm.Enabled = true;
                HideAllMatches();
            }
            else
            {
                // Close is blocked while the grid is open, so pending deletions are either applied
                // or dropped through Save, Cancel or this toggle.
                btnHideForm.Enabled = false;
                ShowAllMatches();
            }
        }

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            // Deletions are not applied, and since ShowAllMatches rebuilds the data, the deleted
            // rows reappear next time.
            HideAllMatches();
            btnHideForm.Enabled = true;
        }

		private void cbNormalizeFactor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting -1 and then i again fires lbSource_SelectedIndexChanged so the guesses are
			// recomputed with the new factor. Setting -1 clears every selection, so a
			// multi-selection shrinks to its first item. When nothing was selected, nothing is
			// searched.
			int i = lbSource.SelectedIndex;

			lbSource.SelectedIndex = -1;
			lbSource.SelectedIndex = i;
		}

		private void cbPrecision_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same re-select step as the normalize factor handler, here for a change of precision.
			int i = lbSource.SelectedIndex;

			lbSource.SelectedIndex = -1;
			lbSource.SelectedIndex = i;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
            // SaveChanges rebuilds the grid, and the next line hides it right away.
            SaveChanges();
            HideAllMatches();
            btnHideForm.Enabled = true;
        }

		private void btnSMDeleteSelectedRow_Click(object sender, System.EventArgs e)
		{
        
		}
		private void btnHideForm_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void cbPossibleMatches_CheckedChanged(object sender, System.EventArgs e)
		{
			//If PossibleMatches is unchecked, quit all possible matches from lbDestGuess
			if (cbPossibleMatches.Checked)
			{
				// Reuses the source selection handler so the guess list is refilled for the
				// current field.
				lbSource_SelectedIndexChanged(sender, e);
			}
			else
			{
				lbDestGuess.Items.Clear();
			}
		}
		#endregion
	}
}
