/*
 * Lets the user define a layout of fields over a text file and turn the file into a table for the
 * project. The file is shown in a read-only box, and selections made there become rows of
 * gramDataset, which is edited in dgDefinition and can be saved to, or loaded from, an XML format
 * file. Opening the results tab runs ReloadData, which names the columns and builds
 * gramResultDataset. It then has LoadDataValuesInDataset write each record as XML into a temporary
 * file, which is read back into that dataset. The column naming tab maps result columns onto a
 * template's field names, and Add to project hands the results to UpdateDataset of the base
 * control.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using DBImport.Classes;

namespace DBImport.Controls
{
	/// <summary>
	/// Summary description for uc_fixedLength.
	/// </summary>
	public partial class uc_fixedLength : DBImport.Controls.uc_Base
	{
		#region Declarations
		/// <summary>
		/// One-based line of the file box that was last clicked or moved to with the arrow keys; it
		/// is -1 until the first click. The menu items that calculate the initial offset, lines
		/// between records, start line and end line copy it into their text boxes.
		/// </summary>
		int				currentTextBoxLine = -1;
		/// <summary>
		/// Set by ReloadData to the number of field rows in the layout.
		/// </summary>
		int				LinesPerRecord = 1;

		/// <summary>
		/// Header strings read in Init. They double as DataColumn names in gramDataset, so saved
		/// formats and loadXML find their columns by these same strings.
		/// </summary>
		private string	gramTblColNameHeader;
		private string	gramTblLineNumberHeader;
		private string	gramTblStartIndexHeader;
		private string	gramTblEndIndexHeader;
		private string	gramTblKeyNameHeader;
		private string	gramTblLengthHeader;
		/// <summary>
		/// Becomes true once a record has been written with the file-name column.
		/// saveXMLFileDlg_FileOk then stores a marker row for that column, and
		/// btnRefreshTable_Click treats the last result column as the file name.
		/// </summary>
		private bool	isGramFileNameInCols;
		/// <summary>
		/// Name of the file-name result column. It is set in btnSubmitASCIIFile_Click, by loadXML
		/// from a saved marker row, and by btnRefreshTable_Click after renaming.
		/// </summary>
		private string	gramFileColHeader;
		/// <summary>
		/// The two entries of cbGramType. Comparing SelectedItem text against these picks the
		/// character or keyword code path throughout the control.
		/// </summary>
		private string	gramCharType;
		private string	gramKeywordType;
		/// <summary>
		/// Counter appended to the default field name for new rows. It is reset to 0 when a file is
		/// submitted, when a format is loaded, or when the last row is deleted.
		/// </summary>
		private int		fieldNameIndex;
		/// <summary>
		/// Mode read by btnSaveFixedLengthFormat_Click and saveXMLFileDlg_FileOk to decide which
		/// offset tables and which marker values to write.
		/// </summary>
		private bool	inCharGramMode;
		
		#region Dataset constants
		/// <summary>
		/// Table names written into saved format files. loadXML takes the presence of
		/// FinalRecordOffsetTable as the sign of a keyword format.
		/// </summary>
		private const string csCharGramTableName = "CharGramTable";
		private const string csKeyGramTableName = "KeyGramTable";
		private const string csGramInitialRecordOffsetTable = "InitialRecordOffsetTable";
		private const string csGramLinesBetweenRecordsTable = "LinesBetweenRecordsTable";
		private const string csGramFinalRecordOffsetTable = "FinalRecordOffsetTable";
		#endregion

		#region Controls
		private System.Windows.Forms.Button btnSubmitASCIIFile;
		private System.Windows.Forms.Panel pnCharStartEnd;
		private System.Windows.Forms.Label lblLinesBetweenRecords;
		private System.Windows.Forms.Label lblInitialRecordOffset;
		private System.Windows.Forms.TextBox txtLinesBetweenRecords;
		private System.Windows.Forms.TextBox txtInitialRecordOffset;
		private System.Windows.Forms.Panel pnKeywordStartEnd;
		private System.Windows.Forms.Label lbKeywordStartLine;
		private System.Windows.Forms.TextBox txtKeywordStartLine;
		private System.Windows.Forms.Label lbKeywordEndLine;
		private System.Windows.Forms.TextBox txtKeywordEndLine;
		private System.Windows.Forms.ContextMenu CharGramContextMenu;
		private System.Windows.Forms.ContextMenu KeyGramContextMenu;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mnuAcceptKeyword;
		private System.Windows.Forms.MenuItem mnuCalcStartLine;
		private System.Windows.Forms.MenuItem mnuCalcEndLine;
		private System.Windows.Forms.MenuItem mnuCalcKeywordOffsetAndLength;
		private System.Windows.Forms.Panel pnGramTypeLineNo;
		private System.Windows.Forms.Label lblGramType;
		private System.Windows.Forms.ComboBox cbGramType;
		private System.Windows.Forms.Label lblCurrentLineNo;
		private System.Windows.Forms.TextBox txtLine;
		#endregion

		private System.Windows.Forms.Panel pn_res;
		private System.Windows.Forms.Label lb_ResTitile;
		private System.Windows.Forms.CheckBox cbFirstLine;
		private System.Windows.Forms.ComboBox cmbEncoding;
		private System.Windows.Forms.Label lblTemplate;
		private System.Windows.Forms.CheckBox cbRemoveControlChars;
		private System.Windows.Forms.Label lblEncoding;
		private System.Windows.Forms.TabPage tabFileContents;
		private System.Windows.Forms.TabPage tabSelectedFields;
		private System.Windows.Forms.TabControl dataGridsTabCtrl;
		private System.Windows.Forms.RichTextBox rtxtFileContents;
		private System.Windows.Forms.MenuItem mnuAcceptSelection;
		private System.Windows.Forms.TextBox txtMaxLines;
		private System.Windows.Forms.Label lbMaxLines;
		private System.Windows.Forms.Panel pnAddTable;
		private System.Windows.Forms.Label lbAddTable;
		private System.Windows.Forms.TextBox txtbTableName;
		private System.Windows.Forms.Button btAddToProject;

		/// <summary>
		/// False until LoadDataValuesInDataset has written the schema file. It is cleared wherever
		/// tmpResultsFile is deleted, so the next load starts a fresh file.
		/// </summary>
		private bool	isResultsFileInitialised = false;
		private System.Windows.Forms.MenuItem mnuCalcInitOffset;
		private System.Windows.Forms.MenuItem mnuCalcLinesBetweenRecsOffset;
		private System.Windows.Forms.DataGridView dgRes;
		private System.Windows.Forms.DataGridView dgDefinition;
		/// <summary>
		/// Path of the temporary XML file that records are appended to before being read back into
		/// gramResultDataset.
		/// </summary>
		private string						tmpResultsFile;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.CheckBox cbUseFileNameAsField;
		private System.Windows.Forms.TabControl gramTabCtrl;
		private System.Windows.Forms.TabPage tabGramTable;
		private System.Windows.Forms.TabPage tabColNaming;
		private System.Windows.Forms.Panel pnColNaming;
		private System.Windows.Forms.Button btnClearNames;
		private System.Windows.Forms.ComboBox cmbTemplateTables;
		private System.Windows.Forms.Button btnRefreshTable;
		private System.Windows.Forms.Panel pnTemplateTbl;
		private System.Windows.Forms.Button btnAddColName;
		private System.Windows.Forms.Button btnDropColName;
		private System.Windows.Forms.Label lbColName;
		private System.Windows.Forms.Label lbNewColName;
		private System.Windows.Forms.ImageList ILFields;
		private System.Windows.Forms.TreeView tvSourceColNames;
		private System.Windows.Forms.Panel pnOffsets;
		private System.Windows.Forms.Button btnMultipleFiles;
		private System.Windows.Forms.Button btnOpenFixedLengthFormat;
		private System.Windows.Forms.Button btnSaveFixedLengthFormat;
		private System.Windows.Forms.Button btnReloadDataset;
		private System.Windows.Forms.Panel pnActions;
		/// <summary>
		/// Tables[0] holds one row per field definition; the other tables hold the offsets saved
		/// with a format.
		/// </summary>
		private System.Data.DataSet gramDataset = null;
		/// <summary>
		/// View over gramDataset.Tables[0], bound to dgDefinition. In character mode it is sorted
		/// by line number, and the extraction loops walk the fields in this order.
		/// </summary>
		private DataView gramDataview = null;
		/// <summary>
		/// Holds the extracted records: one string column per field, plus the file-name column when
		/// that box is checked.
		/// </summary>
		private System.Data.DataSet gramResultDataset = null;
		private System.Windows.Forms.TreeView tvDestColNames;
		/// <summary>
		/// Wait dialog shown modally on waitWndThread while files are read on the control's own
		/// thread.
		/// </summary>
		private PleaseWaitForm plswaitFrm = null;
		private Thread waitWndThread = null;
		#endregion

		/// <summary>
		/// Signature used to call ClosePleaseWaitForm through Invoke.
		/// </summary>
		private delegate void myDelegate();

		public uc_fixedLength()
		{
			// Any exception from building the controls or setting their texts is swallowed, so the
			// control is still created.
			try
			{
				InitializeComponent();

				// Init must follow InitializeComponent because it sets texts on the controls
				// created there.
				Init();
			}
			catch{}
		}

		/// <summary> 
		/// Required designer method for Dispose.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			// components holds what the designer placed in it, such as the ILFields image list.
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void Init()
		{
			// Every visible text here is the value Form1.dm returns for the string given.
			this.lbTitle.Text				=	Form1.dm("labelImportTabbed");
			this.lbSelectFileTitle.Text		=	Form1.dm("fileandparamChoice");
			this.btnSubmitASCIIFile.Text	=	Form1.dm("submit");

			// These strings become column names in InitializeGramDataset, so they must be set
			// before the first dataset is built.
			gramTblColNameHeader			=	Form1.dm("GramColName");
			gramTblLineNumberHeader			=	Form1.dm("DBImport.Controls.uc_fixedLength.LineNumber");
			gramTblStartIndexHeader			=	Form1.dm("DBImport.Controls.uc_fixedLength.StartPosition");
			gramTblEndIndexHeader			=	Form1.dm("DBImport.Controls.uc_fixedLength.EndPosition");
			gramTblKeyNameHeader			=	Form1.dm("DBImport.Controls.uc_fixedLength.GramKeyName");
			gramTblLengthHeader				=	Form1.dm("DBImport.Controls.uc_fixedLength.GramLength");

			balloonToolTip1.SetBalloonText( this.txtbSelectedFile,	Form1.dm("selectASCIIFileHelp"));
			balloonToolTip1.SetBalloonText( this.btnSelectFile,		Form1.dm("selectASCIIFileHelp"));

			this.lb_ResTitile.Text			=	Form1.dm("data");
			this.lbSelectFile.Text			=	Form1.dm("selectFile");
			this.lblEncoding.Text			=	Form1.dm("DBImport.Controls.uc_fixedLength.lblEncoding");
			this.lblInitialRecordOffset.Text=	Form1.dm("DBImport.Controls.uc_fixedLength.lblInitialRecordOffset");
			this.lblLinesBetweenRecords.Text=	Form1.dm("DBImport.Controls.uc_fixedLength.lblLinesBetweenRecords");
			this.lblCurrentLineNo.Text		=	Form1.dm("DBImport.Controls.uc_fixedLength.CurrentLineNo");

			this.btAddToProject.Text		=	Form1.dm("add2project");
			this.lbAddTable.Text			=	Form1.dm("lbAddTable");
			balloonToolTip1.SetBalloonText( this.txtbTableName,	Form1.dm("lbAddTableHelp"));

			this.cbFirstLine.Text			=	Form1.dm("firstLineContainsHeader");
			balloonToolTip1.SetBalloonText(this.cbFirstLine, Form1.dm("firstLineContainsHeaderHelp"));

			this.cbUseFileNameAsField.Text	=	Form1.dm("CbUseFileNameAsLastField");
			this.cbRemoveControlChars.Text	=	Form1.dm("CbRemoveControlChars");

			this.tabFileContents.Text		=	Form1.dm("DBImport.Controls.uc_fixedLength.FileContentsTabPage");
			this.tabSelectedFields.Text		=	Form1.dm("DBImport.Controls.uc_fixedLength.SelectedFieldsTabPage");

			this.btnSaveFixedLengthFormat.Text	=	Form1.dm("DBImport.Controls.uc_fixedLength.SaveFixedLengthFormatBtnText");
			this.btnOpenFixedLengthFormat.Text	=	Form1.dm("DBImport.Controls.uc_fixedLength.OpenFixedLengthFormatBtnText");
			this.btnReloadDataset.Text			=	Form1.dm("DBImport.Controls.uc_fixedLength.ReloadDataSetBtnText");

			this.mnuAcceptSelection.Text			=	Form1.dm("DBImport.frmExtendedMapping.ContextMnuAddField");
			this.mnuCalcInitOffset.Text				=	Form1.dm("DBImport.frmExtendedMapping.ContextMnuCalcInitOffset");
			this.mnuCalcLinesBetweenRecsOffset.Text	=	Form1.dm("DBImport.frmExtendedMapping.ContextMnuCalcLinesBetweenRecsOffset");

			this.mnuAcceptKeyword.Text				=	Form1.dm("DBImport.Controls.uc_fixedLength.AcceptKeywordMnuField");
			this.mnuCalcKeywordOffsetAndLength.Text	=	Form1.dm("DBImport.Controls.uc_fixedLength.CalcKeywordOffsetAndLengthMnuField");
			this.mnuCalcStartLine.Text				=	Form1.dm("DBImport.Controls.uc_fixedLength.CalcStartLineMnuField");
			this.mnuCalcEndLine.Text				=	Form1.dm("DBImport.Controls.uc_fixedLength.CalcEndLineMnuField");

			this.btnMultipleFiles.Text		=	Form1.dm("DBImport.Controls.uc_fixedLength.MultipleFilesButton");

			this.lbMaxLines.Text			=	Form1.dm("DBImport.Controls.uc_fixedLength.MaxLinesToLoad");
			balloonToolTip1.SetBalloonText( this.txtMaxLines,	Form1.dm("DBImport.Controls.uc_fixedLength.MaxLinesToLoadHelp"));

			this.btnClearNames.Text			=	Form1.dm("ClearColNames");
			this.btnRefreshTable.Text		=	Form1.dm("RefreshTable");
			this.tabGramTable.Text			=	Form1.dm("GramTable");
			this.tabColNaming.Text			=	Form1.dm("ColNaming");
			this.lbColName.Text				=	Form1.dm("ColName");
			this.lbNewColName.Text			=	Form1.dm("NewColName");
			this.lblGramType.Text			=	Form1.dm("GramType");
			this.lbKeywordStartLine.Text	=	Form1.dm("StartLine");
			this.lbKeywordEndLine.Text		=	Form1.dm("EndLine");

			gramCharType					=	Form1.dm("CharacterGram");
			gramKeywordType					=	Form1.dm("KeywordGram");
			// gramCharType is added first, so index 0 means character mode; the panel brought to
			// front and inCharGramMode below match that default.
			this.cbGramType.Items.AddRange(new object[] {gramCharType, gramKeywordType});

			this.cbGramType.SelectedIndex	=	0;
			this.pnCharStartEnd.BringToFront();

			lblTemplate.Text				=	Form1.dm("DBImport.Controls.uc_fixedLength.TemplateName");

			inCharGramMode					=	true;
		}
		
		/// <summary>
		/// Rebuilt on every file-selection click, and Clear keeps the entries from doubling. Each
		/// item carries its Encoding in Tag, which DisplayFile, NameColumnsInFileDataset and
		/// LoadDataValuesInDataset cast back when opening the file.
		/// </summary>
		private void FillTheEncodingCombo()
		{
			cmbEncoding.Items.Clear();

			Encoding enc_ASCII = Encoding.ASCII;
			DBImport.Classes.ComboBoxItem cbiENC_ASCII = new DBImport.Classes.ComboBoxItem(enc_ASCII.EncodingName, enc_ASCII);

			Encoding enc_UTF8 = Encoding.UTF8;
			DBImport.Classes.ComboBoxItem cbiENC_UTF8 = new DBImport.Classes.ComboBoxItem(enc_UTF8.EncodingName, enc_UTF8);

			Encoding enc_Gr_DOS = Encoding.GetEncoding(737);	//737 is the code page for Greek DOS.
			DBImport.Classes.ComboBoxItem cbiENC_Gr_DOS = new DBImport.Classes.ComboBoxItem(Form1.dm("Greek DOS"), enc_Gr_DOS);

			Encoding enc_Gr_Win = Encoding.GetEncoding("windows-1253");
			DBImport.Classes.ComboBoxItem cbiENC_Gr_Win = new DBImport.Classes.ComboBoxItem(Form1.dm("windows-1253"), enc_Gr_Win);

			cmbEncoding.Items.Add(cbiENC_ASCII);
			cmbEncoding.Items.Add(cbiENC_UTF8);
			cmbEncoding.Items.Add(cbiENC_Gr_DOS);
			cmbEncoding.Items.Add(cbiENC_Gr_Win);
			// Index 2 is the code page 737 entry, so that encoding is the default every time the
			// list is refilled.
			cmbEncoding.SelectedIndex = 2;
		}
		
		/// <summary>
		/// Returns false and shows an error when cS_Data.FileExists rejects the name.
		/// btnSubmitASCIIFile_Click uses the result to show or hide the data panel.
		/// </summary>
		private bool ValidateFileInput(string filename) {
			bool success = true;
			if (!cS_Data.FileExists(filename)) {
				success = false;
				MessageBox.Show(Form1.dm("fileDoesNotExist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return success;
		}
		
		/// <summary>
		/// Replaces gramDataset with empty tables for the mode chosen in cbGramType, dropping every
		/// field row defined so far. Character mode gets CharGramTable (line, start, end, name),
		/// InitialRecordOffsetTable and LinesBetweenRecordsTable. Keyword mode gets KeyGramTable
		/// (keyword, start, length, name), InitialRecordOffsetTable and FinalRecordOffsetTable. In
		/// both modes the field rows sit in Tables[0], which is where the rest of the code looks
		/// for them.
		/// </summary>
		private void InitializeGramDataset(){
			this.gramDataset = new DataSet();

			if(this.cbGramType.SelectedItem.ToString() == this.gramCharType){
				DataTable					dt = new DataTable(csCharGramTableName);

				// Numeric columns default to 1, so a row started in the grid holds valid one-based
				// positions before the user edits it.
				DataColumn dCol				= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= 1;
				dCol.Caption				= this.gramTblLineNumberHeader;
				dCol.ColumnName				= this.gramTblLineNumberHeader;
				dt.Columns.Add(dCol);

				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= 1;
				dCol.Caption				= this.gramTblStartIndexHeader;
				dCol.ColumnName				= this.gramTblStartIndexHeader;
				dt.Columns.Add(dCol);

				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= 1;
				dCol.Caption				= this.gramTblEndIndexHeader;
				dCol.ColumnName				= this.gramTblEndIndexHeader;
				dt.Columns.Add(dCol);

				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.String");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= Form1.dm("DefaultFieldName");
				dCol.Caption				= this.gramTblColNameHeader;
				dCol.ColumnName				= this.gramTblColNameHeader;
				dt.Columns.Add(dCol);

				// Attached only to the field table. ColumnChanging clamps numbers as they are
				// edited, and RowDeleted refreshes the results.
				dt.ColumnChanging			+= new DataColumnChangeEventHandler(gramDataset_ColumnChanging);
				dt.RowDeleted				+= new DataRowChangeEventHandler(gramDataset_RowDeleted);
				this.gramDataset.Tables.Add(dt);

				// btnSaveFixedLengthFormat_Click stores a single row here, holding the value of
				// txtInitialRecordOffset.
				dt							= new DataTable(csGramInitialRecordOffsetTable);
				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.Caption				= "StartOffset";
				dCol.ColumnName				= "StartOffset";
				dt.Columns.Add(dCol);
				this.gramDataset.Tables.Add(dt);

				dt							= new DataTable(csGramLinesBetweenRecordsTable);
				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.Caption				= "LinesBetweenRecords";
				dCol.ColumnName				= "LinesBetweenRecords";
				dt.Columns.Add(dCol);	
				this.gramDataset.Tables.Add(dt);
			}
			else{
				// The keyword column has no default, so a row needs its keyword before it is
				// valid; mnuAcceptKeyword_Click fills it from the selection.
				DataTable					dt = new DataTable(csKeyGramTableName);

				DataColumn dCol				= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.String");
				dCol.AllowDBNull			= false;
				dCol.Caption				= this.gramTblKeyNameHeader;
				dCol.ColumnName				= this.gramTblKeyNameHeader;
				dt.Columns.Add(dCol);

				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= 1;
				dCol.Caption				= this.gramTblStartIndexHeader;
				dCol.ColumnName				= this.gramTblStartIndexHeader;
				dt.Columns.Add(dCol);

				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= 1;
				dCol.Caption				= this.gramTblLengthHeader;
				dCol.ColumnName				= this.gramTblLengthHeader;
				dt.Columns.Add(dCol);

				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.String");
				dCol.AllowDBNull			= false;
				dCol.DefaultValue			= Form1.dm("DefaultFieldName");
				dCol.Caption				= this.gramTblColNameHeader;
				dCol.ColumnName				= this.gramTblColNameHeader;
				dt.Columns.Add(dCol);

				dt.ColumnChanging			+= new DataColumnChangeEventHandler(gramDataset_ColumnChanging);
				dt.RowDeleted				+= new DataRowChangeEventHandler(gramDataset_RowDeleted);
				this.gramDataset.Tables.Add(dt);

				dt							= new DataTable(csGramInitialRecordOffsetTable);
				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.Caption				= "StartLineOffset";
				dCol.ColumnName				= "StartLineOffset";
				dt.Columns.Add(dCol);
				this.gramDataset.Tables.Add(dt);

				// The presence of this table in a saved file is what loadXML uses to restore
				// keyword mode.
				dt							= new DataTable(csGramFinalRecordOffsetTable);
				dCol						= new DataColumn();
				dCol.DataType				= System.Type.GetType("System.Int32");
				dCol.AllowDBNull			= false;
				dCol.Caption				= "EndLineOffset";
				dCol.ColumnName				= "EndLineOffset";
				dt.Columns.Add(dCol);	
				this.gramDataset.Tables.Add(dt);
			}
		}
		
		/// <summary>
		/// Returns the result column names in field-row order. With headers in the file, it reads
		/// the first txtInitialRecordOffset lines and cuts each field's text out of the line at
		/// that offset. Without headers, it takes the name column of each field row and appends
		/// gramFileColHeader when the file-name box is checked. When the header line cannot be
		/// reached, it shows a message and returns an empty list.
		/// </summary>
		private ArrayList NameColumnsInFileDataset(string filename, bool firstLineContainsHeaders){
			ArrayList				columnNames = new ArrayList();
			int						intLineCounter = 0;
			// Counts the file-name column too when its box is checked.
			int						numDataCols = ReturnFieldCount();

			if(firstLineContainsHeaders){
				#region loadHeadersFromFile
				try{
					ArrayList		arrFirstChars = new ArrayList();
					Encoding		enc = null;
					enc = (Encoding)((DBImport.Classes.ComboBoxItem)this.cmbEncoding.SelectedItem).Tag;
					using(StreamReader rd = new StreamReader(filename, enc)){
						while(intLineCounter < Convert.ToInt32(this.txtInitialRecordOffset.Text) && rd.Peek() >= 0){
							arrFirstChars.Add(rd.ReadLine());
							intLineCounter++;
						}
						
						// Fewer lines than the offset means the file ended before the header line.
						if(intLineCounter == Convert.ToInt32(this.txtInitialRecordOffset.Text)){
							ArrayList		tmpColNames = new ArrayList();
							
							tmpColNames = ProcessLine(arrFirstChars);
							
							// ProcessLine returns ReturnFieldCount entries, so indexes 0 to
							// numDataCols - 1 are all present.
							for(int i=1; i<=numDataCols; i++){
								columnNames.Add(tmpColNames[i-1].ToString());
							}
						}
						else{
							MessageBox.Show(Form1.dm("WrongHeaderFormat"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				catch(System.Exception exc){
					MessageBox.Show(Form1.dm("WrongHeaderFormat") + " " + exc.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				#endregion
			}
			else{
				#region loadHeadersFromDataset
				// Rows are taken in table order, and InitializeGramResultDataset makes one column
				// per name in that same order.
				for(int i=0; i<gramDataset.Tables[0].Rows.Count; i++){
					columnNames.Add(this.gramDataset.Tables[0].Rows[i][this.gramTblColNameHeader].ToString());
				}
				if(this.cbUseFileNameAsField.Checked){
					columnNames.Add(gramFileColHeader);
				}
				#endregion
			}
			return columnNames;
		}

		/// <summary>
		/// Builds one value per field with ReadFieldFromIndex, counting the index from 1; every
		/// value is cut from the same header line.
		/// </summary>
		private ArrayList ProcessLine(ArrayList lines){
			ArrayList				col = new ArrayList();
			int						count = ReturnFieldCount();
			
			#region processLine
			for(int i=1; i<=count; i++){
				col.Add(ReadFieldFromIndex(i, lines));
			}
			#endregion

			return col;
		}

		/// <summary>
		/// Finds the index-th row (one-based) of the field table and cuts its start..end range from
		/// the line at txtInitialRecordOffset, whatever that row's own line number is. Start is
		/// one-based and end is inclusive: start 3 and end 7 give Substring(2, 5), characters 3 to
		/// 7. An index past the last row, as for the file-name column, leaves the result empty. A
		/// range past the end of the line shows a message and returns an empty string.
		/// </summary>
		private string ReadFieldFromIndex(int index, ArrayList lines){
			int						lineIndex = 1;
			int						colIndex = 0;
			string					retVal = "";
	      
			try{
				foreach(System.Data.DataRow dr in this.gramDataset.Tables[0].Rows){
					int					iStartIndex= Convert.ToInt32(dr[this.gramTblStartIndexHeader])- 1;
					int					iEndIndex  = Convert.ToInt32(dr[this.gramTblEndIndexHeader]);

					lineIndex = Convert.ToInt32(this.txtInitialRecordOffset.Text) - 1;
	        		colIndex++;

					if(index ==	colIndex)
					{
						retVal = lines[lineIndex].ToString().Substring(iStartIndex, iEndIndex - iStartIndex);
					    break;
					}
				}
			}
			catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			return retVal;
		}

		/// <summary>
		/// Cuts characters from a one-based start and trims them. The length is end + 2 - start, so
		/// start 3 and end 7 take six characters, 3 to 8. When that runs past the line it is cut to
		/// the rest of the line: start 3 on a 5-character line gives characters 3 to 5. Any failure
		/// returns an empty string.
		/// </summary>
		private string ReadField(int start, int endPosition, string line){
			string				retVal = "";
			try{
				int					len = endPosition + 2 - start;
				if(len > (line.Length - start)){
					len = (line.Length - start) + 1;
				}
				retVal = line.Substring(start - 1, len).Trim();
			}
			catch{}
			return retVal;
		}
	 
		/// <summary>
		/// initializes a result dataset with specific columns - makes a grid view as well
		/// </summary>
		/// <param name="columnNames">This arraylist contains the names of the columns that grid view should have
		///	based on a query of the columns table to get all the columns for this file and then parses the columns
		///	to get the column names that should be in the results table	
		///</param>

		private void InitializeGramResultDataset(ArrayList columnNames) {
			// A new DataSet is built each time, so columns from an earlier load never linger.
			// Every column is a nullable string, since the values are cut as text.
			this.gramResultDataset = new DataSet();
			DataTable		dt = new DataTable();

			for(int i=1; i<=columnNames.Count; i++){
				DataColumn	dCol = new DataColumn();
				dCol.DataType = System.Type.GetType("System.String");
				dCol.AllowDBNull = true;

				dCol.Caption = columnNames[i-1].ToString();
				// Column names become XML element names when records are written, after
				// ReplaceSpacesWithHexCodes has encoded their spaces.
				dCol.ColumnName = columnNames[i-1].ToString();

				dt.Columns.Add(dCol);
			}				
			this.gramResultDataset.Tables.Add(dt);
		}

		/// <summary>
		/// The view is rebuilt each time, so a gramDataset that has been replaced is picked up. In
		/// character mode it is sorted by its first column, the line number; the extraction loop
		/// needs this order because it only reads forward through the file.
		/// </summary>
		private void BindGramDatasetToGrid(){
			this.gramDataview = new DataView(this.gramDataset.Tables[0]);
			if(this.cbGramType.SelectedItem.ToString() == this.gramCharType){
				this.gramDataview.Sort = string.Format("{0} ASC", this.gramDataset.Tables[0].Columns[0].ColumnName);
			}
			this.dgDefinition.DataSource	= this.gramDataview;
			this.dgDefinition.Refresh();
		}

		/// <summary>
		/// Runs the whole extraction for one file. It names the columns, builds an empty result
		/// dataset, checks the record spacing in character mode, then calls LoadDataValuesInDataset
		/// while the wait dialog shows. Nothing happens when there are no field rows.
		/// </summary>
		private void ReloadData(string filename, bool firstLineContainsHeaders){
			// Commits pending grid edits, so the row count and values read below include them.
			this.gramDataset.AcceptChanges();
			if(this.gramDataset.Tables[0].Rows.Count > 0){
				LinesPerRecord = this.gramDataview.Table.Rows.Count;
				ArrayList	colNames = NameColumnsInFileDataset(filename, firstLineContainsHeaders);
				InitializeGramResultDataset(colNames);
				
				string[]	filenames = new string[]{filename};
	
				if(this.cbGramType.SelectedItem.ToString() == this.gramCharType){
					if( int.Parse(this.txtLinesBetweenRecords.Text) < Convert.ToInt32(this.gramDataview[this.gramDataview.Count - 1][this.gramTblLineNumberHeader])){
						string msg = Form1.dm("DBImport.Controls.uc_fixedLength.InvalidNextRecOffsetErrorMsg", "\n");
						MessageBox.Show(msg, Form1.dm("DBImport.Controls.uc_fixedLength.InvalidNextRecOffsetErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.gramResultDataset = null;
						this.dgRes.DataSource = null;
						this.dgRes.Refresh();
						return;
					}
				
					// The wait dialog runs modally on its own thread. The 50 ms sleep lets it
					// start before the load ties up this thread.
					this.plswaitFrm = new PleaseWaitForm();
					this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
					this.waitWndThread.Start();
					Thread.Sleep(50);
						this.LoadDataValuesInDataset(filenames, firstLineContainsHeaders);
					// InvokeRequired is true once the dialog has been shown from the worker
					// thread; closing it then goes through Invoke on this control.
					if(this.plswaitFrm.InvokeRequired){
						myDelegate			m = new myDelegate(ClosePleaseWaitForm);
						this.Invoke(m);
					}
					// Brings the main window back to the front after the wait dialog.
					this.ParentForm.Activate();
				}
				else{
					this.plswaitFrm = new PleaseWaitForm();
					this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
					this.waitWndThread.Start();
					Thread.Sleep(50);
						this.LoadDataValuesInDataset(filenames, firstLineContainsHeaders);
					if(this.plswaitFrm.InvokeRequired){
						myDelegate			m = new myDelegate(ClosePleaseWaitForm);
						this.Invoke(m);
					}
					this.ParentForm.Activate();
				}
			}
		}

		/// <summary>
		/// Shows the first result table, or clears the grid when there are no results.
		/// </summary>
		private void BindGramResultDatasetToGrid(){
			if(gramResultDataset != null && gramResultDataset.Tables != null){
				dgRes.DataSource = gramResultDataset.Tables[0];
			}
			else{
				dgRes.DataSource = null;
			}
			dgRes.Refresh();
		}

		/// <summary>
		/// Removes the dataset's closing root tag from the end of tmpResultsFile, so more record
		/// elements can be appended and the tag written again at the end. It cuts exactly the tag's
		/// length off the end of the file text, so the tag must be the last thing in the file.
		/// </summary>
		private void StripDataSetEndTagFromFile(){
			string				dnEndTag = string.Format("</{0}>", this.gramResultDataset.DataSetName);
			StreamReader		stream = new StreamReader(tmpResultsFile);
			string				content = stream.ReadToEnd();
			stream.Close();
			StreamWriter		writeStream = new StreamWriter(tmpResultsFile);
			writeStream.Write(content.Substring(0, content.Length - dnEndTag.Length));
			writeStream.Close();
		}

		/// <summary>
		/// Writes one XML record element for each occurrence of the first keyword, from
		/// txtKeywordStartLine to txtKeywordEndLine (0 means the end of the file). Every keyword is
		/// searched for in each line, and a match takes Length characters starting Start - 1
		/// characters after the keyword's end. The first keyword opens a new record and closes the
		/// previous one; the other keywords add fields only once a record is open. Any failure ends
		/// this file's extraction without a message.
		/// </summary>
		private void ExtractFieldsUsingKeywordGram( string filename, Encoding enc, StreamWriter wrResults) {
			StreamReader			myStream = null;
			int						i = 0;
			string					line = null;
			int						beginLine = 0;
			string					fieldValue = null;
			int						keyStartPos = 0;
			int						keyEndPos;
			bool					hasWrittenAtLeastOneField = false;
			int						fieldStartPos = 0;
			int						fieldLength = 0;
			int						listIndex = 0;
			string					formattedColumnName = null;
			System.Text.StringBuilder	formattedLine = null;
			string					keyword = null;
			int						i_KeywordEndLine = 0;
			bool					has_i_KeywordEndLine = false;
			bool					IsEndLineNone = false;
			bool					isPastEndLine = false;

			try{
				// An end line of 0 or less turns the end check off.
				i_KeywordEndLine = Convert.ToInt32(this.txtKeywordEndLine.Text);

				if(i_KeywordEndLine > 0){
					has_i_KeywordEndLine = true;
				}

				formattedLine = new StringBuilder();

				DataTable tbl = this.gramResultDataset.Tables[0];
				myStream = new StreamReader(filename, enc);

				// One-based number of the line where extraction starts; the loop below stops with
				// that line held in line.
				beginLine = int.Parse(this.txtKeywordStartLine.Text); // the line on which extraction begins
				i = 0;
				while(myStream.Peek() > 0 && i < beginLine){
					line = myStream.ReadLine();
					i++;
				}
				#region Extract Values
				if(i == beginLine){ // found the line on which extraction begins, now find the data
					// Opens the first record. Record elements sit under the dataset root tag that
					// is restored later.
					formattedLine.AppendFormat("  <{0}>{1}", tbl.TableName, wrResults.NewLine);
					listIndex = 0;
					
					do{
						try{	//	The "catch-all" try is placed here so the do-while loop increases i and
							//	stream.ReadLine
							for(int j=0; j<this.gramDataview.Count; j++) {
								fieldValue = string.Empty;
								keyword=this.gramDataview[j][this.gramTblKeyNameHeader].ToString();
								// Plain text search in which only the first occurrence in the line
								// counts, so each keyword yields at most one field per line.
								keyStartPos=line.IndexOf(keyword);

								if(keyStartPos >= 0){ // KEYWORD EXISTS - BEGIN FIELD
									if( j > 0){ // first time it is not applicable
										if(hasWrittenAtLeastOneField){
											// search in current line
											fieldStartPos = Convert.ToInt32(this.gramDataview[j][this.gramTblStartIndexHeader]) - 1;
											fieldLength   = Convert.ToInt32(this.gramDataview[j][this.gramTblLengthHeader]);
											// With keyword "NAME:" found at index 3, Start 2 and
											// Length 5, the field runs from 3 + 5 + 1 = 9 up to
											// 14. The end is cut back to the line length when the
											// line is shorter.
											keyEndPos = keyStartPos + keyword.Length + fieldStartPos + fieldLength;
											if (keyEndPos > line.Length)	keyEndPos = line.Length;
											keyStartPos = keyStartPos + keyword.Length + fieldStartPos;
											fieldValue=line.Substring(keyStartPos, keyEndPos - keyStartPos);

										}
									}else{
										#region j == 0 && keyStartPos >= 0
										if(hasWrittenAtLeastOneField){

											if(listIndex > 0){ // always pass the first time
												// the key has been found - close the previous record and start the new one
												//close previous record
												if(this.cbUseFileNameAsField.Checked) {
													// The file-name value goes into the table's last
													// column. It is the text between the last directory
													// separator and the last dot, so a path ending in
													// jan.txt gives jan; without a dot after the
													// separator, the rest of the name is used.
													int idx = filename.LastIndexOf(Path.DirectorySeparatorChar);
													int endFileNameIdx = 0;
													if(idx > -1) {
														endFileNameIdx = filename.LastIndexOf('.');
														if(endFileNameIdx > idx) 
															fieldValue = filename.Substring(idx + 1, endFileNameIdx - idx - 1);
														else
															fieldValue = filename.Substring(idx + 1, filename.Length - idx - 1);
													}else{
														fieldValue = filename;
													}

													fieldValue = cS_Data.SanitizeTextForXML(fieldValue);
													formattedColumnName = ReplaceSpacesWithHexCodes(tbl.Columns[tbl.Columns.Count - 1].ColumnName);
													formattedLine.AppendFormat("    <{0}>{1}</{2}>{3}", formattedColumnName, fieldValue, formattedColumnName, wrResults.NewLine);

													// Records that the results carry a file-name column,
													// for saving the format and for renaming.
													if(!this.isGramFileNameInCols)
														this.isGramFileNameInCols = true;
												}
												else if(this.gramResultDataset.Tables[0].Rows.Count == 0)
													this.isGramFileNameInCols = false;

												// The finished record is written out and the builder
												// cleared before the next record starts.
												formattedLine.AppendFormat("  </{0}>{1}", tbl.TableName, wrResults.NewLine);
												wrResults.Write(formattedLine);
												formattedLine.Remove(0,formattedLine.Length); 
											}
											fieldStartPos = Convert.ToInt32(this.gramDataview[j][this.gramTblStartIndexHeader]) - 1;
											fieldLength = Convert.ToInt32(this.gramDataview[j][this.gramTblLengthHeader]);
											keyEndPos = keyStartPos + keyword.Length + fieldStartPos + fieldLength;
											if (keyEndPos > line.Length)	keyEndPos = line.Length;
											keyStartPos = keyStartPos + keyword.Length + fieldStartPos;
											fieldValue=line.Substring(keyStartPos, keyEndPos - keyStartPos);
											formattedLine.AppendFormat("  <{0}>{1}", tbl.TableName, wrResults.NewLine);
										}
										else{
											// The first match of the first keyword marks the start
											// of records; other keywords met before it are
											// ignored.
											hasWrittenAtLeastOneField = true;

											fieldStartPos = Convert.ToInt32(this.gramDataview[j][this.gramTblStartIndexHeader]) - 1;
											fieldLength = Convert.ToInt32(this.gramDataview[j][this.gramTblLengthHeader]);
											keyEndPos = keyStartPos + keyword.Length + fieldStartPos + fieldLength;
											if (keyEndPos > line.Length)	keyEndPos = line.Length;
											keyStartPos = keyStartPos + keyword.Length + fieldStartPos;
											fieldValue=line.Substring(keyStartPos, keyEndPos - keyStartPos);
										}
										#endregion
									}
								}

								// Empty values are not written, so a record only gets elements for
								// the keywords that matched. listIndex counts the fields written
								// so far.
								if (fieldValue.Length > 0){
									fieldValue = cS_Data.SanitizeTextForXML(fieldValue);
									formattedColumnName = ReplaceSpacesWithHexCodes(tbl.Columns[j].ColumnName);
									formattedLine.AppendFormat("    <{0}>{1}</{2}>{3}", formattedColumnName, fieldValue, formattedColumnName, wrResults.NewLine);
									listIndex++; // add a field that has been matched
								}
								// Lets the window repaint and respond between fields while long
								// files are read.
								Application.DoEvents();
							}//for
						}
						catch{}
						finally{
							// Reading in finally advances the line even when the field code threw,
							// so a bad line cannot be retried forever.
							if(myStream.Peek() > 0){
								line = myStream.ReadLine();
								i++;
							}
							else{
								// A Peek result at or below 0 ends the loop.
								IsEndLineNone = true;
							}

							isPastEndLine = has_i_KeywordEndLine && i > i_KeywordEndLine;
						}
					}while(!isPastEndLine && !IsEndLineNone);
					
					//close last record if found at least one field
					if(hasWrittenAtLeastOneField && listIndex > 0){
						// the key has been found - close the previous record and start the new one
						//close previous record
						if(this.cbUseFileNameAsField.Checked) {
							// Same file-name column as when a record is closed inside the loop.
							int idx = filename.LastIndexOf(Path.DirectorySeparatorChar);
							int endFileNameIdx = 0;
							if(idx > -1) {
								endFileNameIdx = filename.LastIndexOf('.');
								if(endFileNameIdx > idx) 
									fieldValue = filename.Substring(idx + 1, endFileNameIdx - idx - 1);
								else
									fieldValue = filename.Substring(idx + 1, filename.Length - idx - 1);
							}else{
								fieldValue = filename;
							}

							fieldValue = cS_Data.SanitizeTextForXML(fieldValue);
							formattedColumnName = ReplaceSpacesWithHexCodes(tbl.Columns[tbl.Columns.Count - 1].ColumnName);
							formattedLine.AppendFormat("    <{0}>{1}</{2}>{3}", formattedColumnName, fieldValue, formattedColumnName, wrResults.NewLine);

							if(!this.isGramFileNameInCols)
								this.isGramFileNameInCols = true;
						}
						else if(this.gramResultDataset.Tables[0].Rows.Count == 0)
							this.isGramFileNameInCols = false;

						// Closes the last open record.
						formattedLine.AppendFormat("  </{0}>{1}", tbl.TableName, wrResults.NewLine);
						wrResults.Write(formattedLine);
						formattedLine.Remove(0,formattedLine.Length); 
					}
				}
					#endregion
			}
			catch{}
		}
		
		/// <summary>
		/// Appends the records of each named file to tmpResultsFile, then reads the whole file back
		/// into gramResultDataset. The file is first written with the schema of the empty result
		/// table. Its closing root tag is stripped, records are appended, and the tag is written
		/// again, so repeated loads build up in one file until the flag is cleared. Keyword files
		/// go to ExtractFieldsUsingKeywordGram; character files are read whole and cut into records
		/// of txtLinesBetweenRecords lines. An error in one file skips the rest of that file.
		/// </summary>
		private void LoadDataValuesInDataset(string[] filenames, bool firstLineContainsHeaders) {
			int					start = 0;
			int					begLine = 0;
			int					linesPerRecord = 0;
			int					endLine = 0;
			int					h = 0;
			int					fieldStartPos = 0;
			int					fieldLength = 0;
			StreamReader		myStream = null;
			StreamWriter		wrResults = null;
			string				line = "";
			int					i = 0;
			int					LineCounter = -1;
			string				strFieldValue;
			string				formattedColumnName = null;
			bool				hasWrittenAtLeastOneField = false;
			int					listIndex = 0;
			string				strFile = null;
			int					idx = -1;
			int					endFileNameIdx = 0;
			int					firstPos = -1, lastPos = -2;

			try {
				#region markup

				// Only the first call after the flag is cleared writes a fresh schema file; later
				// calls append after the records already there.
				if(!this.isResultsFileInitialised){
					this.tmpResultsFile = Form1.tmpPath + "MultipleFilesResults.tmp";
					gramResultDataset.WriteXml(this.tmpResultsFile, XmlWriteMode.WriteSchema);
					this.isResultsFileInitialised = true;
				}

				// Requires the file to end with the closing tag, as written by WriteXml or by the
				// finally block below.
				StripDataSetEndTagFromFile();
				wrResults = new StreamWriter(tmpResultsFile, true);
				// AutoFlush keeps the stream's length current for the check in finally.
				wrResults.AutoFlush = true;

				DataTable		tbl = gramResultDataset.Tables[0];

				if(this.cbGramType.SelectedItem.ToString() == this.gramCharType){
					this.inCharGramMode = true;
					// begLine is a zero-based line index. Without headers, offset 1 gives 0, the
					// first line; with headers, the line at the offset is the header and data
					// starts one line later.
					if(firstLineContainsHeaders)
						begLine = Convert.ToInt32(this.txtInitialRecordOffset.Text);
					else
						begLine = Convert.ToInt32(this.txtInitialRecordOffset.Text) - 1;
				}
				else{
					this.inCharGramMode = false;
				}

				// Read in both modes, but only the character loop advances by it.
				linesPerRecord = Convert.ToInt32(this.txtLinesBetweenRecords.Text);
				System.Text.StringBuilder		file = new System.Text.StringBuilder();
				System.Text.StringBuilder		formattedLine = new System.Text.StringBuilder();
				#endregion
				foreach(string filename in filenames) {
					#region FileLoop
					try{
						Encoding			enc = null;
						enc = (Encoding)((DBImport.Classes.ComboBoxItem)this.cmbEncoding.SelectedItem).Tag;
						if(this.cbGramType.SelectedItem.ToString() == this.gramKeywordType){
							ExtractFieldsUsingKeywordGram(filename, enc, wrResults);
						}
						else{
							#region this.cbGramType.SelectedItem.ToString() == this.gramCharType
							myStream = new StreamReader(filename, enc);
							i = 0;

							#region file processing
							// The whole file is held in memory.
							file.Append(myStream.ReadToEnd());
							// Carriage returns and form feeds are dropped, so lines end in \n
							// alone. With the box checked, every other control or symbol character
							// except \n becomes a space, which keeps positions unchanged.
							if(this.cbRemoveControlChars.Checked){
								file.Replace("\r", "");
								file.Replace("\f", "");
								for (int j=0; j<file.Length; j++){
									if (Char.IsControl(file[j]) || Char.IsSymbol(file[j])){
										if (file[j] != '\n')
											file[j] = ' ';
									}
								}
							}
							else{
								file.Replace("\r", "");
								file.Replace("\f", "");
							}
							strFile = file.ToString();
							file.Remove(0, file.Length);

							#region Calculate the lines in the file
							// Counts newlines, so i ends as their number plus one; "a\nb\n" gives
							// 3, the last line being empty.
							firstPos = -1;
							i = 1;
							do{
								firstPos = strFile.IndexOf("\n", firstPos + 1);
								if(firstPos > -1){
									i++;
								}
							}while(firstPos > -1);
							#endregion
							#endregion

							// start is the zero-based index of the current record's first line.
							// lastPos is the index of the last \n passed, or -1 before the first
							// line.
							start = begLine;
							firstPos = -1;
							lastPos = -1;

							#region Extract Values
							// One pass per record until the line counter reaches the end of the
							// file. LineCounter is the zero-based index of the last line read.
							while(LineCounter < i) {	//	i contains the number of lines in file
								try {									
									#region loop line
									strFieldValue = "";
									listIndex = 0;	//	Number of fields extracted is stored in listIndex

									// The record is built in formattedLine and written only if a
									// field turned out non-empty.
									formattedLine.AppendFormat("  <{0}>{1}", tbl.TableName, wrResults.NewLine);
									for(h=0; h<this.gramDataview.Count; h++) {
										// Zero-based line of this field: with start 4 and line
										// number 2, the field is on index 5.
										endLine	= start + Convert.ToInt32(this.gramDataview[h][this.gramTblLineNumberHeader]) - 1;

										// Moves forward one line at a time, setting lastPos to
										// each line's \n, and cuts line out only when the target
										// is reached. Fields sharing a line skip this loop and
										// reuse line, which is why the view must be sorted by line
										// number.
										while(LineCounter < endLine && LineCounter < i) {
											LineCounter++;
											if(LineCounter == endLine){
												//	record found, which one of the (perhaps more than one) lines is needed now?
												firstPos = strFile.IndexOf("\n", lastPos + 1);
												if(firstPos < 0){	//	the last line has no trailing line feed
													// Without a trailing \n the line runs to the end of
													// the text; firstPos is set to that length here.
													firstPos = strFile.Length - (lastPos + 1); 
													line = strFile.Substring(lastPos + 1, firstPos);
												}
												else{
													line = strFile.Substring(lastPos + 1, firstPos - (lastPos + 1));
												}
											}
											lastPos = strFile.IndexOf("\n", lastPos + 1);
										}

										if(LineCounter < i){
											// Start is one-based and end is inclusive: start 3 and
											// end 7 give Substring(2, 5). A line too short for the
											// range gives what is left from start, or an empty
											// value if start is past its end.
											fieldStartPos = Convert.ToInt32(this.gramDataview[h][this.gramTblStartIndexHeader]) - 1;
											fieldLength = Convert.ToInt32(this.gramDataview[h][this.gramTblEndIndexHeader]);
											try {
												strFieldValue = line.Substring(fieldStartPos, fieldLength - fieldStartPos);
											}
											catch {
												if(fieldStartPos > line.Length){
													strFieldValue = "";
												}
												else{
													strFieldValue = line.Substring(fieldStartPos, line.Length - fieldStartPos);
												}
											}
										}
										else{
											strFieldValue = "";		// make an empty record - it is not an error here as a record doesn't have necessarily that many lines
										}

										// Every field gets an element, empty or not; only
										// non-empty fields count towards writing the record.
										strFieldValue = cS_Data.SanitizeTextForXML(strFieldValue);
										formattedColumnName = ReplaceSpacesWithHexCodes(tbl.Columns[h].ColumnName);
										formattedLine.AppendFormat("    <{0}>{1}</{2}>{3}", formattedColumnName, strFieldValue, formattedColumnName, wrResults.NewLine);
										if(strFieldValue.Length > 0){
											listIndex++;
										}

										//	without this, windows is busy the moment the list of file names 
										//	is being processed and closes the whole application, too!
										Application.DoEvents();	
									} // for

									// A record whose fields are all empty is not written, which
									// also drops blank records past the end of the data.
									if(listIndex > 0){
										//close previous record
										if(this.cbUseFileNameAsField.Checked) {
											// After the loop h equals the number of field rows, so
											// tbl.Columns[h] is the file-name column added after
											// them.
											idx = filename.LastIndexOf(Path.DirectorySeparatorChar);
											if(idx > -1) {
												endFileNameIdx = filename.LastIndexOf('.');
												if(endFileNameIdx > idx) 
													strFieldValue = filename.Substring(idx + 1, endFileNameIdx - idx - 1);
												else
													strFieldValue = filename.Substring(idx + 1, filename.Length - idx - 1);
											}else{
												strFieldValue = filename;
											}

											strFieldValue = cS_Data.SanitizeTextForXML(strFieldValue);
											formattedColumnName = ReplaceSpacesWithHexCodes(tbl.Columns[h].ColumnName);
											formattedLine.AppendFormat("    <{0}>{1}</{2}>{3}", formattedColumnName, strFieldValue, formattedColumnName, wrResults.NewLine);

											if(!this.isGramFileNameInCols)
												this.isGramFileNameInCols = true;
										}
										else if(this.gramResultDataset.Tables[0].Rows.Count == 0)
											this.isGramFileNameInCols = false;

										formattedLine.AppendFormat("  </{0}>{1}", tbl.TableName, wrResults.NewLine);
										wrResults.Write(formattedLine);
									}
									#endregion
								}
								catch {
								}
								finally {
									//	increase counter now so that all possible paths increase counter, except conditional ones
									endLine	= start + linesPerRecord;
									start = endLine;
									formattedLine.Remove(0,formattedLine.Length); 
								}
							} // while row
							#endregion

							#endregion
						}
						// Marks that a file was processed, so the closing tag is written in
						// finally.
						hasWrittenAtLeastOneField = true;
					}
					catch{}
					finally {
						//	this is only needed to close the process - clean-up
						if(myStream != null) {
							myStream.Close();
							myStream = null;
						}
						// Each file's line count starts again from -1.
						LineCounter = -1;
						if(formattedLine.Length > 0)
							formattedLine.Remove(0, formattedLine.Length);
						if(file.Length > 0)
							file.Remove(0, file.Length);
					}
					#endregion
				}	//	foreach(string filename in filenames)
				return;
			}
			catch{
				return;
			}
			finally {
				if(myStream != null) {
					myStream.Close();
					myStream = null;
				}
				if (wrResults != null) {
					// The length of an append stream counts the whole file, schema and earlier
					// records included, so after a successful start this is true and the closing
					// tag is restored.
					hasWrittenAtLeastOneField |= wrResults.BaseStream.Length > 0;
					if(hasWrittenAtLeastOneField) {
						wrResults.Write(string.Format("</{0}>", this.gramResultDataset.DataSetName));
					}
					wrResults.Close();
					wrResults = null;
					if (hasWrittenAtLeastOneField) {
						// The table is rebuilt from the file, so gramResultDataset holds every
						// record appended since the file was created.
						this.gramResultDataset = new DataSet();
						this.gramResultDataset.ReadXml(tmpResultsFile, XmlReadMode.ReadSchema);
					}
				}
			}
		}

		/// <summary>
		/// Number of result columns: one per field row, plus one for the file name when that box is
		/// checked.
		/// </summary>
		private int ReturnFieldCount(){

			if(this.cbUseFileNameAsField.Checked)
				return this.gramDataset.Tables[0].Rows.Count+1;
			else
				return this.gramDataset.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Counts 1 plus each row whose flag column, named by Form1.dm("EndOfLine"), is true,
		/// leaving out the last row. Three rows with the first two flagged give 3.
		/// </summary>
		private int ReturnLinesPerRecord(){
			int					retVal = 1;
			int					i = 0;

			foreach(System.Data.DataRow dr in this.gramDataset.Tables[0].Rows){
				i++;
				if(dr[Form1.dm("EndOfLine")] != System.DBNull.Value && Convert.ToBoolean(dr[Form1.dm("EndOfLine")]) && this.gramDataset.Tables[0].Rows.Count > i)
					retVal++;
			}
			return retVal;
		}


		/// <summary>
		/// Shows the file in the read-only box. A positive maxRows shows at most that many lines,
		/// each followed by \r\n. A maxRows of 0 shows the whole file unless it is over 1 MiB, in
		/// which case only a warning appears. The wait dialog runs while the text is added and is
		/// closed in finally.
		/// </summary>
		private void DisplayFile(string filename, int maxRows){
			StreamReader		myStream = null;
			int					i=0;
			StringBuilder		strBldrToDisplay = null;

			try {
				// Clears text left from a previous file.
				if(this.rtxtFileContents.Lines.Length != 0)
					this.rtxtFileContents.Lines = null;

				if(maxRows > 0){
					this.plswaitFrm = new PleaseWaitForm();
					this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
					this.waitWndThread.Start();
					Thread.Sleep(50);
						this.rtxtFileContents.Text = "";
						myStream = new StreamReader(filename, (Encoding)((DBImport.Classes.ComboBoxItem)this.cmbEncoding.SelectedItem).Tag);
						strBldrToDisplay = new StringBuilder();

						// In this mode an empty line adds nothing to the box, so it is not shown.
						while(i<maxRows && myStream.Peek() >= 0) {
							strBldrToDisplay.Append(myStream.ReadLine());
							if(strBldrToDisplay.Length>0){
								// Cleans one line at a time, the same way LoadDataValuesInDataset
								// cleans the whole file.
								if(this.cbRemoveControlChars.Checked){
									strBldrToDisplay.Replace("\r", "");
									strBldrToDisplay.Replace("\f", "");
									for (int j=0; j<strBldrToDisplay.Length; j++){
										if (Char.IsControl(strBldrToDisplay[j]) || Char.IsSymbol(strBldrToDisplay[j])){
											if (strBldrToDisplay[j] != '\n')
												strBldrToDisplay[j] = ' ';
										}
									}
								}
								else{
									strBldrToDisplay.Replace("\r", "");
									strBldrToDisplay.Replace("\f", "");
								}
								this.rtxtFileContents.AppendText(strBldrToDisplay.ToString());
								// ReadLine strips line endings, so this appends \r\n after each
								// line shown.
								if(strBldrToDisplay[strBldrToDisplay.Length - 1] != '\r' && strBldrToDisplay[strBldrToDisplay.Length - 1] != '\n')
									this.rtxtFileContents.AppendText("\r\n");
							}
							strBldrToDisplay.Remove(0,strBldrToDisplay.Length); 
							i++;
						}
				}	//	if(maxRows > 0)
				else if(maxRows == 0){
					myStream = new StreamReader(filename, (Encoding)((DBImport.Classes.ComboBoxItem)this.cmbEncoding.SelectedItem).Tag);
					// The limit is 1024 * 1024 bytes of the underlying stream, measured before any
					// decoding.
					if(myStream.BaseStream.Length>1024*1024){
						string				msg = Form1.dm("DBImport.Controls.uc_fixedLength.LargeFileDetectedWarningMsg", "\n");
						MessageBox.Show(msg, Form1.dm("DBImport.Controls.uc_fixedLength.LargeFileDetectedWarningTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else{
						this.plswaitFrm = new PleaseWaitForm();
						this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
						this.waitWndThread.Start();
						Thread.Sleep(50);
							this.rtxtFileContents.Text = "";
							if(myStream.Peek() >= 0) {
								strBldrToDisplay = new StringBuilder();
								strBldrToDisplay.Append(myStream.ReadToEnd());
								
								if(this.cbRemoveControlChars.Checked){
									// Unlike line mode, \r and \f become spaces here, so a CRLF
									// line is shown with a trailing space and line breaks stay
									// wherever \n is.
									strBldrToDisplay.Replace("\r", " ");
									strBldrToDisplay.Replace("\f", " ");
									for (int j=0; j<strBldrToDisplay.Length; j++){
										if (Char.IsControl(strBldrToDisplay[j]) || Char.IsSymbol(strBldrToDisplay[j])){
											if (strBldrToDisplay[j] != '\n')
												strBldrToDisplay[j] = ' ';
										}
									}
								}
								else{
									strBldrToDisplay.Replace("\r", " ");
									strBldrToDisplay.Replace("\f", " ");
								}
								this.rtxtFileContents.AppendText(strBldrToDisplay.ToString());
							}
					}
				}
			}
			catch{}
			finally {
				if (myStream != null)
					myStream.Close();
				// plswaitFrm may be left over from an earlier call; the close only runs when
				// InvokeRequired reports another thread.
				if(this.plswaitFrm != null && this.plswaitFrm.InvokeRequired){
					myDelegate			m = new myDelegate(ClosePleaseWaitForm);
					this.Invoke(m);
				}
				this.ParentForm.Activate();
			}
			return;
		}

		#region events
		/// <summary>
		/// Refills the encoding list before opening the dialog; openFileDialog1_FileOk puts the
		/// chosen name in txtbSelectedFile.
		/// </summary>
		private void btnSelectFile_Click(object sender, System.EventArgs e)
		{
			this.FillTheEncodingCombo();
			this.openFileDialog1.Title		= Form1.dm("selectASCIIFileHelp");
			this.openFileDialog1.Filter		= "All Files|*.*";
			this.openFileDialog1.ShowDialog(this);
		}

		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.txtbSelectedFile.Text		= openFileDialog1.FileName;
		}

		/// <summary>
		/// Hands gramResultDataset to the base control through WorkingDataset and UpdateDataset,
		/// with the table name the user typed. It then deletes the temporary results file so the
		/// next load starts fresh.
		/// </summary>
		private void btAddToProject_Click(object sender, System.EventArgs e)
		{
			WorkingDataset = gramResultDataset;
			if(this.gramResultDataset != null && this.gramResultDataset.Tables != null){
				UpdateDataset(this.txtbTableName.Text, txtbSelectedFile.Text, "ImportFromFixedLength");
				if(File.Exists(tmpResultsFile))
					File.Delete(tmpResultsFile);
				this.isResultsFileInitialised = false;
			}
			else{
				string				msg = Form1.dm("DBImport.Controls.uc_fixedLength.NoProjectTableExistsErrorMsg");
				MessageBox.Show(msg, Form1.dm("DBImport.Controls.uc_fixedLength.NoProjectTableExistsErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Reads openFileDialog1.FileName, the name picked in the dialog, and binds the results.
		/// Multiple Files is enabled only when results exist.
		/// </summary>
		private void RepopulateFileDataSet(){
			ReloadData(openFileDialog1.FileName, this.cbFirstLine.Checked);
			this.BindGramResultDatasetToGrid();
			if(this.gramResultDataset != null && this.gramResultDataset.Tables != null){
				this.btnMultipleFiles.Enabled = true;
			}
		}

		/// <summary>
		/// Setting SelectedTab to the tab already shown raises no SelectedIndexChanged, so the
		/// handler is called directly to reload.
		/// </summary>
		private void btnReloadDataset_Click(object sender, System.EventArgs e) {
			if(this.dataGridsTabCtrl.SelectedTab == this.tabSelectedFields){
				this.dataGridsTabCtrl_SelectedIndexChanged(this, null);
			}else{
				this.dataGridsTabCtrl.SelectedTab = this.tabSelectedFields;
			}
		}

		/// <summary>
		/// Stores the current offsets in their one-row tables and names the field table after the
		/// mode, since loadXML recognises the mode from table names. The file itself is written in
		/// saveXMLFileDlg_FileOk.
		/// </summary>
		private void btnSaveFixedLengthFormat_Click(object sender, System.EventArgs e) {
			if(this.inCharGramMode){
				this.gramDataset.Tables[csGramInitialRecordOffsetTable].Clear();
				DataRow			dr=this.gramDataset.Tables[csGramInitialRecordOffsetTable].NewRow();
				dr[0] = Convert.ToInt32(this.txtInitialRecordOffset.Text);
				this.gramDataset.Tables[csGramInitialRecordOffsetTable].Rows.Add(dr);

				this.gramDataset.Tables[csGramLinesBetweenRecordsTable].Clear();
				dr=this.gramDataset.Tables[csGramLinesBetweenRecordsTable].NewRow();
				dr[0] = Convert.ToInt32(this.txtLinesBetweenRecords.Text);
				this.gramDataset.Tables[csGramLinesBetweenRecordsTable].Rows.Add(dr);

				this.gramDataset.Tables[0].TableName = csCharGramTableName;
			}else{
				// In keyword mode the start line goes into InitialRecordOffsetTable and the end
				// line into FinalRecordOffsetTable.
				this.gramDataset.Tables[csGramInitialRecordOffsetTable].Clear();
				DataRow			dr=this.gramDataset.Tables[csGramInitialRecordOffsetTable].NewRow();
				dr[0] = Convert.ToInt32(this.txtKeywordStartLine.Text);
				this.gramDataset.Tables[csGramInitialRecordOffsetTable].Rows.Add(dr);

				this.gramDataset.Tables[csGramFinalRecordOffsetTable].Clear();
				dr=this.gramDataset.Tables[csGramFinalRecordOffsetTable].NewRow();
				dr[0] = Convert.ToInt32(this.txtKeywordEndLine.Text);
				this.gramDataset.Tables[csGramFinalRecordOffsetTable].Rows.Add(dr);

				this.gramDataset.Tables[0].TableName = csKeyGramTableName;
			}
			gramDataset.AcceptChanges();

			SaveFileDialog		saveXMLFileDlg = new SaveFileDialog();
			
			saveXMLFileDlg.Title = Form1.dm("DBImport.Controls.uc_fixedLength.SaveFixedLengthFormatDlg.TitleText");
			saveXMLFileDlg.ValidateNames = true;
			saveXMLFileDlg.AddExtension = true;
			// A name typed without an extension gets .flt.
			saveXMLFileDlg.DefaultExt = "flt";
			saveXMLFileDlg.Filter = Form1.dm("DBImport.Controls.uc_fixedLength.Filter");
			saveXMLFileDlg.OverwritePrompt = true;
			
			// Each click creates a new dialog, so the handler is attached once per dialog.
			saveXMLFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(saveXMLFileDlg_FileOk);
			
			saveXMLFileDlg.ShowDialog();
		}

		/// <summary>
		/// Writes a copy of gramDataset with its schema, so the marker row added here never appears
		/// in the grid.
		/// </summary>
		private void saveXMLFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			//	work with a copy of the gramDataset, not with the actual one

			System.Data.DataSet			saveDS = gramDataset.Copy();
			DataTable					dtbl = saveDS.Tables[0];

			try {
				if (dtbl.Columns.Contains(this.gramTblColNameHeader)) {
					//	map the column that contains field labels to an element for XML serialization
					dtbl.Columns[this.gramTblColNameHeader].ColumnMapping = System.Data.MappingType.Element;

					//	if there is a column for the filename then add a -1 to the list in order to represent the file name.
					if(this.isGramFileNameInCols){
						dtbl.ColumnChanging -= new DataColumnChangeEventHandler(gramDataset_ColumnChanging);
						// Positions of -1 never come from a real field, so loadXML can tell this
						// row apart and turn it back into the file-name setting.
						DataRow dr = dtbl.NewRow();

						//	Add the Field name line in a distinct manner signified by using negative numbers; 
						//	loadXML parses it back
						if(this.inCharGramMode){
							dr[this.gramTblLineNumberHeader]	= -1;
							dr[this.gramTblStartIndexHeader]	= -1;
							dr[this.gramTblEndIndexHeader]		= -1;
						}else{
							dr[this.gramTblKeyNameHeader]		= string.Empty;
							dr[this.gramTblStartIndexHeader]	= -1;
							dr[this.gramTblLengthHeader]		= -1;
						}
						
						dr[this.gramTblColNameHeader] = this.gramFileColHeader;
						dtbl.Rows.Add(dr);

						dtbl.ColumnChanging += new DataColumnChangeEventHandler(gramDataset_ColumnChanging);
						dtbl.AcceptChanges();
					}
				}
				//	write out the file
				saveDS.WriteXml(((SaveFileDialog)sender).FileName, XmlWriteMode.WriteSchema);
			}
			catch (System.Exception exc) {
				MessageBox.Show(
					string.Format("{0}\n({1})",Form1.dm("DBImport.Controls.uc_fixedLength.SaveFixedLengthFormatDlg.SaveErrorMsg", ((SaveFileDialog)sender).FileName), exc.Message),
					Form1.dm("DBImport.Controls.uc_fixedLength.SaveFixedLengthFormatDlg.SaveErrorTitle"),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens a format file; the loading itself happens in loadXML.
		/// </summary>
		private void btnLoadFixedLengthFormat_Click(object sender, System.EventArgs e) {
			OpenFileDialog		openXMLFileDlg = new OpenFileDialog();

			openXMLFileDlg.Multiselect = false;
			openXMLFileDlg.Title = Form1.dm("DBImport.Controls.uc_fixedLength.OpenFixedLengthFormatDlg.TitleText");
			openXMLFileDlg.Filter = Form1.dm("DBImport.Controls.uc_fixedLength.Filter");
			openXMLFileDlg.FilterIndex = 1;

			openXMLFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(openXMLFileDlg_FileOk);
						
			openXMLFileDlg.ShowDialog();
		}

		private void openXMLFileDlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			loadXML(((OpenFileDialog)sender).FileName);
		}

		/// <summary>
		/// Opening the results tab hides the current-line box and re-extracts from scratch. The
		/// temporary file is deleted and the flag cleared, so LoadDataValuesInDataset writes a new
		/// schema for the current columns. With no field rows, the results are cleared instead.
		/// </summary>
		private void dataGridsTabCtrl_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(this.dataGridsTabCtrl.SelectedTab == this.tabSelectedFields){
				this.pnGramTypeLineNo.Visible = false;
				if(this.gramDataset.Tables[0].Rows.Count > 0){
					if(File.Exists(tmpResultsFile))
						File.Delete(tmpResultsFile);
					this.isResultsFileInitialised = false;
					RepopulateFileDataSet();
					RefreshColNames();
				}
				else{
					this.dgRes.DataSource = null;
					this.dgRes.Refresh();
					this.btnMultipleFiles.Enabled = false;
				}
			}
			else{
				// Leaving the results tab clears the line display and disables Multiple Files,
				// which needs fresh results.
				this.pnGramTypeLineNo.Visible = true;
				this.txtLine.Text = string.Empty;
				this.btnMultipleFiles.Enabled = false;
			}
		}

		private void mnuAcceptSelection_Click(object sender, System.EventArgs e)
		{
			int currentPosition = -1;
			int offsetAdjust = -1;
			int currentLine = 0;
			int startPosition = -1;
			int endPosition = -1;
			int i = 0;
			try{
				if(this.rtxtFileContents.SelectedText.Length > 0){
					int				sLength = this.rtxtFileContents.SelectedText.IndexOf('\n');
					i = sLength;
					// A newline as the last selected character is allowed; a newline anywhere
					// earlier means the selection spans lines.
					if(sLength > -1 && i+1 < this.rtxtFileContents.SelectedText.Length){
						MessageBox.Show(Form1.dm("DBImport.Controls.uc_fixedLength.MultilineSelectionWarningMsg"), Form1.dm("DBImport.Controls.uc_fixedLength.MultilineSelectionWarningTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else{
						offsetAdjust = int.Parse(this.txtInitialRecordOffset.Text) - 1;
						if(offsetAdjust == 0){
							// GetLineFromCharIndex is zero-based, and so is currentLine.
							currentLine = this.rtxtFileContents.GetLineFromCharIndex(this.rtxtFileContents.SelectionStart);
						}
						else{
							currentLine = this.rtxtFileContents.GetLineFromCharIndex(this.rtxtFileContents.SelectionStart) - offsetAdjust;
						}

						i = 0;
						// Sums the length plus one newline of every line before the selected one,
						// starting from -1. For a first line of 10 characters, currentPosition
						// becomes 10, and a selection at index 13 gets start 3.
						while(i < offsetAdjust + currentLine){
							currentPosition += this.rtxtFileContents.Lines[i].Length+1;
							i++;
						}

						// A selection above the initial offset line gives a negative line and is
						// refused with a message.
						if(currentLine < 0)
							throw new System.ApplicationException(Form1.dm("DBImport.Controls.uc_fixedLength.FieldSelectionBelowStartOffsetError"));

						startPosition = this.rtxtFileContents.SelectionStart - currentPosition;
						// A trailing newline in the selection is not counted in the end, so a
						// 4-character selection from column 3 gives end 6.
						if(this.rtxtFileContents.SelectedText.IndexOf('\n') > -1)
							endPosition = startPosition + this.rtxtFileContents.SelectionLength - 2;
						else
							endPosition = startPosition + this.rtxtFileContents.SelectionLength - 1;

						DataRow dr				= gramDataset.Tables[0].NewRow();
						// With offset 3 and the selection on the file's fifth line, currentLine is
						// 2 and the stored line is 3.
						dr[this.gramTblLineNumberHeader]	= currentLine + 1;
						dr[this.gramTblStartIndexHeader]	= startPosition; 
						dr[this.gramTblEndIndexHeader]		= endPosition;
						dr[this.gramTblColNameHeader]		= Form1.dm("DefaultFieldName") + " " + (++this.fieldNameIndex); 
						gramDataset.Tables[0].Rows.Add(dr); 
						gramDataset.Tables[0].AcceptChanges(); 				
						//	bound while empty, the grid (under Mono) starts a new row of its own with the first field
						//	added and then misses that field: bind the fields again
						BindGramDatasetToGrid();
					}
				}
			}
			catch(System.Exception exc){
				MessageBox.Show(exc.Message, Form1.dm("DBImport.Controls.uc_fixedLength.MultilineSelectionWarningTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Loads many files with the current layout into one result table, then locks the layout.
		/// The file panel, the reload and open buttons and the offsets panel are disabled, and the
		/// file contents and field table tabs are removed.
		/// </summary>
		private void btnMultipleFiles_Click(object sender, System.EventArgs e) {
			try {
				OpenFileDialog		ofd = new OpenFileDialog();
				ofd.Title = Form1.dm("DBImport.Controls.uc_fixedLength.MultipleFilesDialogTitle");
				ofd.Multiselect = true;

				// These checks are off, so the dialog passes names on as picked without validating
				// them.
				ofd.CheckFileExists = false;
				ofd.CheckPathExists = false;
				ofd.ValidateNames = false;
				ofd.Filter = "All files (*.*) | *.*";

				if (ofd.ShowDialog() == DialogResult.OK) {
					// The grid shows a copy while the load replaces gramResultDataset.
					dgRes.DataSource = gramResultDataset.Tables[0].Copy();
					// The main window is disabled during the load, so nothing else can be started.
					this.ParentForm.Enabled = false;
					LoadMultipleFiles(ofd.FileNames);
					MessageBox.Show(Form1.dm("DBImport.Controls.uc_fixedLength.MultipleFilesOperationCompleteMsg"), Form1.dm("DBImport.Controls.uc_fixedLength.MultipleFilesOperationCompleteTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.ParentForm.Enabled = true;
					this.dgRes.DataSource = this.gramResultDataset.Tables[0];
					this.dgRes.Refresh();
					this.pnSelectFile.Enabled = false;
					//	removing the tabs must not read the single file again over the results of all the files
					this.dataGridsTabCtrl.SelectedIndexChanged -= new System.EventHandler(this.dataGridsTabCtrl_SelectedIndexChanged);
					this.gramTabCtrl.SelectedIndexChanged -= new System.EventHandler(this.gramTabCtrl_SelectedIndexChanged);
					this.dataGridsTabCtrl.TabPages.Remove(this.tabFileContents);
					this.gramTabCtrl.TabPages.Remove(this.tabGramTable);
					this.dataGridsTabCtrl.SelectedIndexChanged += new System.EventHandler(this.dataGridsTabCtrl_SelectedIndexChanged);
					this.gramTabCtrl.SelectedIndexChanged += new System.EventHandler(this.gramTabCtrl_SelectedIndexChanged);
					btnReloadDataset.Enabled = false;
					btnOpenFixedLengthFormat.Enabled = false;
					pnOffsets.Enabled = false;
				}
			}
			catch (System.Exception exc) {
				MessageBox.Show(string.Format("{0}\n({1})", Form1.dm("DBImport.Controls.uc_fixedLength.TooManyFilesErrorMsg"), exc.Message), Form1.dm("DBImport.Controls.uc_fixedLength.TooManyFilesErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Replaces the spaces in field name with the hex equivalents as discussed in XML documents printed by the System.Data.DataSet during serialization
		/// </summary>
		/// <param name="strInput">The input string being parsed</param>
		/// <returns>the output string</returns>
		private string ReplaceSpacesWithHexCodes(string strInput) {
			// Only spaces are encoded: "Field 1" becomes "Field_x0020_1", the same name WriteXml
			// gives such a column.
			System.Text.StringBuilder		sb = new System.Text.StringBuilder(strInput); 
			sb.Replace(" ", "_x0020_");
			return sb.ToString();
		}

		/// <summary>
		/// Runs LoadDataValuesInDataset for all files while the wait dialog shows, then makes the
		/// results the base control's WorkingDataset.
		/// </summary>
		private void LoadMultipleFiles(string[] filenames) {
			try {
				this.plswaitFrm = new PleaseWaitForm();
				this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
				this.waitWndThread.Start();
				Thread.Sleep(50);
					gramDataset.AcceptChanges(); //so the user can't select more columns by simply loading a list of files
					LoadDataValuesInDataset(filenames, this.cbFirstLine.Checked);
				WorkingDataset = gramResultDataset;
				return;
			}
			catch (System.Exception exc) {
				MessageBox.Show(string.Format("{0}\n({1})", Form1.dm("DBImport.Controls.uc_fixedLength.TooManyFilesErrorMsg"), exc.Message), Form1.dm("DBImport.Controls.uc_fixedLength.TooManyFilesErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally{
				if(this.plswaitFrm.InvokeRequired){
					myDelegate			m = new myDelegate(ClosePleaseWaitForm);
					this.Invoke(m);
				}
				this.ParentForm.Activate();
			}
		}

		/// <summary>
		/// Loads a saved format into gramDataset and sets the mode, offset boxes and grid to match.
		/// A marker row with start -1 is turned back into the file-name setting and removed, and a
		/// file without a name column gets one filled with default names. If anything fails, the
		/// previous dataset is restored.
		/// </summary>
		private void loadXML(string filename) {
			int toDel = -1;
			System.Data.DataSet		ds = new System.Data.DataSet();

			try {
				ds = gramDataset.Copy();	//	just to restore if an exception is thrown
				gramDataset = new System.Data.DataSet();
				gramDataset.ReadXml(filename, XmlReadMode.ReadSchema);

				//	must add the fourth column which holds user friendly field names aka new columns in sql tables, .tsv output file etc.
				fieldNameIndex = 0;
				// Reset first, so that only a marker row turns the file-name column back on.
				this.cbUseFileNameAsField.Checked = false;
				if (gramDataset.Tables[0].Columns.Contains(this.gramTblColNameHeader)) {
					for(int i=0; i<gramDataset.Tables[0].Rows.Count; i++){
						//	File names are saved as -1 in the start index when saving the format, 
						//	so reverse it here
						if(gramDataset.Tables[0].Rows[i][this.gramTblStartIndexHeader].ToString().Trim() == "-1"){
							this.cbUseFileNameAsField.Checked = true;
							this.gramFileColHeader = gramDataset.Tables[0].Rows[i][this.gramTblColNameHeader].ToString().Trim();
							// If several rows carry -1, only the last one is removed.
							toDel = i;
						}
					}
					if(toDel >= 0){
						this.gramDataset.Tables[0].Rows.RemoveAt(toDel);
						gramDataset.AcceptChanges();	//	No need to have this deleted line in the new saves
					}
				}
				else {
					gramDataset.Tables[0].Columns.Add(this.gramTblColNameHeader, typeof(System.String));
					for(int i=0; i<gramDataset.Tables[0].Rows.Count; i++){
						gramDataset.Tables[0].Rows[i][this.gramTblColNameHeader] = Form1.dm("DefaultFieldName") + " " + (++this.fieldNameIndex);
					}
				}

				#region investigate file and set the grid
				if(this.gramDataset!=null && this.gramDataset.Tables != null){
					if(this.gramDataset.Tables.Contains(csGramFinalRecordOffsetTable)){
						// Detached while the index is set, because the handler would rebuild an
						// empty gramDataset and discard the format just read.
						this.cbGramType.SelectedIndexChanged -= new EventHandler(this.cbGramType_SelectedIndexChanged);
						this.cbGramType.SelectedIndex = this.cbGramType.Items.IndexOf(this.gramKeywordType);
						this.inCharGramMode = false;
						this.pnKeywordStartEnd.BringToFront();
						this.rtxtFileContents.ContextMenu = this.KeyGramContextMenu;
						this.txtLine.Text = string.Empty;
						this.cbGramType.SelectedIndexChanged += new EventHandler(this.cbGramType_SelectedIndexChanged);
			
						if(this.gramDataset.Tables[csGramFinalRecordOffsetTable].Rows.Count > 0){
							// Offset tables that are missing or empty leave the boxes as they are.
							txtKeywordEndLine.Text = gramDataset.Tables[csGramFinalRecordOffsetTable].Rows[0][0].ToString();
						}
						
						if(this.gramDataset.Tables.Contains(csGramInitialRecordOffsetTable) && gramDataset.Tables[csGramInitialRecordOffsetTable].Rows.Count > 0){
							txtKeywordStartLine.Text = gramDataset.Tables[csGramInitialRecordOffsetTable].Rows[0][0].ToString();
						}
					}else{ // Character Gram
						this.cbGramType.SelectedIndexChanged -= new EventHandler(this.cbGramType_SelectedIndexChanged);
						this.cbGramType.SelectedIndex = this.cbGramType.Items.IndexOf(this.gramCharType);
						this.inCharGramMode = true;
						this.pnCharStartEnd.BringToFront();
						this.rtxtFileContents.ContextMenu = this.CharGramContextMenu;
						this.txtLine.Text = string.Empty;
						this.cbGramType.SelectedIndexChanged += new EventHandler(this.cbGramType_SelectedIndexChanged);

						if(this.gramDataset.Tables.Contains(csGramInitialRecordOffsetTable) && gramDataset.Tables[csGramInitialRecordOffsetTable].Rows.Count > 0){
							txtInitialRecordOffset.Text = gramDataset.Tables[csGramInitialRecordOffsetTable].Rows[0][0].ToString();
						}
		
						if(this.gramDataset.Tables.Contains(csGramLinesBetweenRecordsTable) && gramDataset.Tables[csGramLinesBetweenRecordsTable].Rows.Count > 0){
							txtLinesBetweenRecords.Text = gramDataset.Tables[csGramLinesBetweenRecordsTable].Rows[0][0].ToString();
						}
					}
				}
				BindGramDatasetToGrid();
				#endregion
			}
			catch (System.Exception exc) {
				MessageBox.Show(
					string.Format("{0}\n({1})", Form1.dm("DBImport.Controls.uc_fixedLength.SaveFixedLengthFormatDlg.OpenErrorMsg", filename), exc.Message),
					Form1.dm("DBImport.Controls.uc_fixedLength.SaveFixedLengthFormatDlg.OpenErrorTitle"),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.gramDataset = ds.Copy();
			}
		}

		/// <summary>
		/// Runs on waitWndThread, where ShowDialog blocks the thread until the form is closed.
		/// </summary>
		private void PleaseWaitFormThreadProc() {
			plswaitFrm.ShowDialog();
		}

		private void ClosePleaseWaitForm(){
			this.plswaitFrm.Close();

		}

		/// <summary>
		/// Values below 1 become 1; text that is not a number cancels validation, so focus stays in
		/// the box.
		/// </summary>
		private void txtInitialRecordOffset_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				if(int.Parse(this.txtInitialRecordOffset.Text) < 1)
					this.txtInitialRecordOffset.Text = "1";
			}
			catch {
				e.Cancel = true;
			}
		}

		private void txtLinesBetweenRecords_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				if(int.Parse(this.txtLinesBetweenRecords.Text) < 1)
					this.txtLinesBetweenRecords.Text = "1";
			}
			catch {
				e.Cancel = true;
			}
		}

		private void gramDataset_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e) {
			if(e.Column.ColumnName != this.gramTblColNameHeader && e.Column.ColumnName != this.gramTblKeyNameHeader){
				int	ProposedValue = Convert.ToInt32(e.ProposedValue);
				if (ProposedValue < 1){
					e.ProposedValue = 1;
				}else{
					int i = 0;
					try{
						i = int.Parse(this.txtInitialRecordOffset.Text) - 1;
					}
					catch{}
					if(e.Column.ColumnName == this.gramTblLineNumberHeader &&(i + ProposedValue - 1) > this.rtxtFileContents.Lines.Length){
						e.ProposedValue = this.rtxtFileContents.Lines.Length;
					}
				}
			}
			// The refresh shows the adjusted value in the grid.
			this.dgDefinition.Refresh();
		}

		/// <summary>
		/// Commits the delete. With no rows left, Multiple Files is disabled and the name counter
		/// restarts. Running the tab handler re-extracts when the results tab is showing.
		/// </summary>
		private void gramDataset_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e) {
			gramDataset.AcceptChanges();
			if(gramDataset.Tables[0].Rows.Count == 0){
				this.btnMultipleFiles.Enabled = false;
				this.fieldNameIndex = 0;
			}
			dataGridsTabCtrl_SelectedIndexChanged(this, null);
		}

		/// <summary>
		/// Uses the one-based line last clicked, which is -1 before any click.
		/// </summary>
		private void mnuCalcInitOffset_Click(object sender, System.EventArgs e) {
			this.txtInitialRecordOffset.Text = currentTextBoxLine.ToString();
		}

		private void rtxtFileContents_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// GetLineFromCharIndex is zero-based, so 1 is added.
			currentTextBoxLine = 
				this.rtxtFileContents.GetLineFromCharIndex(
				this.rtxtFileContents.GetCharIndexFromPosition(new Point(e.X,e.Y))) + 1; //Zero based line number
			this.txtLine.Text = currentTextBoxLine.ToString();
		}

		/// <summary>
		/// The arrow keys move the tracked line between 1 and the box's line count, without reading
		/// the caret.
		/// </summary>
		private void rtxtFileContents_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == System.Windows.Forms.Keys.Down){
				if(currentTextBoxLine < this.rtxtFileContents.Lines.Length){
					currentTextBoxLine++;
					this.txtLine.Text = currentTextBoxLine.ToString();
				}
			}
			else if(e.KeyCode == System.Windows.Forms.Keys.Up){
				if(currentTextBoxLine > 1){
					currentTextBoxLine--;
					this.txtLine.Text = currentTextBoxLine.ToString();
				}
			}
		}

		private void mnuCalcLinesBetweenRecsOffset_Click(object sender, System.EventArgs e) {
			int	n = currentTextBoxLine - Convert.ToInt32(this.txtInitialRecordOffset.Text);
			if(n <= 0){
				string				msg = Form1.dm("DBImport.Controls.uc_fixedLength.LinesBetweenRecsMustPointToLineGTInitOffsetMsg");
				MessageBox.Show(msg, Form1.dm("DBImport.Controls.uc_fixedLength.LinesBetweenRecsMustPointToLineGTInitOffsetTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else{
				this.txtLinesBetweenRecords.Text = n.ToString();
			}
		}

		#region "Naming columns"

		/// <summary>
		/// Lists each template file in the template folder, or in a subfolder named after the
		/// current project's product tag when it has one. Each file is deserialized as a
		/// c_ctlReaderTemplate and added under its name.
		/// </summary>
		private void LoadTemplates(ComboBox cmb){
			
			string strProductTag = Form1.CurrentProject.productTag.ToString(); 
			string ProjectTablesLabel = Form1.dm("tables") + ":";

			string TemplatePath	= Form1.templateFilePath;
			string TemplateExt = Form1.templateFileExtension;
			
			if(strProductTag != null && strProductTag.Length > 0){
				TemplatePath = TemplatePath + "\\" + strProductTag;
			}
			DirectoryInfo		di = new DirectoryInfo(TemplatePath);

			foreach(FileInfo fi in di.GetFiles("*." + TemplateExt)){
				DBImport.Data.Csharp.ObjectXMLSerializer objSerialize = new DBImport.Data.Csharp.ObjectXMLSerializer();
				DBImport.Classes.c_ctlReaderTemplate ct = new DBImport.Classes.c_ctlReaderTemplate();
                ct = (c_ctlReaderTemplate)objSerialize.Load(ct, fi.FullName);
				DBImport.Classes.ComboBoxItem cbi = new DBImport.Classes.ComboBoxItem(ct.name, ct);

				cmb.Items.Add(cbi);
			}
		}
				
		/// <summary>
		/// Fills the two trees for the chosen template. Template fields go into the destination
		/// tree when it is empty. Each result column already named like a template field is placed
		/// under that field, and every other column goes into the source tree. Each column node
		/// keeps its ordinal in Tag, which btnRefreshTable_Click uses to rename columns.
		/// </summary>
		private void UseTemplateTbl() {
			ArrayList			alNames = null;
			TreeNode			tn = null;
			int					i;

			if(this.cmbTemplateTables.SelectedItem != null){
				if(this.tvDestColNames.Nodes.Count == 0){
					alNames = this.LoadTemplateItems((DBImport.Classes.c_ctlReaderTemplate)((DBImport.Classes.ComboBoxItem)this.cmbTemplateTables.SelectedItem).Tag);
					if(alNames.Count > 0){
						for(i=0; i<alNames.Count; i++){
							tn = (TreeNode)alNames[i];
							this.tvDestColNames.Nodes.Add(tn);
						}
						tvDestColNames.Refresh();
					}
				}
				if(this.tvSourceColNames.Nodes.Count == 0){
					bool			moved;
					// Reads the columns from whatever table dgRes is bound to.
					DataTable		dt = (DataTable)dgRes.DataSource;

					for(i=0; i<dt.Columns.Count; i++){
						moved = false;
						for(int j=0; j<this.tvDestColNames.Nodes.Count; j++){
							if(dt.Columns[i].ColumnName == this.tvDestColNames.Nodes[j].Text){
								// A field that already holds a column keeps it, and the column
								// then counts as placed.
								if(this.tvDestColNames.Nodes[j].Nodes.Count == 0){
									tn = new TreeNode();
									tn.Text = dt.Columns[i].ColumnName;
									tn.Tag = i;
									tn.ImageIndex = 1;
									tn.SelectedImageIndex = 2;
									this.tvDestColNames.Nodes[j].Nodes.Add(tn);
								}
								moved = true;
								break;
							}
							if(this.tvDestColNames.Nodes[j].Nodes.Count > 0){
								if( dt.Columns[i].ColumnName == this.tvDestColNames.Nodes[j].Nodes[0].Text){
									moved = true;
									break;
								}
							}
						}
						if(!moved){
							tn = new TreeNode();
							tn.Text = dt.Columns[i].ColumnName;
							tn.Tag = i;
							tn.ImageIndex = 1;
							tn.SelectedImageIndex = 2;
							this.tvSourceColNames.Nodes.Add(tn);
						}
					}
					this.tvDestColNames.ExpandAll();
					this.tvSourceColNames.Refresh();
					this.pnTemplateTbl.Focus();
				}
			}
		}

		/// <summary>
		/// The naming panel is shown only when there are result rows to name.
		/// </summary>
		private void RefreshColNames(){
			if(gramResultDataset != null && gramResultDataset.Tables[0].Rows.Count > 0){
				this.tvSourceColNames.Nodes.Clear();
				UseTemplateTbl();
				this.pnColNaming.Visible = true;
			}
			else{
				this.pnColNaming.Visible = false;
			}
		}

		private void gramTabCtrl_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(this.gramTabCtrl.SelectedTab == this.tabColNaming){
				RefreshColNames();
			}
		}

		/// <summary>
		/// Moves the column under every template field back to the source tree.
		/// </summary>
		private void btnClearNames_Click(object sender, System.EventArgs e) {
			for(int i=0; i<this.tvDestColNames.Nodes.Count; i++){
				DropCol(this.tvSourceColNames, this.tvDestColNames, this.tvDestColNames.Nodes[i]);
			}
			tvDestColNames.SelectedNode = null;
		}

		/// <summary>
		/// Renames the result columns after the trees. A column placed under a template field takes
		/// the field's name; the others take their source node text, matched by ordinal. The names
		/// are copied back into the field rows of gramDataset, or into gramFileColHeader for the
		/// file-name column, and the results are written to the temporary file. On failure both
		/// datasets are restored from copies.
		/// </summary>
		private void btnRefreshTable_Click(object sender, System.EventArgs e) {
			string			colName = null;
			bool			isInLayoutColumns;

			try{
				DataSet					tempDataset = gramDataset.Copy();
				DataSet					tempResDataset = gramResultDataset.Copy();
				try{
					gramDataset.Tables[0].ColumnChanging -= new DataColumnChangeEventHandler(gramDataset_ColumnChanging);
					// Result column i matches field row i, as NameColumnsInFileDataset made them,
					// with the file-name column last.
					for(int i=0; i<gramResultDataset.Tables[0].Columns.Count; i++){
						isInLayoutColumns = false;
						for(int j=0; j<this.tvDestColNames.Nodes.Count; j++){
							colName = this.tvDestColNames.Nodes[j].Text;
							if(tvDestColNames.Nodes[j].Nodes.Count > 0 && this.tvDestColNames.Nodes[j].Nodes[0].Text == gramResultDataset.Tables[0].Columns[i].ColumnName){
								gramResultDataset.Tables[0].Columns[i].ColumnName = colName;
								isInLayoutColumns = true;
								break;
							}
						}
						if(!isInLayoutColumns){
							int ord=0;
							for(int k=0; k<this.tvSourceColNames.Nodes.Count; k++){
								ord = Convert.ToInt32(this.tvSourceColNames.Nodes[k].Tag);
								gramResultDataset.Tables[0].Columns[ord].ColumnName = this.tvSourceColNames.Nodes[k].Text;
							}
						}
						if(isGramFileNameInCols && i == gramResultDataset.Tables[0].Columns.Count - 1){
							gramFileColHeader = gramResultDataset.Tables[0].Columns[i].ColumnName;
						}
						else{
							gramDataset.Tables[0].Rows[i][this.gramTblColNameHeader] = gramResultDataset.Tables[0].Columns[i].ColumnName;
						}
					}
					gramResultDataset.AcceptChanges();
					gramDataset.AcceptChanges();
					this.tvDestColNames.SelectedNode = null;
					this.tvSourceColNames.SelectedNode = null;

					// Writes the renamed results to the same temporary path that
					// LoadDataValuesInDataset uses.
					gramResultDataset.WriteXml(Form1.tmpPath + "MultipleFilesResults.tmp", XmlWriteMode.WriteSchema);
				}
				catch{
					gramDataset = tempDataset.Copy();
					dgDefinition.DataSource = gramDataset.Tables[0];
					gramResultDataset = tempResDataset.Copy();
					dgRes.DataSource = gramResultDataset.Tables[0];
					gramDataset.Tables[0].ColumnChanging += new DataColumnChangeEventHandler(gramDataset_ColumnChanging);
				}
			}
			catch{}
		}

		/// <summary>
		/// Turns template items into tree nodes, skipping calculated fields; the icons mark
		/// IsLovField and IsRequiredField items.
		/// </summary>
		private ArrayList LoadTemplateItems(c_ctlReaderTemplate ct){
			ArrayList			myArrayList = new ArrayList();

			foreach(c_ctlReaderTemplateItem item in ct.items){
				if(!item.IsCalculatedField){
					TreeNode			n = new TreeNode();
					n.Text = item.Description;
					n.Tag = item;
					if( item.IsLovField ){
						if(item.IsRequiredField){
							n.ImageIndex = 7; //pinkred
							n.SelectedImageIndex = 8; //pinkred
						}
						else{
							n.ImageIndex = 5; //pink
							n.SelectedImageIndex = 6; //pink
						}
					}
					else if ( item.IsRequiredField ){
						n.ImageIndex = 9; //red
						n.SelectedImageIndex = 10; //red
					}
					else{
						// Plain fields use the same icons as column nodes.
						n.ImageIndex = 1;
						n.SelectedImageIndex = 2;
					}
					myArrayList.Add(n);
				}
			}
			return myArrayList;
		}

		/// <summary>
		/// Choosing another template starts both trees over.
		/// </summary>
		private void cmbTemplateTables_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.tvSourceColNames.Nodes.Clear();
			this.tvDestColNames.Nodes.Clear();
			UseTemplateTbl();
		}

		private void btnAddColName_Click(object sender, System.EventArgs e) {
			AddCol(tvSourceColNames, tvDestColNames, tvSourceColNames.SelectedNode);
		}

		private void btnDropColName_Click(object sender, System.EventArgs e) {
			DropCol(tvSourceColNames, tvDestColNames, tvDestColNames.SelectedNode);
		}

		/// <summary>
		/// Moves a column back to the source tree, whether the selected node is the column itself
		/// or the template field holding it.
		/// </summary>
		private void DropCol(TreeView tvSrc, TreeView tvDest, TreeNode destSelectedNode){
			if(destSelectedNode != null){
				TreeNode			n = new TreeNode();
				if(destSelectedNode.Parent != null){
					n.Text = destSelectedNode.Text;
					n.Tag = destSelectedNode.Tag;
					tvDest.Nodes.Remove(destSelectedNode);
					tvSrc.Nodes.Add(n);
				}
				else if(destSelectedNode.Nodes.Count > 0){
					n.Text = destSelectedNode.Nodes[0].Text;
					n.Tag = destSelectedNode.Nodes[0].Tag;
					tvDest.Nodes.Remove(destSelectedNode.Nodes[0]);
					tvSrc.Nodes.Add(n);
				}
			}
		}
	
		/// <summary>
		/// Places the selected source column under the selected template field, which must be a
		/// top-level node that holds no column yet. The move is refused when another source column
		/// already carries that field's name, since renaming would give two columns the same name.
		/// </summary>
		private void AddCol(TreeView tvSrc, TreeView tvDest, TreeNode srcSelectedNode){
			bool			colExists = false;

			if(srcSelectedNode != null && tvDestColNames.SelectedNode != null)
				if(tvDestColNames.SelectedNode.Nodes.Count == 0 && tvDestColNames.SelectedNode.Parent == null){
					int i=0;
					while(!colExists && i<tvSrc.Nodes.Count){
						if(tvSrc.Nodes[i] != srcSelectedNode && tvSrc.Nodes[i].Text == tvDestColNames.SelectedNode.Text){
							colExists = true;
						}
						else{
							i++;
						}
					}
					if(colExists){
						MessageBox.Show(Form1.dm("GramNewColNameAlreadyExists"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else{
						TreeNode tn = new TreeNode();
						tn.Text = srcSelectedNode.Text;
						tn.Tag = srcSelectedNode.Tag;
						tvSrc.Nodes.Remove(srcSelectedNode);
						tvDest.SelectedNode.Nodes.Add(tn);
						tvDest.ExpandAll();
					}
				}
		}
		#endregion

		/// <summary>
		/// Starts over with the chosen file. It checks that the file exists, resets the layout from
		/// the default template, clears the results and trees, resets the offsets and shows the
		/// file. A max line count that is negative or not a number becomes 0, which shows the whole
		/// file.
		/// </summary>
		private void btnSubmitASCIIFile_Click(object sender, System.EventArgs e) {
			try{
				this.pnDataLoaded.Visible = this.ValidateFileInput(this.txtbSelectedFile.Text);
				if(this.pnDataLoaded.Visible){
					this.btnMultipleFiles.Enabled = false;
					this.gramTabCtrl.SelectedTab = this.tabGramTable;
					this.dataGridsTabCtrl.SelectedTab = this.tabFileContents;
					this.gramTabCtrl.Focus();
					this.Refresh();

					InitializeGramDataset();
					// The default template replaces the dataset just built; if it cannot be read,
					// loadXML restores the freshly built one.
					loadXML(DBImport.Data.VB.Vars.defaultAppPath + "\\service\\FixedLengthTemplates\\default.xsd");
					BindGramDatasetToGrid();
					this.isGramFileNameInCols = false;

					this.fieldNameIndex = 0;
					gramResultDataset = null;
					dgRes.DataSource = null;

					gramFileColHeader = Form1.dm("GramFile");

					this.tvSourceColNames.Nodes.Clear();
					this.tvDestColNames.Nodes.Clear();

					// Templates are listed only once per control.
					if(this.cmbTemplateTables.Items.Count == 0){
						LoadTemplates(cmbTemplateTables);
					}

					this.txtInitialRecordOffset.Text = "1";
					this.txtLinesBetweenRecords.Text = "1";
					this.txtKeywordStartLine.Text = "1";
					this.txtKeywordEndLine.Text = "0";
					this.txtLine.Text = string.Empty;

					this.rtxtFileContents.SuspendLayout();

					int nMaxLinesToRead = 0;
					try{
						nMaxLinesToRead = Convert.ToInt32(this.txtMaxLines.Text);
						if(nMaxLinesToRead < 0){
							nMaxLinesToRead = 0;
							this.txtMaxLines.Text = "0";
						}
					}catch{
						nMaxLinesToRead = 0;
						this.txtMaxLines.Text = "0";
					}
					DisplayFile(this.txtbSelectedFile.Text, nMaxLinesToRead);
					this.rtxtFileContents.ResumeLayout(false);
				}
			}catch{}
		}

		/// <summary>
		/// Switching type discards every field row and swaps the offsets panel and the file box's
		/// context menu to match the type chosen.
		/// </summary>
		private void cbGramType_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.inCharGramMode = this.cbGramType.SelectedIndex == this.cbGramType.Items.IndexOf(this.gramCharType);
			if(this.cbGramType.SelectedIndex == this.cbGramType.Items.IndexOf(this.gramCharType)){
				this.pnCharStartEnd.BringToFront();
				this.rtxtFileContents.ContextMenu = this.CharGramContextMenu;
			}
			else if(this.cbGramType.SelectedIndex == this.cbGramType.Items.IndexOf(this.gramKeywordType)){
				this.pnKeywordStartEnd.BringToFront();
				this.rtxtFileContents.ContextMenu = this.KeyGramContextMenu;
			}
			this.txtLine.Text = string.Empty;

			InitializeGramDataset();
			BindGramDatasetToGrid();
		}

		/// <summary>
		/// Adds a keyword row from a one-line selection. The keyword is the selected text. The
		/// column name is that text passed through cS_Data.SanitizeTextForXML, with punctuation
		/// turned into spaces and an underscore added in front when it does not start with a
		/// letter; text that is "2:Name" after cleaning becomes "_2 Name". Start and length keep
		/// their default of 1.
		/// </summary>
		private void mnuAcceptKeyword_Click(object sender, System.EventArgs e) {
			int				i = 0;
			try{
				if(this.rtxtFileContents.SelectedText.Length > 0){
					int				sLength = this.rtxtFileContents.SelectedText.IndexOf('\n');
					i = sLength;
					if(sLength > -1 && i+1 < this.rtxtFileContents.SelectedText.Length){
						MessageBox.Show(Form1.dm("DBImport.Controls.uc_fixedLength.MultilineSelectionWarningMsg"), Form1.dm("DBImport.Controls.uc_fixedLength.MultilineSelectionWarningTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else{
						DataRow dr				= gramDataset.Tables[0].NewRow();
						dr[this.gramTblKeyNameHeader]	= this.rtxtFileContents.SelectedText; 

						StringBuilder	keyName = new StringBuilder();
						keyName.Append(this.rtxtFileContents.SelectedText);
						string			sgKeyName = cS_Data.SanitizeTextForXML(keyName.ToString());

						keyName = new StringBuilder();
						keyName.Append(sgKeyName);

						for(int j=0; j<keyName.Length; j++){
							if(Char.IsPunctuation(keyName[j]))
								keyName[j] = ' ';
						}

						// XML element names cannot begin with a digit, hence the prefix.
						if(!Char.IsLetter(keyName[0]))
							dr[this.gramTblColNameHeader]		= "_" + keyName.ToString();
						else
							dr[this.gramTblColNameHeader]		= keyName.ToString();
						gramDataset.Tables[0].Rows.Add(dr); 
						gramDataset.Tables[0].AcceptChanges(); 				
						//	bound while empty, the grid (under Mono) starts a new row of its own with the first field
						//	added and then misses that field: bind the fields again
						BindGramDatasetToGrid();
					}
				}
			}
			catch(System.Exception exc){
				MessageBox.Show(exc.Message, Form1.dm("DBImport.Controls.uc_fixedLength.MultilineSelectionWarningTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void mnuCalcStartLine_Click(object sender, System.EventArgs e) {
			this.txtKeywordStartLine.Text = currentTextBoxLine.ToString();
		}

		private void mnuCalcEndLine_Click(object sender, System.EventArgs e) {
			try{
				string				strTemp = this.txtKeywordEndLine.Text;
				// An end line before the start line is refused.
				if(Convert.ToInt32(this.txtKeywordStartLine.Text) > currentTextBoxLine){
					string				msg = Form1.dm("DBImport.Controls.uc_fixedLength.EndLineBeforeStartLineMsg");
					MessageBox.Show(msg, Form1.dm("DBImport.Controls.uc_fixedLength.EndLineBeforeStartLineMsg"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else{
					this.txtKeywordEndLine.Text = currentTextBoxLine.ToString();
				}

			}catch{
			}
		}

		private void txtKeywordStartLine_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				if(int.Parse(this.txtKeywordStartLine.Text) < 1){
					this.txtKeywordStartLine.Text = "1";
				}
			}
			catch {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// 0 is allowed and means there is no end line; negative values become 0.
		/// </summary>
		private void txtKeywordEndLine_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				if(int.Parse(this.txtKeywordEndLine.Text) < 0){
					this.txtKeywordEndLine.Text = "0";
				}
			}
			catch {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Gives a row the user starts in the grid a numbered default name in the name column.
		/// </summary>
		private void dgDefinition_UserAddedRow(object sender, System.Windows.Forms.DataGridViewRowEventArgs e) {
			if(e.Row.IsNewRow){
				DataGridViewCell	cell = dgDefinition[this.gramTblColNameHeader, dgDefinition.CurrentRow.Index];
				cell.Value = Form1.dm("DefaultFieldName") + " " + (++this.fieldNameIndex);
			}
		}
		#endregion

	}
}
