using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using DBImport.Classes;
using DBImport.Data.Csharp;

namespace DBImport.Controls
{
	/// <summary>
	/// Renames, deletes and adds columns in the dataset of a project table.
	/// </summary>
	public class uc_renameColumnsInDataset : uc_Base
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lbSelectedTable;
		private System.Windows.Forms.Panel pnTitle;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnSelectFile;
		private System.Windows.Forms.Label lbSelectTable;
		private System.Windows.Forms.Panel paneldm1;
		private System.Windows.Forms.Panel pnDataLoaded;
		private System.Windows.Forms.Panel pn_res;
		private System.Windows.Forms.Label lb_ProcessTableTitile;
		private System.Windows.Forms.ComboBox cmbTables;
		private System.Windows.Forms.Button btnLoadData;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtbClmnName;
		private System.Windows.Forms.Button btnSetClmnName;
		private System.Windows.Forms.Label lbChangeClmnName;
		private System.Windows.Forms.Label lbSelectColumn;
		private System.Windows.Forms.ListBox lvColumns;
		private System.Windows.Forms.Button btnDeleteSelectedColumn;
		private System.Windows.Forms.Button btnAddColumn;
		private System.Windows.Forms.Panel pnTableCopyTitle;
		private System.Windows.Forms.Panel pnConfirmAddColumn;
		private System.Windows.Forms.Label lbColumnAdd;
		private System.Windows.Forms.TextBox txtbColumnName;
		private System.Windows.Forms.TextBox txtbColumnValue;
		private System.Windows.Forms.Label lbColumnName;
		private System.Windows.Forms.Button btnCancelAddColumn;
		private System.Windows.Forms.Button btnDoAddColumn;
		private System.Windows.Forms.Label lbColumnValue;
		private System.Windows.Forms.TreeView tvDestination;
		private System.Windows.Forms.ImageList ILFields;
		private System.Windows.Forms.Button btnShowSybols;
		private System.Windows.Forms.Label lbDestinationTemplates;
		private System.Windows.Forms.DataGridView dgColumns;
		private System.Windows.Forms.Panel pnAddTable;
		private bool initialized = false;
		private String _filename = "";

