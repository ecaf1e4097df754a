/*
 * What the other uc_map2template files use but do not hold: the fields of the controls that
 * InitializeComponent creates, the constructor, the screen's state (wait dialog, template filter,
 * value-list (LOV) session), the tag of source field nodes and the image indexes of ILFields, the
 * handlers InitializeComponent wires that no other file holds, among them Import in DB / Export
 * scripts (bntImportIndb_Click with the plug-in run, the statements' execution or script and the
 * report), the literal formatting of the LOV import (FormatLovValue), and the steps ExportCsv builds
 * the export dataset with (CreateDatasetSchema, FindSourceTableName, FillDataset).
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DBImport.Classes;
using DBImport.Data.Csharp;
using DBImport.Data.VB;

namespace DBImport.Controls
{
	public partial class uc_map2template : uc_Base
	{
		#region Designer fields
		// components is uc_Base's, which also disposes it.
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Panel pnTitle;
		private System.Windows.Forms.Panel pnSelectFile;
		private System.Windows.Forms.Button btnShowSybols;
		private System.Windows.Forms.Button btnFilterTemplates;
		private System.Windows.Forms.Button btnLoadDBSchema;
		private System.Windows.Forms.Panel paneldm1;
		private System.Windows.Forms.Label lbSelectSchemaFilePanel;
		private System.Windows.Forms.Panel pnDataLoaded;
		private System.Windows.Forms.Panel pn_res;
		private System.Windows.Forms.Label lb_ResTitile;
		private System.Windows.Forms.Panel pnLoading;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lbPleaseWait;
		private System.Windows.Forms.Panel pnPluginExecution;
		private System.Windows.Forms.Label lbPluginExec;
		private System.Windows.Forms.Label lbPluginExecLabel;
		private System.Windows.Forms.Panel pnMapTablesMenu;
		private System.Windows.Forms.Button btnMapTables;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label lbMapTablesMenu;
		private System.Windows.Forms.Label lbDestinationTable2Map;
		private System.Windows.Forms.Label lbDestTbl;
		private System.Windows.Forms.Label lbSourceTable2Map;
		private System.Windows.Forms.Label lbSrcTbl;
		private System.Windows.Forms.TreeView tvMappedTablesAndFields;
		private System.Windows.Forms.Button btnDeleteMapping;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Label lbDestinationTable;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label lbSourceTable;
		private System.Windows.Forms.Panel pnMapped;
		private System.Windows.Forms.Label lbMappings;
		private System.Windows.Forms.TreeView tvDestination;
		private System.Windows.Forms.TreeView tvSource;
		private System.Windows.Forms.Panel pnAddTable;
		private System.Windows.Forms.ComboBox cmbSelectExportTemplate;
		private System.Windows.Forms.Button bntImportIndb;
		private System.Windows.Forms.Button btAddToProject;
		private System.Windows.Forms.Panel panelReport;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnHideReport;
		private System.Windows.Forms.Label lbReportTitle;
		private System.Windows.Forms.TreeView tvReport;
		private System.Windows.Forms.Label lbDestinationFieldLabel;
		private System.Windows.Forms.Label lbDestinationField;
		private System.Windows.Forms.Label lbSourceField;
		private System.Windows.Forms.Label lbSourceFieldLabel;
		private System.Windows.Forms.ImageList ILReport;
		private System.Windows.Forms.ImageList ILFields;
		private System.Windows.Forms.Panel pnProcessTables;
		private System.Windows.Forms.Button btnToggleDataPreview;
		private System.Windows.Forms.DataGridView dgSourceTbl;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSaveChanges;
		private System.Windows.Forms.TreeView tvMappedFields;
		private System.Windows.Forms.Button btnDeleteMappingInTable;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Label lbDestinationTbl;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Label lbSourceTbl;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbMappedFields;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label lbMapFields;
		private System.Windows.Forms.Button btnMapFieldsDirect;
		private System.Windows.Forms.TreeView tvDestinationTable;
		private System.Windows.Forms.TreeView tvSourceTable;
		private System.Windows.Forms.Panel pnHeaderprocessTables;
		private System.Windows.Forms.Label lbProcessTables;
		private System.Windows.Forms.Panel pnLOV;
		private System.Windows.Forms.Panel panelLOVWait;
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.Label lbPleaseWait1;
		private System.Windows.Forms.Panel panelLOVWaitAutoMatch;
		private System.Windows.Forms.Label lbMatchesFound;
		private System.Windows.Forms.Label lbAutoMatchMessage;
		private System.Windows.Forms.ProgressBar pgbAutoMatch;
		private System.Windows.Forms.Button btnStopAutoMatch;
		private System.Windows.Forms.Label lbPleaseWaitAM;
		private System.Windows.Forms.TextBox txttvMapSourceLocator;
		private System.Windows.Forms.Button btnLOVDestinationSelect;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button btnImportLOV2DB;
		private System.Windows.Forms.Button btnSaveLOV;
		private System.Windows.Forms.TreeView tvMapSourceZoom;
		private System.Windows.Forms.Button btnAutoMatch;
		private System.Windows.Forms.Button btnHidetvMapSourceZoom;
		private System.Windows.Forms.Button btnLOVSourceSelectedZoom;
		private System.Windows.Forms.Button btnLOVDest2Source;
		private System.Windows.Forms.Button btnLOVSource2Dest;
		private System.Windows.Forms.TreeView tvMapSource;
		private System.Windows.Forms.Panel pnMapHeaderSource;
		private System.Windows.Forms.Label lbLOVsSource;
		private System.Windows.Forms.TreeView tvMap;
		private System.Windows.Forms.Panel pnMapHeader;
		private System.Windows.Forms.Label lbLOVs;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lbLOVDestinationFieldName;
		private System.Windows.Forms.Label lbLOVDestinationField;
		private System.Windows.Forms.Label lbLOVSourceFieldName;
		private System.Windows.Forms.Label lbLOVSourceField;
		private System.Windows.Forms.Label lbDst_table;
		private System.Windows.Forms.Label lbScr_table;
		private System.Windows.Forms.Label lbLOVDestinationtbl;
		private System.Windows.Forms.Label lbLOVSourcetbl;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lbInfoLOV;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label lbProcessLOV;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.ComboBox cbLOVTable;
		private System.Windows.Forms.Label lbLOVValue;
		private System.Windows.Forms.Label lbLOVKey;
		private System.Windows.Forms.ComboBox cmbLOVDscrField;
		private System.Windows.Forms.ComboBox cmbLOVKeyField;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label lbLOVtable;
		private System.Windows.Forms.TextBox txttvMapLocator;
		private System.Windows.Forms.Panel pnCustDic;
		private System.Windows.Forms.Label lbsdDscr;
		private System.Windows.Forms.Label lbsdName;
		private System.Windows.Forms.Button btnNewDic;
		private System.Windows.Forms.TextBox txtbdNameDscr;
		private System.Windows.Forms.TextBox txtbdName;
		private System.Windows.Forms.ComboBox cbCustDics;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.CheckBox cbActivateCustomDic;
		private System.Windows.Forms.Label lbCustDic;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		#endregion

		#region State
		private delegate void myDelegate();

		// the wait dialog LoadDBSchema and LoadDestinationDatabase run on waitWndThread
		private PleaseWaitForm plswaitFrm;
		private Thread waitWndThread;
		// the destination database as the project holds it, cached by the template loads
		private string _connectionString;
		private string _catalogue;
		private bool initialized = false;

		// false hides the helper templates (FilterTemplates); they wait in hiddenHelperTemplates, in
		// the order they were hidden, until they are shown again
		private bool showAllTemplates = false;
		private bool foundDestinationTemplate = false;
		private OrderedDictionary hiddenHelperTemplates = new OrderedDictionary();

		// field pairs waiting in tvMappedFields to be copied into tvMappedTablesAndFields
		private bool fieldsAddedButNotSaved = false;
		private bool thereIsSomething2Save = false;

		// a window of the value-list panel that lb_ResTitile_Click and lbProcessTables_Click close
		private Form fzp = null;

		// checked value-list nodes keyed by their index in tvMapSource / tvMap; sorted, so they are
		// moved and zoomed in the order the list shows them
		private SortedList selectedLOVSourceNodes = new SortedList();
		private SortedList selectedLOVDestinationNodes = new SortedList();
		// while true, checking a node in tvMap selects it (tvMap_AfterCheck)
		private bool SelectAutomaticNodesOnDestinationTree = true;
		private int matchesFoundCounter = 0;
		private bool stopAutoMatching = false;

		// designed bounds of the controls (ApplyAnchors) and the state of the data preview
		private Hashtable designBounds = new Hashtable();
		private bool dataPreviewShown = false;

		// The value-list mapping being edited: AddLovMapping and LoadTablesincbLOVTable set them,
		// SaveLOVstructure2File writes them to the LOV file, CleanUpLOVRelatedStructures clears them.
		private string LOV_filename;
		private string LOV_dataSourceTable;
		private string LOV_dataSourceField;
		private string LOV_dataDestinationTable;
		private string LOV_dataDestinationField;
		private string LOV_LOVtableName;
		private string LOV_LOVValueField;
		private string LOV_LOVDescriptionField;
		private string LOV_LOVInfoTable;
		private string LOV_LOVCondition;
		private string LOV_LOVOrderBy;
		private bool LOV_IsEnum;
		private bool LOV_LOV2DBImportIsProhibited;

		/// <summary>
		/// Indexes into ILFields, in the order of its images (the same list uc_renameColumnsInDataset
		/// uses): a table, a field, a field once mapped, the green mark of a mapped or exported table,
		/// related tables, then the value-list and required variants, each followed by its mapped
		/// form, and last a helper template. An unmapped table shows the table image.
		/// </summary>
		private enum imgIndex
		{
			Table = 0,
			unselectedTable = 0,
			simpleField = 1,
			simpleFieldChecked = 2,
			simpleFieldGreenChecked = 3,
			relatedTables = 4,
			Lov = 5,
			LovChecked = 6,
			LovRequired = 7,
			LovRequiredChecked = 8,
			simpleFieldRequired = 9,
			simpleFieldRequiredChecked = 10,
			HelperTemplate = 11
		}

		/// <summary>
		/// The Tag of a field node in tvSource (and of its clones): the project table the field
		/// belongs to and its .NET type, read from the table's saved schema.
		/// </summary>
		private class sourceFieldTag
		{
			public string _tableName;
			public System.Type _type;
		}
		#endregion

		public uc_map2template()
		{
			InitializeComponent();
			InitLabels();
			RecordDesignBounds(this);
		}

		#region Event handlers
		/// <summary>
		/// Import in DB / Export scripts: builds the rows of the template chosen in
		/// cmbSelectExportTemplate from its mappings as ExportCsv does, runs the validation plug-in
		/// defined for its destination table (plug-in folder, product tag, dbTableName + ".xml") on
		/// them, and writes the rows with no error, with the plug-in's and the template's DDLs, into the
		/// destination database, or, where the product allows export to file, as a script to a file
		/// the user picks. The template's batch command and the query after it run last. The report
		/// lists the errors, the rows they concern, and how many rows were written.
		/// </summary>
		private void bntImportIndb_Click(object sender, EventArgs e)
		{
			ComboBoxItem item = cmbSelectExportTemplate.SelectedItem as ComboBoxItem;
			if (item == null || item.Tag == null)
			{
				MessageBox.Show(Form1.dm("noItemSelected"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			c_ctlReaderTemplate ctlr = (c_ctlReaderTemplate)item.Tag;
			bool toFile = ((c_ProductInfoItem)Form1.Products[Form1.CurrentProject.productTag]).AllowExportToFile;
			string connectionString = Form1.CurrentProject.destinationDBConnString;

			panelReport.BringToFront();
			panelReport.Visible = true;
			tvReport.ImageList = ILReport;
			tvReport.Nodes.Clear();
			bntImportIndb.Enabled = false;
			pnLoading.BringToFront();
			pnLoading.Visible = true;
			Refresh();

			ArrayList messages = new ArrayList();
			Hashtable rows2Exclude = new Hashtable();
			int rowsWritten = -1;
			try
			{
				DataSet ds = CreateDatasetSchema(item.Contents, ctlr, ref messages, true);
				if (!HasError(messages))
				{
					FillDataset(ref ds, FindSourceTableName(item.Contents), ref messages, ctlr, true);
					c_PlugIn plugIn = RunPlugIn(ctlr, ds, connectionString, messages);
					foreach (c_messageItem m in messages)
					{
						if (m.messageType == c_messageItem.Messagetype.error && m.rowNumber >= 0)
						{
							rows2Exclude[m.rowNumber] = true;
						}
					}
					if (plugIn == null || !plugIn.AbortOperationAfterExecution)
					{
						ArrayList statements = new ArrayList();
						AddPlugInDDLs(statements, plugIn == null ? null : plugIn.PreDDLs, c_DDLitem.DDLtype.Pre);
						statements.AddRange(cS_Data.CreateInsertStatements(ctlr, ds, Form1.CurrentProject.destinationDB, rows2Exclude, ref messages));
						AddPlugInDDLs(statements, plugIn == null ? null : plugIn.AfterDDLs, c_DDLitem.DDLtype.After);
						AddPlugInDDLs(statements, plugIn == null ? null : plugIn.PostDDLs, c_DDLitem.DDLtype.Post);
						if (toFile)
						{
							rowsWritten = WriteScript(statements, messages);
						}
						else
						{
							rowsWritten = ExecuteStatements(statements, connectionString, messages);
						}
						if (rowsWritten >= 0 && ctlr.BatchCmdToExec != null && ctlr.BatchCmdToExec.Length > 0)
						{
							ExecuteBatchCmdLine(Form1.CurrentProject.BusinessFolder, ctlr.BatchCmdToExec, ctlr.ArgsForBatchCmd, false);
							if (ctlr.QueryToExecAfterBatchCmd != null && ctlr.QueryToExecAfterBatchCmd.Length > 0)
							{
								ArrayList query = new ArrayList();
								query.Add(new c_DDLitem(c_DDLitem.DDLtype.Post, ctlr.QueryToExecAfterBatchCmd, -1));
								ExecuteStatements(query, connectionString, messages);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				AddRowMessage(messages, c_messageItem.Messagetype.error, -1, ex.Message, null);
			}

			ShowImportReport(messages, rowsWritten, toFile);
			if (rowsWritten >= 0 && !HasError(messages))
			{
				foreach (TreeNode node in tvMappedTablesAndFields.Nodes)
				{
					if (node.Text == item.Contents)
					{
						node.ImageIndex = 3;
						node.SelectedImageIndex = node.ImageIndex;
						UpdateExecStatusOfEntityMapping(node, true);
					}
				}
			}
			pnLoading.Visible = false;
			bntImportIndb.Enabled = true;
			Refresh();
		}

		private static bool HasError(ArrayList messages)
		{
			foreach (c_messageItem m in messages)
			{
				if (m.messageType == c_messageItem.Messagetype.error)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Runs the plug-in that the plug-in folder's subfolder of the product defines for the
		/// template's destination table, with the plug-in panel shown, and adds its messages; null
		/// when there is none. Its row numbers are those of ds; a message without a row concerns the
		/// whole run.
		/// </summary>
		private c_PlugIn RunPlugIn(c_ctlReaderTemplate ctlr, DataSet ds, string connectionString, ArrayList messages)
		{
			pnPluginExecution.BringToFront();
			pnPluginExecution.Visible = true;
			lbPluginExec.Text = Form1.dm("LookingForPlugins");
			Refresh();
			try
			{
				string definition = Vars.defaultAppPath + Form1.pluginFilePath + Path.Combine(Form1.CurrentProject.productTag.ToString(), ctlr.dbTableName + ".xml");
				if (!File.Exists(definition))
				{
					return null;
				}
				c_PlugIn plugIn = (c_PlugIn)new ObjectXMLSerializer().Load(new c_PlugIn(), definition);
				lbPluginExec.Text = plugIn.PluginInfoMessage;
				Refresh();
				plugIn.LoadAndExecutePlugin(ds, connectionString, ctlr.dbTableName);
				if (plugIn.messages != null)
				{
					foreach (DictionaryEntry row in plugIn.messages)
					{
						foreach (PluginInterfaceNS.PluginMessage pm in (ArrayList)row.Value)
						{
							c_messageItem.Messagetype type = c_messageItem.Messagetype.error;
							if (pm.MessageType == PluginInterfaceNS.PluginMessage.Message_Type.Info)
							{
								type = c_messageItem.Messagetype.info;
							}
							else if (pm.MessageType == PluginInterfaceNS.PluginMessage.Message_Type.Warning)
							{
								type = c_messageItem.Messagetype.warning;
							}
							AddRowMessage(messages, type, (int)row.Key, pm.Message, null);
						}
					}
				}
				return plugIn;
			}
			finally
			{
				pnPluginExecution.Visible = false;
				Refresh();
			}
		}

		private static void AddPlugInDDLs(ArrayList statements, ArrayList ddls, c_DDLitem.DDLtype type)
		{
			if (ddls == null)
			{
				return;
			}
			foreach (object ddl in ddls)
			{
				statements.Add(new c_DDLitem(type, ddl.ToString(), -1));
			}
		}

		/// <summary>
		/// Runs the statements on the destination database in their order. A statement that fails
		/// adds an error (with its row, for a row's INSERT) and the others still run. Returns the
		/// number of rows inserted.
		/// </summary>
		private static int ExecuteStatements(ArrayList statements, string connectionString, ArrayList messages)
		{
			int rowsWritten = 0;
			OleDbConnection cn = new OleDbConnection(connectionString);
			cn.Open();
			try
			{
				foreach (c_DDLitem statement in statements)
				{
					try
					{
						new OleDbCommand(statement.item, cn).ExecuteNonQuery();
						if (statement.type == c_DDLitem.DDLtype.Normal)
						{
							rowsWritten++;
						}
					}
					catch (Exception ex)
					{
						AddRowMessage(messages, c_messageItem.Messagetype.error, statement.type == c_DDLitem.DDLtype.Normal ? statement.rowIndex : -1,
							ex.Message + ": " + statement.item, null);
					}
				}
			}
			finally
			{
				cn.Close();
			}
			return rowsWritten;
		}

		/// <summary>
		/// Writes the statements, one a line, to a script file the user picks. Returns the number of
		/// row INSERTs written, or -1 when no file was picked.
		/// </summary>
		private int WriteScript(ArrayList statements, ArrayList messages)
		{
			saveFileDialog1.Title = Form1.dm("uc_map2template.ExportScripts");
			saveFileDialog1.DefaultExt = "sql";
			saveFileDialog1.Filter = "sql files (*.sql)|*.sql";
			saveFileDialog1.AddExtension = true;
			if (saveFileDialog1.ShowDialog() != DialogResult.OK)
			{
				AddRowMessage(messages, c_messageItem.Messagetype.warning, -1, Form1.dm("ExportCanceledByUser"), null);
				return -1;
			}
			int rowsWritten = 0;
			using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.UTF8))
			{
				foreach (c_DDLitem statement in statements)
				{
					string sql = statement.item.Trim();
					sw.WriteLine(sql.EndsWith(";") ? sql : sql + ";");
					if (statement.type == c_DDLitem.DDLtype.Normal)
					{
						rowsWritten++;
					}
				}
			}
			Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("ExportCompleted", saveFileDialog1.FileName));
			return rowsWritten;
		}

		/// <summary>
		/// Fills tvReport as ExportCsv does: every message goes to the project log, the errors and
		/// warnings to the tree, "Line n - " before those of a row; last the number of rows written.
		/// </summary>
		private void ShowImportReport(ArrayList messages, int rowsWritten, bool toFile)
		{
			foreach (c_messageItem m in messages)
			{
				if (m.messageType == c_messageItem.Messagetype.ROW_COUNT)
				{
					continue;
				}
				string text = m.messageText;
				if (m.rowNumber >= 0)
				{
					text = Form1.dm("Line") + " " + (m.rowNumber + 1) + " - " + text;
				}
				c_log.logType logType = c_log.logType.Info;
				if (m.messageType == c_messageItem.Messagetype.error)
				{
					logType = c_log.logType.Error;
				}
				else if (m.messageType == c_messageItem.Messagetype.warning)
				{
					logType = c_log.logType.Warning;
				}
				Form1.CurrentProject.Log.WriteTolog(logType, text);
				if (m.messageType != c_messageItem.Messagetype.info)
				{
					TreeNode node = new TreeNode(Form1.dm(m.messageType.ToString()) + ": " + text);
					node.ImageIndex = (int)m.messageType;
					node.SelectedImageIndex = node.ImageIndex;
					if (m.relatedc_ctlReaderTemplateItem != null)
					{
						node.Nodes.Add(Form1.dm("Description") + ": " + m.relatedc_ctlReaderTemplateItem.Description);
					}
					tvReport.Nodes.Add(node);
				}
			}
			if (rowsWritten >= 0)
			{
				string result = Form1.dm(toFile ? "uc_map2template.ExportScripts.Result" : "uc_map2template.ImportIndb.Result", rowsWritten.ToString());
				TreeNode resultNode = new TreeNode(result);
				resultNode.ImageIndex = (int)c_messageItem.Messagetype.info;
				resultNode.SelectedImageIndex = resultNode.ImageIndex;
				tvReport.Nodes.Add(resultNode);
				Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, result);
			}
			tvReport.ExpandAll();
			if (tvReport.Nodes.Count == 0)
			{
				btnHideReport_Click(this, null);
			}
		}

		/// <summary>
		/// Export CSV File: writes the rows of the template chosen in cmbSelectExportTemplate
		/// (ExportCsv). The first entry of the combo ("select a mapped template") has no template.
		/// </summary>
		private void btAddToProject_Click_1(object sender, EventArgs e)
		{
			ComboBoxItem item = cmbSelectExportTemplate.SelectedItem as ComboBoxItem;
			if (item == null || item.Tag == null)
			{
				MessageBox.Show(Form1.dm("noItemSelected"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			ExportCsv();
		}

		/// <summary>
		/// The export buttons work on the mapped template chosen here, so they are enabled only
		/// while one is chosen.
		/// </summary>
		private void cmbSelectExportTemplate_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxItem item = cmbSelectExportTemplate.SelectedItem as ComboBoxItem;
			bool templateChosen = item != null && item.Tag != null;
			btAddToProject.Enabled = templateChosen;
			bntImportIndb.Enabled = templateChosen;
		}

		/// <summary>
		/// Creates an empty custom dictionary named in txtbdName, with the description in
		/// txtbdNameDscr, in the custom dictionary folder that FindCustomDictionaries reads, and
		/// selects it in cbCustDics. A dictionary of that name that already exists is selected,
		/// not overwritten.
		/// </summary>
		private void btnNewDic_Click(object sender, EventArgs e)
		{
			string name = txtbdName.Text.Trim();
			if (name.Length == 0)
			{
				MessageBox.Show(Form1.dm("CustomDicNameHelp"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string fileName = Vars.defaultAppPath + Form1.customDictionaryFilePath + name + "." + Form1.dictionaryFileExtension;
			if (!File.Exists(fileName))
			{
				c_CleverDictionary newDictionary = new c_CleverDictionary();
				newDictionary.name = name;
				newDictionary.description = txtbdNameDscr.Text.Trim();
				try
				{
					new ObjectXMLSerializer().Save(newDictionary, fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(Form1.dm("An error occurred while saving the file") + ": " + ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			ShowCustomDictionaries(FindCustomDictionaries());
			for (int i = 0; i < cbCustDics.Items.Count; i++)
			{
				if (((ComboBoxItem)cbCustDics.Items[i]).Contents == name)
				{
					cbCustDics.SelectedIndex = i;
					break;
				}
			}
			txtbdName.Text = "";
			txtbdNameDscr.Text = "";
		}

		/// <summary>
		/// Shows or hides the preview grid of the source table under tvSourceTable
		/// (tvSourceTable_BeforeSelect fills it). While it shows, the button sits between the tree
		/// and the grid and points down; hidden, it sits at the bottom again and points up.
		/// </summary>
		private void btnToggleDataPreview_Click(object sender, EventArgs e)
		{
			dataPreviewShown = !dataPreviewShown;
			PlaceDataPreview();
		}

		/// <summary>
		/// Puts the preview button and tvSourceTable around dgSourceTbl, which stays where its
		/// anchors put it, at the bottom of the source column.
		/// </summary>
		private void PlaceDataPreview()
		{
			const int gap = 6;
			if (dataPreviewShown)
			{
				btnToggleDataPreview.Top = dgSourceTbl.Top - gap - btnToggleDataPreview.Height;
				btnToggleDataPreview.Text = "˅";
			}
			else
			{
				btnToggleDataPreview.Top = dgSourceTbl.Bottom - btnToggleDataPreview.Height;
				btnToggleDataPreview.Text = "˄";
			}
			tvSourceTable.Height = btnToggleDataPreview.Top - gap - tvSourceTable.Top;
			dgSourceTbl.Visible = dataPreviewShown;
			if (dataPreviewShown)
			{
				dgSourceTbl.BringToFront();
			}
		}

		/// <summary>
		/// Choosing a destination value opens it, so the source values already mapped to it show.
		/// </summary>
		private void tvMap_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node != null && e.Node.Parent == null)
			{
				e.Node.Expand();
			}
		}

		/// <summary>
		/// Double-clicking a source value mapped under a destination value sends it back to the
		/// source list (MoveSelectedNodesFromDestination2Source). A destination value itself only
		/// opens or closes.
		/// </summary>
		private void tvMap_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Parent != null)
			{
				tvMap.SelectedNode = e.Node;
				MoveSelectedNodesFromDestination2Source();
				tvMapSource.Refresh();
			}
		}

		/// <summary>
		/// Choosing a source value selects the destination value that reads the same once both are
		/// normalized as AutoMatching compares them, so a transfer lands there. Without such a
		/// value the destination selection stays as it was. Only a choice made in the list itself
		/// counts: the moves and matches that remove source values, selected ones among them, run
		/// from buttons and keep the destination they work on.
		/// </summary>
		private void tvMapSource_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null || !tvMapSource.Focused)
			{
				return;
			}
			string sourceValue = cS_Data.QuickNormalize(e.Node.Text.ToLower().Trim(), true);
			foreach (TreeNode destinationNode in tvMap.Nodes)
			{
				if (cS_Data.QuickNormalize(destinationNode.Text.ToLower().Trim(), true) == sourceValue)
				{
					tvMap.SelectedNode = destinationNode;
					destinationNode.EnsureVisible();
					break;
				}
			}
		}

		/// <summary>
		/// Double-clicking a source value maps it alone to the selected destination value, with the
		/// same checks as MoveNodesFromSource2Destination. The checked values stay checked; their
		/// index keys are rebuilt because the removal shifts the indexes after it.
		/// </summary>
		private void tvMapSource_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (tvMap.SelectedNode == null)
			{
				MessageBox.Show(Form1.dm("NoDestinationSelectedNOde"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (tvMap.SelectedNode.Parent != null)
			{
				MessageBox.Show(Form1.dm("YouCannotAddChildrenToAchild"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// taken first: removing the selected source value selects another one
			TreeNode destinationNode = tvMap.SelectedNode;
			TreeNode sourceNode = e.Node;
			sourceNode.Remove();
			sourceNode.Checked = false;
			sourceNode.BackColor = Color.Empty;
			sourceNode.ForeColor = Color.Black;
			destinationNode.Nodes.Add(sourceNode);
			destinationNode.Expand();

			selectedLOVSourceNodes.Clear();
			foreach (TreeNode tn in tvMapSource.Nodes)
			{
				if (tn.Checked)
				{
					selectedLOVSourceNodes.Add(tn.Index, tn);
				}
			}
			tvMapSource.Refresh();
			tvMap.Refresh();
		}

		/// <summary>
		/// Every control goes where its anchors put it for the new size, the middle column of the
		/// table and field mapping panels keeps its width while the source and destination columns,
		/// with their headers and buttons, share the width left beside it, and the data preview
		/// keeps its state.
		/// </summary>
		private void uc_map2template_Resize(object sender, EventArgs e)
		{
			// LoadDBSchema puts bntImportIndb in btAddToProject's place when the CSV button is not
			// offered; it then stays in the destination column.
			bool importInCsvPlace = bntImportIndb.Left == btAddToProject.Left;
			ApplyAnchors(this);
			LayOutColumns(pnDataLoaded, 208,
				importInCsvPlace ? new Control[] { panel13, tvSource } : new Control[] { panel13, tvSource, bntImportIndb },
				new Control[] { pnMapTablesMenu, pnMapped, btnDeleteMapping, tvMappedTablesAndFields, cmbSelectExportTemplate },
				importInCsvPlace ? new Control[] { panel14, tvDestination, btAddToProject, bntImportIndb } : new Control[] { panel14, tvDestination, btAddToProject });
			LayOutColumns(pnProcessTables, 205,
				new Control[] { panel11, tvSourceTable, btnToggleDataPreview, dgSourceTbl },
				new Control[] { panel3, panel1, btnDeleteMappingInTable, tvMappedFields },
				new Control[] { panel12, tvDestinationTable, btnSaveChanges });
			PlaceDataPreview();
		}

		/// <summary>
		/// Keeps the designed bounds of every control on the screen and its panels that is not
		/// docked, with the client size of its parent, for ApplyAnchors.
		/// </summary>
		private void RecordDesignBounds(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c.Dock == DockStyle.None)
				{
					designBounds[c] = new Rectangle[] { c.Bounds, new Rectangle(Point.Empty, parent.ClientSize) };
				}
				if (c is Panel)
				{
					RecordDesignBounds(c);
				}
			}
		}

		/// <summary>
		/// Sets each control below parent to the bounds its anchors give from its designed place,
		/// as WinForms does: anchored to both sides it stretches, to one side it keeps its distance
		/// to that side, to neither it moves by half the change. Mono leaves out the controls that
		/// are hidden while the screen is resized, and most panels here are hidden until used.
		/// </summary>
		private void ApplyAnchors(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				Rectangle[] design = (Rectangle[])designBounds[c];
				if (design != null)
				{
					Rectangle b = design[0];
					int dw = parent.ClientSize.Width - design[1].Width;
					int dh = parent.ClientSize.Height - design[1].Height;
					int x = b.X, y = b.Y, w = b.Width, h = b.Height;
					if ((c.Anchor & AnchorStyles.Left) != 0)
					{
						if ((c.Anchor & AnchorStyles.Right) != 0) w += dw;
					}
					else if ((c.Anchor & AnchorStyles.Right) != 0) x += dw;
					else x += dw / 2;
					if ((c.Anchor & AnchorStyles.Top) != 0)
					{
						if ((c.Anchor & AnchorStyles.Bottom) != 0) h += dh;
					}
					else if ((c.Anchor & AnchorStyles.Bottom) != 0) y += dh;
					else y += dh / 2;
					if (w > 0 && h > 0)
					{
						c.Bounds = new Rectangle(x, y, w, h);
					}
				}
				if (c is Panel)
				{
					ApplyAnchors(c);
				}
			}
		}

		private static void LayOutColumns(Control panel, int middleWidth, Control[] left, Control[] middle, Control[] right)
		{
			const int gap = 8;
			int width = panel.ClientSize.Width;
			int sideWidth = (width - middleWidth - 4 * gap) / 2;
			if (sideWidth <= 0)
			{
				return;
			}
			int middleLeft = gap + sideWidth + gap;
			int rightLeft = middleLeft + middleWidth + gap;
			foreach (Control c in left)
			{
				c.SetBounds(gap, 0, sideWidth, 0, BoundsSpecified.X | BoundsSpecified.Width);
			}
			foreach (Control c in middle)
			{
				c.SetBounds(middleLeft, 0, middleWidth, 0, BoundsSpecified.X | BoundsSpecified.Width);
			}
			foreach (Control c in right)
			{
				c.SetBounds(rightLeft, 0, width - gap - rightLeft, 0, BoundsSpecified.X | BoundsSpecified.Width);
			}
		}

		/// <summary>
		/// Leaving the screen closes the fzp window if it is still open, as closing the value-list
		/// panel does. Nothing else is undone: mappings are saved to the project as they are made.
		/// </summary>
		private void uc_map2template_Leave(object sender, EventArgs e)
		{
			if (fzp != null && !fzp.IsDisposed)
			{
				fzp.Close();
			}
		}
		#endregion

		#region Value-list import
		/// <summary>
		/// Writes one value as a literal of the INSERT that ImportSelectedSourceNodes2DB sends to the
		/// destination (SQL Server) database. dataType is the column's .NET type name as
		/// clFields.pDataType holds it. A number is written bare when it parses ("1,5" as 1.5), a
		/// date as CONVERT(DATETIME, 'value', 103) as clFields.FormatForDatabase writes it for SQL
		/// Server, a boolean as 1 or 0; anything else, a number that does not parse included, is a
		/// quoted string with its quotes doubled. An empty value of a non-string type is null.
		/// </summary>
		private string FormatLovValue(string dataType, string value)
		{
			if (value == null)
			{
				return "null";
			}
			string trimmed = value.Trim();
			switch (dataType)
			{
				case "System.Byte":
				case "System.SByte":
				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
				case "System.UInt16":
				case "System.UInt32":
				case "System.UInt64":
				case "System.Single":
				case "System.Double":
				case "System.Decimal":
				{
					if (trimmed.Length == 0)
					{
						return "null";
					}
					string number = trimmed.Replace(",", ".");
					double parsed;
					if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
					{
						return number;
					}
					break;
				}
				case "System.DateTime":
				{
					if (trimmed.Length == 0)
					{
						return "null";
					}
					return "CONVERT(DATETIME, '" + trimmed.Replace("'", "''") + "', 103)";
				}
				case "System.Boolean":
				{
					if (trimmed.Length == 0)
					{
						return "null";
					}
					bool flag;
					if (bool.TryParse(trimmed, out flag))
					{
						return flag ? "1" : "0";
					}
					break;
				}
			}
			return "'" + value.Replace("'", "''") + "'";
		}
		#endregion

		#region Export dataset
		/// <summary>
		/// The project's mapping of the given destination template field, or null.
		/// </summary>
		private c_mapping FindFieldMapping(string destinationTable, string destinationField)
		{
			foreach (c_mapping m in Form1.CurrentProject.mappings)
			{
				if (m.DestinationTable == destinationTable && m.DestinationField == destinationField)
				{
					return m;
				}
			}
			return null;
		}

		/// <summary>
		/// The project table the destination template is mapped from: the source table of its first
		/// mapping, or null when it has none.
		/// </summary>
		private string FindSourceTableName(string DestinationTableName)
		{
			foreach (c_mapping m in Form1.CurrentProject.mappings)
			{
				if (m.DestinationTable == DestinationTableName)
				{
					return m.SourceTable;
				}
			}
			return null;
		}

		/// <summary>
		/// An empty dataset with one text column per template item, named by the item's Name (the
		/// names CreateInsertStatements fills its statements from), in template order. A required
		/// field that is neither calculated, mapped nor given a default value adds an error with no
		/// row number, which stops the export (CreateDatasetfromDefinition). The flag is the one
		/// FillDataset takes; both build the same dataset for a CSV file and for the database.
		/// </summary>
		private DataSet CreateDatasetSchema(string DestinationTableName, c_ctlReaderTemplate ctlr, ref ArrayList messages, bool forDatabase)
		{
			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add(DestinationTableName);
			foreach (c_ctlReaderTemplateItem item in ctlr.items)
			{
				if (!dt.Columns.Contains(item.Name))
				{
					dt.Columns.Add(item.Name, typeof(string));
				}
				if (item.IsRequiredField && !item.IsCalculatedField
					&& FindFieldMapping(DestinationTableName, item.Description) == null
					&& (item.DefaultValue == null || item.DefaultValue.Length == 0))
				{
					c_messageItem message = new c_messageItem();
					message.messageType = c_messageItem.Messagetype.error;
					message.messageText = Form1.dm("IncompleteMandatoryMappings", " ");
					message.relatedc_ctlReaderTemplateItem = item;
					messages.Add(message);
				}
			}
			return ds;
		}

		/// <summary>
		/// Adds one row to ds per row of the source table's dataset file. A mapped field takes the
		/// source value; a value-list field takes the key its LOV file maps the source value to. An
		/// empty value takes the item's default value, if any, and stays null otherwise. A source
		/// value the LOV file does not map is an error for a required field and a warning otherwise;
		/// a required field left empty is an error; both name their row. Calculated fields are then
		/// filled from their formula with TblExprEvaluator (C('NAME') reads another item's value).
		/// A last ROW_COUNT message holds the number of rows.
		/// </summary>
		private void FillDataset(ref DataSet ds, string SourceTableName, ref ArrayList messages, c_ctlReaderTemplate ctlr, bool forDatabase)
		{
			DataTable dt = ds.Tables[0];
			DataTable source = ReadDatasetFromFile(Form1.CurrentProject.projectFolder + "\\" + SourceTableName + "." + Form1.datasetFileExtension).Tables[0];

			Hashtable itemMappings = new Hashtable();
			Hashtable lovKeys = new Hashtable();
			foreach (c_ctlReaderTemplateItem item in ctlr.items)
			{
				c_mapping m = FindFieldMapping(dt.TableName, item.Description);
				if (m != null && !item.IsCalculatedField)
				{
					itemMappings[item] = m;
					if (m.IsLovMapping)
					{
						lovKeys[item] = LoadLovKeys(m.MappingFileName);
					}
				}
			}

			for (int rowNumber = 0; rowNumber < source.Rows.Count; rowNumber++)
			{
				DataRow sourceRow = source.Rows[rowNumber];
				DataRow row = dt.NewRow();
				foreach (c_ctlReaderTemplateItem item in ctlr.items)
				{
					string value = null;
					bool reported = false;
					c_mapping m = (c_mapping)itemMappings[item];
					if (m != null && source.Columns.Contains(m.SourceField))
					{
						value = sourceRow[m.SourceField].ToString();
						if (m.IsLovMapping && value.Length > 0)
						{
							string sourceValue = value;
							value = (string)((Hashtable)lovKeys[item])[sourceValue];
							if (value == null)
							{
								AddRowMessage(messages, item.IsRequiredField ? c_messageItem.Messagetype.error : c_messageItem.Messagetype.warning,
									rowNumber, Form1.dm("IsLovField") + ": " + item.Description + " = " + sourceValue, item);
								reported = true;
							}
						}
					}
					if ((value == null || value.Length == 0) && item.DefaultValue != null && item.DefaultValue.Length > 0)
					{
						value = item.DefaultValue;
					}
					if ((value == null || value.Length == 0) && item.IsRequiredField && !item.IsCalculatedField && !reported)
					{
						AddRowMessage(messages, c_messageItem.Messagetype.error, rowNumber, Form1.dm("IsRequiredField") + ": " + item.Description, item);
					}
					if (value != null && value.Length > 0)
					{
						row[item.Name] = value;
					}
				}
				dt.Rows.Add(row);
			}

			foreach (c_ctlReaderTemplateItem item in ctlr.items)
			{
				if (item.IsCalculatedField && item.CalculatedFieldFormula != null && item.CalculatedFieldFormula.Length > 0)
				{
					string formulaColumn = item.Name + "_formula";
					while (dt.Columns.Contains(formulaColumn))
					{
						formulaColumn += "_";
					}
					try
					{
						new TblExprEvaluator().InsertTblColWithExpr(dt, formulaColumn, item.CalculatedFieldFormula);
					}
					catch (ApplicationException ex)
					{
						// the evaluator names its error by message key
						throw new ApplicationException(item.Description + ": " + Form1.dm(ex.Message), ex);
					}
					foreach (DataRow row in dt.Rows)
					{
						row[item.Name] = row[formulaColumn];
					}
					dt.Columns.Remove(formulaColumn);
				}
			}

			c_messageItem rowCount = new c_messageItem();
			rowCount.messageType = c_messageItem.Messagetype.ROW_COUNT;
			rowCount.messageText = dt.Rows.Count.ToString();
			messages.Add(rowCount);
		}

		/// <summary>
		/// The source value -> key lookup of a LOV file: every value mapped to an entry that exists
		/// in the value-list table, the first entry winning. Values left unmapped in the file have
		/// no key. A file that cannot be read throws, and CreateDatasetfromDefinition reports it.
		/// </summary>
		private Hashtable LoadLovKeys(string lovFileName)
		{
			Hashtable keys = new Hashtable();
			c_LOV lov = (c_LOV)new ObjectXMLSerializer().Load(new c_LOV(), lovFileName);
			if (lov.Mappings != null)
			{
				foreach (c_LOVmapping lovMapping in lov.Mappings)
				{
					if (lovMapping.ExistsInLOVtable)
					{
						foreach (string mappedValue in lovMapping.mappedValues)
						{
							if (mappedValue != null && !keys.ContainsKey(mappedValue))
							{
								keys.Add(mappedValue, lovMapping.LOVid);
							}
						}
					}
				}
			}
			return keys;
		}

		private static void AddRowMessage(ArrayList messages, c_messageItem.Messagetype type, int rowNumber, string text, c_ctlReaderTemplateItem item)
		{
			c_messageItem message = new c_messageItem();
			message.messageType = type;
			message.rowNumber = rowNumber;
			message.messageText = text;
			message.relatedc_ctlReaderTemplateItem = item;
			messages.Add(message);
		}
		#endregion
	}
}