		public uc_renameColumnsInDataset()
		{
			InitializeComponent();
			InitLabels();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private enum imgIndex
		{
			table,
			simpleField,
			simpleFieldChecked,
			simpleFieldGreenChecked,
			relatedTables,
			Lov,
			LovChecked,
			LovRequired,
			LovRequiredChecked,
			simpleFieldRequired,
			simpleFieldRequiredChecked,
			HelperTableTemplate
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_renameColumnsInDataset));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ILFields = new System.Windows.Forms.ImageList(this.components);
			this.pnConfirmAddColumn = new System.Windows.Forms.Panel();
			this.lbColumnValue = new System.Windows.Forms.Label();
			this.txtbColumnValue = new System.Windows.Forms.TextBox();
			this.lbColumnName = new System.Windows.Forms.Label();
			this.txtbColumnName = new System.Windows.Forms.TextBox();
			this.btnCancelAddColumn = new System.Windows.Forms.Button();
			this.btnDoAddColumn = new System.Windows.Forms.Button();
			this.pnTableCopyTitle = new System.Windows.Forms.Panel();
			this.lbColumnAdd = new System.Windows.Forms.Label();
			this.pnDataLoaded = new System.Windows.Forms.Panel();
			this.dgColumns = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnShowSybols = new System.Windows.Forms.Button();
			this.lbDestinationTemplates = new System.Windows.Forms.Label();
			this.tvDestination = new System.Windows.Forms.TreeView();
			this.btnAddColumn = new System.Windows.Forms.Button();
			this.btnDeleteSelectedColumn = new System.Windows.Forms.Button();
			this.lvColumns = new System.Windows.Forms.ListBox();
			this.lbSelectColumn = new System.Windows.Forms.Label();
			this.btnSetClmnName = new System.Windows.Forms.Button();
			this.lbChangeClmnName = new System.Windows.Forms.Label();
			this.txtbClmnName = new System.Windows.Forms.TextBox();
			this.pnAddTable = new System.Windows.Forms.Panel();
			this.pn_res = new System.Windows.Forms.Panel();
			this.lb_ProcessTableTitile = new System.Windows.Forms.Label();
			this.pnTitle = new System.Windows.Forms.Panel();
			this.lbTitle = new System.Windows.Forms.Label();
			this.pnSelectFile = new System.Windows.Forms.Panel();
			this.btnLoadData = new System.Windows.Forms.Button();
			this.cmbTables = new System.Windows.Forms.ComboBox();
			this.paneldm1 = new System.Windows.Forms.Panel();
			this.lbSelectTable = new System.Windows.Forms.Label();
			this.lbSelectedTable = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).BeginInit();
			this.pnConfirmAddColumn.SuspendLayout();
			this.pnTableCopyTitle.SuspendLayout();
			this.pnDataLoaded.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).BeginInit();
			this.panel1.SuspendLayout();
			this.pn_res.SuspendLayout();
			this.pnTitle.SuspendLayout();
			this.pnSelectFile.SuspendLayout();
			this.paneldm1.SuspendLayout();
			this.SuspendLayout();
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
			// pnConfirmAddColumn
			// 
			this.pnConfirmAddColumn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.balloonToolTip1.SetBalloonText(this.pnConfirmAddColumn, null);
			this.pnConfirmAddColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnConfirmAddColumn.Controls.Add(this.lbColumnValue);
			this.pnConfirmAddColumn.Controls.Add(this.txtbColumnValue);
			this.pnConfirmAddColumn.Controls.Add(this.lbColumnName);
			this.pnConfirmAddColumn.Controls.Add(this.txtbColumnName);
			this.pnConfirmAddColumn.Controls.Add(this.btnCancelAddColumn);
			this.pnConfirmAddColumn.Controls.Add(this.btnDoAddColumn);
			this.pnConfirmAddColumn.Controls.Add(this.pnTableCopyTitle);
			this.pnConfirmAddColumn.Location = new System.Drawing.Point(100, 252);
			this.pnConfirmAddColumn.Name = "pnConfirmAddColumn";
			this.pnConfirmAddColumn.Size = new System.Drawing.Size(440, 136);
			this.pnConfirmAddColumn.TabIndex = 24;
			this.pnConfirmAddColumn.Visible = false;
			// 
			// lbColumnValue
			// 
			this.balloonToolTip1.SetBalloonText(this.lbColumnValue, null);
			this.lbColumnValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbColumnValue.Location = new System.Drawing.Point(7, 59);
			this.lbColumnValue.Name = "lbColumnValue";
			this.lbColumnValue.Size = new System.Drawing.Size(155, 22);
			this.lbColumnValue.TabIndex = 2;
			this.lbColumnValue.Text = "label1";
			this.lbColumnValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtbColumnValue
			// 
			this.balloonToolTip1.SetBalloonText(this.txtbColumnValue, null);
			this.txtbColumnValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtbColumnValue.Location = new System.Drawing.Point(168, 59);
			this.txtbColumnValue.Name = "txtbColumnValue";
			this.txtbColumnValue.Size = new System.Drawing.Size(264, 22);
			this.txtbColumnValue.TabIndex = 3;
			// 
			// lbColumnName
			// 
			this.balloonToolTip1.SetBalloonText(this.lbColumnName, null);
			this.lbColumnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbColumnName.Location = new System.Drawing.Point(7, 32);
			this.lbColumnName.Name = "lbColumnName";
			this.lbColumnName.Size = new System.Drawing.Size(155, 22);
			this.lbColumnName.TabIndex = 0;
			this.lbColumnName.Text = "label1";
			this.lbColumnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtbColumnName
			// 
			this.balloonToolTip1.SetBalloonText(this.txtbColumnName, null);
			this.txtbColumnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtbColumnName.Location = new System.Drawing.Point(168, 32);
			this.txtbColumnName.Name = "txtbColumnName";
			this.txtbColumnName.Size = new System.Drawing.Size(264, 22);
			this.txtbColumnName.TabIndex = 1;
			// 
			// btnCancelAddColumn
			// 
			this.balloonToolTip1.SetBalloonText(this.btnCancelAddColumn, null);
			this.btnCancelAddColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnCancelAddColumn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancelAddColumn.Location = new System.Drawing.Point(7, 102);
			this.btnCancelAddColumn.Name = "btnCancelAddColumn";
			this.btnCancelAddColumn.Size = new System.Drawing.Size(156, 26);
			this.btnCancelAddColumn.TabIndex = 4;
			this.btnCancelAddColumn.Text = "Cancel Addition";
			this.btnCancelAddColumn.Click += new System.EventHandler(this.btnCancelAddColumn_Click);
			// 
			// btnDoAddColumn
			// 
			this.balloonToolTip1.SetBalloonText(this.btnDoAddColumn, null);
			this.btnDoAddColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnDoAddColumn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDoAddColumn.Location = new System.Drawing.Point(276, 102);
			this.btnDoAddColumn.Name = "btnDoAddColumn";
			this.btnDoAddColumn.Size = new System.Drawing.Size(156, 26);
			this.btnDoAddColumn.TabIndex = 5;
			this.btnDoAddColumn.Text = "Add Column";
			this.btnDoAddColumn.Click += new System.EventHandler(this.btnDoAddColumn_Click);
			// 
			// pnTableCopyTitle
			// 
			this.pnTableCopyTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnTableCopyTitle.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.pnTableCopyTitle, null);
			this.pnTableCopyTitle.Controls.Add(this.lbColumnAdd);
			this.pnTableCopyTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTableCopyTitle.Location = new System.Drawing.Point(0, 0);
			this.pnTableCopyTitle.Name = "pnTableCopyTitle";
			this.pnTableCopyTitle.Size = new System.Drawing.Size(438, 24);
			this.pnTableCopyTitle.TabIndex = 4;
			// 
			// lbColumnAdd
			// 
			this.lbColumnAdd.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbColumnAdd, null);
			this.lbColumnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbColumnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbColumnAdd.ForeColor = System.Drawing.Color.White;
			this.lbColumnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbColumnAdd.Location = new System.Drawing.Point(0, 0);
			this.lbColumnAdd.Name = "lbColumnAdd";
			this.lbColumnAdd.Size = new System.Drawing.Size(438, 24);
			this.lbColumnAdd.TabIndex = 0;
			this.lbColumnAdd.Text = "Title";
			this.lbColumnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnDataLoaded
			// 
			this.pnDataLoaded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.pnDataLoaded, null);
			this.pnDataLoaded.Controls.Add(this.dgColumns);
			this.pnDataLoaded.Controls.Add(this.panel1);
			this.pnDataLoaded.Controls.Add(this.pnAddTable);
			this.pnDataLoaded.Controls.Add(this.pn_res);
			this.pnDataLoaded.Location = new System.Drawing.Point(8, 112);
			this.pnDataLoaded.Name = "pnDataLoaded";
			this.pnDataLoaded.Size = new System.Drawing.Size(624, 524);
			this.pnDataLoaded.TabIndex = 4;
			this.pnDataLoaded.Visible = false;
			// 
			// dgColumns
			// 
			this.dgColumns.AllowUserToAddRows = false;
			this.dgColumns.AllowUserToDeleteRows = false;
			this.dgColumns.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
			this.dgColumns.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgColumns.BackgroundColor = System.Drawing.Color.LightGray;
			this.balloonToolTip1.SetBalloonText(this.dgColumns, null);
			this.dgColumns.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgColumns.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgColumns.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.MidnightBlue;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MidnightBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgColumns.ColumnHeadersHeight = 22;
			this.dgColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.MidnightBlue;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.CadetBlue;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgColumns.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgColumns.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dgColumns.GridColor = System.Drawing.Color.LightGray;
			this.dgColumns.Location = new System.Drawing.Point(0, 294);
			this.dgColumns.Name = "dgColumns";
			this.dgColumns.ReadOnly = true;
			this.dgColumns.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.MidnightBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.MidnightBlue;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgColumns.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgColumns.Size = new System.Drawing.Size(624, 194);
			this.dgColumns.TabIndex = 26;
			// 
			// panel1
			// 
			this.balloonToolTip1.SetBalloonText(this.panel1, null);
			this.panel1.Controls.Add(this.btnShowSybols);
			this.panel1.Controls.Add(this.lbDestinationTemplates);
			this.panel1.Controls.Add(this.tvDestination);
			this.panel1.Controls.Add(this.btnAddColumn);
			this.panel1.Controls.Add(this.btnDeleteSelectedColumn);
			this.panel1.Controls.Add(this.lvColumns);
			this.panel1.Controls.Add(this.lbSelectColumn);
			this.panel1.Controls.Add(this.btnSetClmnName);
			this.panel1.Controls.Add(this.lbChangeClmnName);
			this.panel1.Controls.Add(this.txtbClmnName);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(624, 464);
			this.panel1.TabIndex = 13;
			// 
			// btnShowSybols
			// 
			this.btnShowSybols.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btnShowSybols, null);
			this.btnShowSybols.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnShowSybols.Location = new System.Drawing.Point(446, 238);
			this.btnShowSybols.Name = "btnShowSybols";
			this.btnShowSybols.Size = new System.Drawing.Size(173, 26);
			this.btnShowSybols.TabIndex = 8;
			this.btnShowSybols.Text = "Show Symbols";
			this.btnShowSybols.Click += new System.EventHandler(this.btnShowSybols_Click);
			// 
			// lbDestinationTemplates
			// 
			this.lbDestinationTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbDestinationTemplates.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbDestinationTemplates, null);
			this.lbDestinationTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbDestinationTemplates.Location = new System.Drawing.Point(217, 6);
			this.lbDestinationTemplates.Name = "lbDestinationTemplates";
			this.lbDestinationTemplates.Size = new System.Drawing.Size(224, 16);
			this.lbDestinationTemplates.TabIndex = 9;
			this.lbDestinationTemplates.Text = "label1";
			// 
			// tvDestination
			// 
			this.tvDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.tvDestination, null);
			this.tvDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tvDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.tvDestination.Location = new System.Drawing.Point(217, 24);
			this.tvDestination.Name = "tvDestination";
			this.tvDestination.ShowLines = false;
			this.tvDestination.Size = new System.Drawing.Size(223, 240);
			this.tvDestination.Sorted = true;
			this.tvDestination.TabIndex = 7;
			this.tvDestination.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDestination_AfterSelect);
			// 
			// btnAddColumn
			// 
			this.btnAddColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btnAddColumn, null);
			this.btnAddColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnAddColumn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddColumn.Location = new System.Drawing.Point(446, 55);
			this.btnAddColumn.Name = "btnAddColumn";
			this.btnAddColumn.Size = new System.Drawing.Size(173, 26);
			this.btnAddColumn.TabIndex = 3;
			this.btnAddColumn.Text = "Add Column";
			this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
			// 
			// btnDeleteSelectedColumn
			// 
			this.btnDeleteSelectedColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btnDeleteSelectedColumn, null);
			this.btnDeleteSelectedColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnDeleteSelectedColumn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDeleteSelectedColumn.Location = new System.Drawing.Point(446, 24);
			this.btnDeleteSelectedColumn.Name = "btnDeleteSelectedColumn";
			this.btnDeleteSelectedColumn.Size = new System.Drawing.Size(173, 26);
			this.btnDeleteSelectedColumn.TabIndex = 2;
			this.btnDeleteSelectedColumn.Text = "Delete Selected Column";
			this.btnDeleteSelectedColumn.Click += new System.EventHandler(this.btnDeleteSelectedColumn_Click);
			// 
			// lvColumns
			// 
			this.lvColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.lvColumns, null);
			this.lvColumns.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lvColumns.ItemHeight = 16;
			this.lvColumns.Location = new System.Drawing.Point(8, 24);
			this.lvColumns.Name = "lvColumns";
			this.lvColumns.Size = new System.Drawing.Size(203, 240);
			this.lvColumns.TabIndex = 1;
			// 
			// lbSelectColumn
			// 
			this.lbSelectColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lbSelectColumn.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbSelectColumn, null);
			this.lbSelectColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbSelectColumn.Location = new System.Drawing.Point(8, 6);
			this.lbSelectColumn.Name = "lbSelectColumn";
			this.lbSelectColumn.Size = new System.Drawing.Size(203, 16);
			this.lbSelectColumn.TabIndex = 0;
			this.lbSelectColumn.Text = "label1";
			// 
			// btnSetClmnName
			// 
			this.btnSetClmnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btnSetClmnName, null);
			this.btnSetClmnName.Location = new System.Drawing.Point(591, 103);
			this.btnSetClmnName.Name = "btnSetClmnName";
			this.btnSetClmnName.Size = new System.Drawing.Size(28, 24);
			this.btnSetClmnName.TabIndex = 6;
			this.btnSetClmnName.Text = ">";
			this.btnSetClmnName.Click += new System.EventHandler(this.btnSetClmnName_Click);
			// 
			// lbChangeClmnName
			// 
			this.lbChangeClmnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbChangeClmnName.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbChangeClmnName, null);
			this.lbChangeClmnName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbChangeClmnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbChangeClmnName.Location = new System.Drawing.Point(446, 86);
			this.lbChangeClmnName.Name = "lbChangeClmnName";
			this.lbChangeClmnName.Size = new System.Drawing.Size(173, 16);
			this.lbChangeClmnName.TabIndex = 4;
			this.lbChangeClmnName.Text = "label1";
			this.lbChangeClmnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtbClmnName
			// 
			this.txtbClmnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.txtbClmnName, null);
			this.txtbClmnName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.txtbClmnName.Location = new System.Drawing.Point(446, 104);
			this.txtbClmnName.Name = "txtbClmnName";
			this.txtbClmnName.Size = new System.Drawing.Size(146, 22);
			this.txtbClmnName.TabIndex = 5;
			// 
			// pnAddTable
			// 
			this.balloonToolTip1.SetBalloonText(this.pnAddTable, null);
			this.pnAddTable.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnAddTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.pnAddTable.Location = new System.Drawing.Point(0, 488);
			this.pnAddTable.Name = "pnAddTable";
			this.pnAddTable.Size = new System.Drawing.Size(624, 36);
			this.pnAddTable.TabIndex = 10;
			// 
			// pn_res
			// 
			this.pn_res.BackColor = System.Drawing.Color.Transparent;
			this.pn_res.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pn_res.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.pn_res, null);
			this.pn_res.Controls.Add(this.lb_ProcessTableTitile);
			this.pn_res.Dock = System.Windows.Forms.DockStyle.Top;
			this.pn_res.Location = new System.Drawing.Point(0, 0);
			this.pn_res.Name = "pn_res";
			this.pn_res.Size = new System.Drawing.Size(624, 24);
			this.pn_res.TabIndex = 0;
			// 
			// lb_ProcessTableTitile
			// 
			this.balloonToolTip1.SetBalloonText(this.lb_ProcessTableTitile, null);
			this.lb_ProcessTableTitile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_ProcessTableTitile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lb_ProcessTableTitile.Location = new System.Drawing.Point(0, 0);
			this.lb_ProcessTableTitile.Name = "lb_ProcessTableTitile";
			this.lb_ProcessTableTitile.Size = new System.Drawing.Size(624, 24);
			this.lb_ProcessTableTitile.TabIndex = 0;
			this.lb_ProcessTableTitile.Text = "label1";
			this.lb_ProcessTableTitile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.pnSelectFile.Controls.Add(this.btnLoadData);
			this.pnSelectFile.Controls.Add(this.cmbTables);
			this.pnSelectFile.Controls.Add(this.paneldm1);
			this.pnSelectFile.Controls.Add(this.lbSelectedTable);
			this.pnSelectFile.Location = new System.Drawing.Point(8, 48);
			this.pnSelectFile.Name = "pnSelectFile";
			this.pnSelectFile.Size = new System.Drawing.Size(624, 60);
			this.pnSelectFile.TabIndex = 3;
			// 
			// btnLoadData
			// 
			this.btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.btnLoadData, null);
			this.btnLoadData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.btnLoadData.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnLoadData.Location = new System.Drawing.Point(446, 28);
			this.btnLoadData.Name = "btnLoadData";
			this.btnLoadData.Size = new System.Drawing.Size(173, 26);
			this.btnLoadData.TabIndex = 2;
			this.btnLoadData.Text = "Process Data";
			this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
			// 
			// cmbTables
			// 
			this.cmbTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.balloonToolTip1.SetBalloonText(this.cmbTables, null);
			this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.cmbTables.Location = new System.Drawing.Point(152, 29);
			this.cmbTables.Name = "cmbTables";
			this.cmbTables.Size = new System.Drawing.Size(288, 24);
			this.cmbTables.TabIndex = 1;
			// 
			// paneldm1
			// 
			this.paneldm1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paneldm1.BackgroundImage")));
			this.balloonToolTip1.SetBalloonText(this.paneldm1, null);
			this.paneldm1.Controls.Add(this.lbSelectTable);
			this.paneldm1.Dock = System.Windows.Forms.DockStyle.Top;
			this.paneldm1.Location = new System.Drawing.Point(0, 0);
			this.paneldm1.Name = "paneldm1";
			this.paneldm1.Size = new System.Drawing.Size(624, 24);
			this.paneldm1.TabIndex = 4;
			// 
			// lbSelectTable
			// 
			this.lbSelectTable.BackColor = System.Drawing.Color.Transparent;
			this.balloonToolTip1.SetBalloonText(this.lbSelectTable, null);
			this.lbSelectTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbSelectTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbSelectTable.ForeColor = System.Drawing.Color.Black;
			this.lbSelectTable.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbSelectTable.Location = new System.Drawing.Point(0, 0);
			this.lbSelectTable.Name = "lbSelectTable";
			this.lbSelectTable.Size = new System.Drawing.Size(624, 24);
			this.lbSelectTable.TabIndex = 0;
			this.lbSelectTable.Text = "Title";
			this.lbSelectTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbSelectedTable
			// 
			this.balloonToolTip1.SetBalloonText(this.lbSelectedTable, null);
			this.lbSelectedTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.lbSelectedTable.Location = new System.Drawing.Point(7, 29);
			this.lbSelectedTable.Name = "lbSelectedTable";
			this.lbSelectedTable.Size = new System.Drawing.Size(139, 25);
			this.lbSelectedTable.TabIndex = 0;
			this.lbSelectedTable.Text = "label1";
			this.lbSelectedTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// uc_renameColumnsInDataset
			// 
			this.balloonToolTip1.SetBalloonText(this, null);
			this.Controls.Add(this.pnConfirmAddColumn);
			this.Controls.Add(this.pnDataLoaded);
			this.Controls.Add(this.pnTitle);
			this.Controls.Add(this.pnSelectFile);
			this.Location = new System.Drawing.Point(50, 100);
			this.Name = "uc_renameColumnsInDataset";
			this.Size = new System.Drawing.Size(640, 640);
			this.Enter += new System.EventHandler(this.uc_renameColumnsInDataset_Enter);
			this.Resize += new System.EventHandler(this.uc_renameColumnsInDataset_Resize);
			((System.ComponentModel.ISupportInitialize)(this.WorkingDataset)).EndInit();
			this.pnConfirmAddColumn.ResumeLayout(false);
			this.pnConfirmAddColumn.PerformLayout();
			this.pnTableCopyTitle.ResumeLayout(false);
			this.pnDataLoaded.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pn_res.ResumeLayout(false);
			this.pnTitle.ResumeLayout(false);
			this.pnSelectFile.ResumeLayout(false);
			this.paneldm1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void InitLabels()
		{
			lbTitle.Text = Form1.dm("RenameColumnInDataset");
			lbSelectTable.Text = Form1.dm("selectTable");
			lb_ProcessTableTitile.Text = Form1.dm("processTable");
			lbSelectedTable.Text = Form1.dm("selectedTable");
			btnLoadData.Text = Form1.dm("loadData");
			
			balloonToolTip1.SetBalloonText(btnLoadData, Form1.dm("loadDataHelp"));
			balloonToolTip1.SetBalloonText(cmbTables, Form1.dm("selectTableHelp"));

			lbChangeClmnName.Text = Form1.dm("ChangeColumnName");
			balloonToolTip1.SetBalloonText(txtbClmnName, Form1.dm("ChangeColumnNameHelp"));
			balloonToolTip1.SetBalloonText(btnSetClmnName, Form1.dm("ChangeColumnNameHelp"));

			lbSelectColumn.Text = Form1.dm("SelectColumn");
			btnDeleteSelectedColumn.Text = Form1.dm("DeleteSelectedColumn");
			btnAddColumn.Text = Form1.dm("addColumn");
			lbColumnAdd.Text = Form1.dm("addColumn");
			btnDoAddColumn.Text = Form1.dm("addColumn");
			btnCancelAddColumn.Text = Form1.dm("cancelCopyTable");
			btnShowSybols.Text = Form1.dm("DBImport.Controls.uc_ShowSymbols.Title");
			lbDestinationTemplates.Text = Form1.dm("DestinationTemplates");
		}


		private void LoadTablesinCombo()
		{
			System.Collections.IEnumerator ie = Form1.CurrentProject.tables.GetEnumerator();
			cmbTables.Items.Clear();

			while (ie.MoveNext())
			{
				ComboBoxItem c = new ComboBoxItem(((c_projectTable)ie.Current).name, (c_projectTable)ie.Current);
				cmbTables.Items.Add(c);
			}
		}

		private bool IsAnyTableItemSelected()
		{
			bool b = false;

			if (cmbTables.SelectedIndex >= 0)
			{
				b = true;
			}
			return b;
		}

		/// <summary>
		/// Confirms that the new column name is not empty and not already in use
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		private bool ValidateNewColumnName(String columnName)
		{
			bool b = (columnName.Length > 0);
			if (b)
			{
				b = (lvColumns.Items.IndexOf(columnName) == -1);
			}
			return b;
		}

		private void LoadDataset()
		{
			ComboBoxItem cItem = cmbTables.SelectedItem as ComboBoxItem;

			_filename = Form1.CurrentProject.projectFolder + "\\" + ((c_projectTable)cItem.Tag).name + "." + Form1.datasetFileExtension;

			WorkingDataset = ReadDatasetFromFile(_filename);
		}

		private void FillColumnsCombo()
		{
			lvColumns.Items.Clear();
			foreach (DataColumn c in WorkingDataset.Tables[0].Columns)
			{
				string s = c.ColumnName;
				//fill the list 
				lvColumns.Items.Add(s);
			}
		}

		private bool ChangeColumnName(string columnName, string newValue)
		{
			bool retValue = true;
		
			try
			{
				UpdateDataset();
				WorkingDataset.Tables[0].Columns[columnName].ColumnName = newValue;
				UpdateDataset();
				SaveDatasetToFile(WorkingDataset, _filename, true, true);
				FillColumnsCombo();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				retValue = false;
			}
			return retValue;
		}

		private bool DeleteColumn(string columnName)
		{
			bool retValue = true;

			try
			{
				DataSet ds= WorkingDataset.Copy();
				dgColumns.DataSource = ds;
				dgColumns.DataMember = ds.Tables[0].TableName;
				dgColumns.Refresh();
				WorkingDataset.Tables[0].Columns.Remove(WorkingDataset.Tables[0].Columns[columnName].ColumnName);

				SaveDatasetToFile(WorkingDataset, _filename, true, true);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				retValue = false;
			}
			return retValue;
		}



		private void InitColumnAdd()
		{
			pnSelectFile.Enabled = false;
			pnDataLoaded.Enabled = false;

			pnConfirmAddColumn.BringToFront();
			pnConfirmAddColumn.Visible = true;
			lbColumnName.Text = Form1.dm("NewColumnName");
			lbColumnValue.Text = Form1.dm("NewColumnValue");
			txtbColumnName.Text = "";
			txtbColumnValue.Text = "";
		}


		private void CancelColumnAdd()
		{
			pnConfirmAddColumn.SendToBack();
			pnConfirmAddColumn.Visible = false;
			pnDataLoaded.Enabled = true;
			pnSelectFile.Enabled = true;
			WorkingDataset = ReadDatasetFromFile(_filename);
			dgColumns.DataSource = WorkingDataset;
			dgColumns.DataMember = WorkingDataset.Tables[0].TableName;
			dgColumns.Refresh();
		}

		private bool AddColumn(string columnName)
		{
			bool retValue = true;
			try
			{
				UpdateDataset();
				TblExprEvaluator rowevaluater = new TblExprEvaluator();
				int i = rowevaluater.InsertTblColWithExpr(WorkingDataset.Tables[0], columnName, txtbColumnValue.Text);
				if (i > 0)
				{
					MessageBox.Show(Form1.dm("DBImport.Classes.uc_renameColumnsInDataset.FoundNonMatchingEntriesMsg", i.ToString()), Form1.dm("DBImport.Classes.uc_renameColumnsInDataset.FoundNonMatchingEntriesTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				lvColumns.Items.Add(columnName);
				UpdateDataset();
				SaveDatasetToFile(WorkingDataset, _filename, true, true);
				FillColumnsCombo();
			}
			catch(ApplicationException ex)
			{
				MessageBox.Show(Form1.dm(ex.Message), Form1.dm("DBImport.Classes.TblExprEvaluator.ExceptionTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				retValue = false;
			}
			return retValue;
		}



		public void LoadDestinationTemplates(string subfolder)
		{
			tvDestination.Nodes.Clear();
			this.Refresh();
			tvDestination.ImageList = this.ILFields;
			tvDestination.ImageIndex = 0;
			this.Refresh();

			String templateFilePath = Form1.templateFilePath;
			String fileExtension = Form1.templateFileExtension;

			if (subfolder != null && subfolder.Length > 0)
			{
				templateFilePath = templateFilePath + "\\" + subfolder;
			}

			DirectoryInfo folderInfo = new DirectoryInfo(templateFilePath);
			foreach (FileInfo f in folderInfo.GetFiles("*." + fileExtension))
			{
				ObjectXMLSerializer serializer = new ObjectXMLSerializer();
				c_ctlReaderTemplate dummy;
				dummy = new c_ctlReaderTemplate();
				dummy = (c_ctlReaderTemplate)serializer.Load(dummy, f.FullName);

				TreeNode tnTitle = new TreeNode();
				tnTitle.Text = dummy.name;
				dummy.InitctlReader();
				tnTitle.Tag = dummy;

				if (dummy.IsHelperTemplate)
				{
					tnTitle.ImageIndex = (int)imgIndex.HelperTableTemplate;
					tnTitle.SelectedImageIndex = (int)imgIndex.HelperTableTemplate;
				}
				else
				{
					tnTitle.ImageIndex = (int)imgIndex.table;
					tnTitle.SelectedImageIndex = (int)imgIndex.table;
				}

				System.Collections.IEnumerator ie1 = dummy.items.GetEnumerator();
				while (ie1.MoveNext())
				{
					if (!((c_ctlReaderTemplateItem)ie1.Current).IsCalculatedField)
					{

						TreeNode tnChild = new TreeNode();
						tnChild.Text = ((c_ctlReaderTemplateItem)ie1.Current).Description;
						tnChild.Tag = ie1.Current;

						if (((c_ctlReaderTemplateItem)ie1.Current).IsLovField)
						{
							if (((c_ctlReaderTemplateItem)ie1.Current).IsRequiredField)
							{
								tnChild.ImageIndex = (int)imgIndex.LovRequired;
								tnChild.SelectedImageIndex = (int)imgIndex.LovRequiredChecked;
							}
							else
							{
								tnChild.ImageIndex = (int)imgIndex.Lov;
								tnChild.SelectedImageIndex = (int)imgIndex.LovChecked;
							}
						}
						else if (((c_ctlReaderTemplateItem)ie1.Current).IsRequiredField)
						{
							tnChild.ImageIndex = (int)imgIndex.simpleFieldRequired;
							tnChild.SelectedImageIndex = (int)imgIndex.simpleFieldRequiredChecked;
						}
						else
						{
							tnChild.ImageIndex = (int)imgIndex.simpleField;
							tnChild.SelectedImageIndex = (int)imgIndex.simpleFieldChecked;
						}
						tnTitle.Nodes.Add(tnChild);
					}
				}
				tvDestination.Nodes.Add(tnTitle);
				this.Refresh();
			}
		}

		/// <summary>
		/// Checks whether the selected column is used as a source field in the project's mappings
		/// </summary>
		/// <returns></returns>
		private bool IsSelectedColumnMapped()
		{
			bool found = false;
			if (Form1.CurrentProject.mappings != null)
			{
				for (int i = 0; !found && i < Form1.CurrentProject.mappings.Count; i++)
				{
					c_mapping m = Form1.CurrentProject.mappings[i] as c_mapping;
					if (m != null && WorkingDataset.Tables[0].TableName.ToUpper() == m.SourceTable.ToUpper() && lvColumns.SelectedItem.ToString().ToUpper() == m.SourceField.ToUpper())
					{
						found = true;
					}
				}
			}
			return found;
		}

		
		/// <summary>
		/// event handlers
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uc_renameColumnsInDataset_Enter(object sender, System.EventArgs e)
		{
			if (!initialized)
			{
				LoadTablesinCombo();
				initialized = true;
			}
		}

		/// <summary>
		/// When ready open the selected table into a dataset passing to the next step
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLoadData_Click(object sender, System.EventArgs e)
		{
			if (IsAnyTableItemSelected())
			{
				//prepare and show the next step's panel
				LoadDataset();
				pnDataLoaded.Visible = true;
				FillColumnsCombo();
				dgColumns.DataSource = WorkingDataset;
				dgColumns.DataMember = WorkingDataset.Tables[0].TableName;
				LoadDestinationTemplates(Form1.CurrentProject.productTag.ToString());
			}
			else
			{
				MessageBox.Show(Form1.dm("selectatablefromlist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Changes the selected column name
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSetClmnName_Click(object sender, System.EventArgs e)
		{
			if (ValidateNewColumnName(txtbClmnName.Text))
			{
				if (lvColumns.SelectedIndex >= 0)
				{
					if (IsSelectedColumnMapped())
					{
						MessageBox.Show(Form1.dm("ColumnExistsInMappings"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (MessageBox.Show(Form1.dm("ChangeColumnNameQuestion"), Form1.dm("ChangeColumnNameQuestionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (ChangeColumnName(lvColumns.SelectedItem.ToString(), txtbClmnName.Text))
						{
							WorkingDataset = ReadDatasetFromFile(_filename);
							dgColumns.DataSource = WorkingDataset;
							dgColumns.DataMember = WorkingDataset.Tables[0].TableName;
							dgColumns.Refresh();
						}
					}
				}
				else
				{
					MessageBox.Show(Form1.dm("YouMustSelectaColumn"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show(Form1.dm("NotValidColumnName"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// DELETE THE COLUMN
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeleteSelectedColumn_Click(object sender, System.EventArgs e)
		{
			if (lvColumns.SelectedItem != null)
			{
				if (IsSelectedColumnMapped())
				{
					MessageBox.Show(Form1.dm("ColumnExistsInMappings"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (MessageBox.Show(Form1.dm("ConfirmDeleteColumn", lvColumns.SelectedItem.ToString()), Form1.dm("question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					DeleteColumn(lvColumns.SelectedItem.ToString());
					WorkingDataset = ReadDatasetFromFile(_filename);
					FillColumnsCombo();
					dgColumns.DataSource = WorkingDataset;
					dgColumns.DataMember = WorkingDataset.Tables[0].TableName;
					dgColumns.Refresh();
				}
			}
			else
			{
				MessageBox.Show(Form1.dm("noColumnSelected"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// initialize for adding expression based columns
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddColumn_Click(object sender, System.EventArgs e)
		{
			InitColumnAdd();
		}

		/// <summary>
		/// Action resulting into a column addition
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDoAddColumn_Click(object sender, System.EventArgs e)
		{
			bool exists = false;
			foreach (Object o in lvColumns.Items)
			{
				if (o.ToString().ToLower() == txtbColumnName.Text.ToLower())
				{
					exists = true;
					break;
				}
			}
			if (exists == false)
			{
				AddColumn(txtbColumnName.Text);
				pnConfirmAddColumn.SendToBack();
				pnConfirmAddColumn.Visible = false;
				pnDataLoaded.Visible = true;
				pnDataLoaded.Enabled = true;
				pnSelectFile.Enabled = true;
				WorkingDataset = ReadDatasetFromFile(_filename);
				dgColumns.DataSource = WorkingDataset;
				dgColumns.DataMember = WorkingDataset.Tables[0].TableName;
				dgColumns.Refresh();
			}
			else
			{
				MessageBox.Show(Form1.dm("columnWithSameNameExists"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				CancelColumnAdd();
			}
		}

		/// <summary>
		/// Cancel addition of a new column
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancelAddColumn_Click(object sender, System.EventArgs e)
		{
			CancelColumnAdd();
		}

		private void btnShowSybols_Click(object sender, System.EventArgs e)
		{
			using (frmPopUp dialog = new DBImport.frmPopUp(new DBImport.Controls.uc_ShowSymbols(), Form1.dm("DBImport.Controls.uc_ShowSymbols.Title"),  "Exit"))
			{
				dialog.ShowDialog(this);
			}
		}

		private void tvDestination_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			txtbClmnName.Text = e.Node.Text;
		}

		private void uc_renameColumnsInDataset_Resize(object sender, EventArgs e)
		{
			tvDestination.Height = lvColumns.Height;
			btnShowSybols.Top = tvDestination.Bottom - btnShowSybols.Height;
		}

	}
}
