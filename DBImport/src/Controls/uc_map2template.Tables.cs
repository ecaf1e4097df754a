/*
 * Runs the screen where a project's imported source tables are mapped onto a product's destination
 * templates. LoadDBSchema fills tvSource from the project's saved dataset schemas and
 * tvDestination from template files, then calls LoadMappings2UIForProject and FilterTemplates.
 * Choosing a table in each tree and mapping them copies both into the per-table trees
 * (tvSourceTable, tvDestinationTable, tvMappedFields) and seeds tvMappedFields from any existing
 * entry in tvMappedTablesAndFields. Saving is refused while a required destination field is
 * unmapped. Deleting a field mapping removes its value-list file, its project mapping entries and
 * its nodes, then resets the field's icons. The trees are matched to each other by node Text and
 * share state through node Tags and the fields plswaitFrm, foundDestinationTemplate and
 * showAllTemplates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

using DBImport.Classes;
using DBImport.Controls;
using DBImport.Data.Csharp;
using DBImport.Data.VB;

namespace DBImport.Controls
{
	public partial class uc_map2template : uc_Base
	{
		/// <summary>
		/// Only assigns each label, button and balloon tooltip the string Form1.dm returns for its
		/// key. LoadDBSchema later replaces bntImportIndb's text and tooltip when the product
		/// allows export to file, so those two values set here are only defaults.
		/// </summary>
		private void InitLabels()
		{
			//Labels
			lbTitle.Text = Form1.dm("FieldMapping");
			lbSelectSchemaFilePanel.Text = Form1.dm("DBImport.Controls.uc_map2template.SelectSchemaFileNewMsg");
			lbSourceTable.Text = Form1.dm("sourceDB");
			lbDestinationTable.Text = Form1.dm("destinationDB");
			btnLoadDBSchema.Text = Form1.dm("LoadDBSchema");
			balloonToolTip1.SetBalloonText(btnLoadDBSchema, Form1.dm("LoadDBSchemaHelp"));
			lbPleaseWait.Text = Form1.dm("pleaseWait");
			lbPleaseWait1.Text = Form1.dm("pleaseWait");
			//Map Tables
			lb_ResTitile.Text = Form1.dm("MappingTables");
			//Right click menu
			lbMapTablesMenu.Text = Form1.dm("MapTablesMenu");
			lbSourceTable2Map.Text = Form1.dm("SelectedSourceTable");
			lbDestinationTable2Map.Text = Form1.dm("SelectedDestinationTable");
			// The table-selection labels start at the 'none' text with no Tag. btnMapTables_Click
			// treats a null Tag as nothing chosen, and it resets the labels to this state after
			// each mapping.
			lbSrcTbl.Text = Form1.dm("none");
			lbDestTbl.Text = Form1.dm("none");
			btnMapTables.Text = Form1.dm("mapping");
			//Report pannel
			btnSaveChanges.Text = Form1.dm("saveChanges");
			balloonToolTip1.SetBalloonText(btnSaveChanges, Form1.dm("saveChanges4FieldAdditionHelp"));
			lbMappings.Text = Form1.dm("mappings");
			
			btAddToProject.Text = Form1.dm("CreateDataset");
			balloonToolTip1.SetBalloonText(btAddToProject, Form1.dm("CreateDatasetHelp"));
			
			btnDeleteMapping.Text = Form1.dm("DeleteMapping");
			balloonToolTip1.SetBalloonText(btnDeleteMapping, Form1.dm("DeleteMappingHelp"));
			
			
			btnDeleteMappingInTable.Text = Form1.dm("DeleteFieldMapping");
			balloonToolTip1.SetBalloonText(btnDeleteMappingInTable, Form1.dm("DeleteFieldMappingHelp"));
			
			lbReportTitle.Text = Form1.dm("ReportTitle");
			balloonToolTip1.SetBalloonText(btnHideReport, Form1.dm("HideReportHelp"));

			//panelProcessTables
			lbProcessTables.Text = Form1.dm("MappingFields");
			lbSourceTbl.Text = Form1.dm("sourceTable");
			lbDestinationTbl.Text = Form1.dm("destinationTable");
			lbMapFields.Text = Form1.dm("mapFields");
			lbSourceFieldLabel.Text = Form1.dm("sourceField");
			lbDestinationFieldLabel.Text = Form1.dm("destinationField");
			// The field labels use the 'noone' key, not 'none'. btnMapTables_Click resets them
			// with the same key.
			lbSourceField.Text = Form1.dm("noone");
			lbDestinationField.Text = Form1.dm("noone");
			btnMapFieldsDirect.Text = Form1.dm("MapFieldsDirect");
			balloonToolTip1.SetBalloonText(btnMapFieldsDirect, Form1.dm("MapFieldsDirectHelp"));

			lbMappedFields.Text = Form1.dm("mappedFields");
			lbInfoLOV.Text = Form1.dm("infoLOV");
			lbProcessLOV.Text = Form1.dm("processLOV");
			btnSaveLOV.Text = Form1.dm("saveLOV");
			balloonToolTip1.SetBalloonText(btnSaveLOV, Form1.dm("saveLOVHelp"));
			lbLOVSourcetbl.Text = Form1.dm("sourceTableLOV");
			lbLOVs.Text = Form1.dm("LOVs");
			lbLOVDestinationtbl.Text = Form1.dm("destinationTableLOV");
			lbLOVtable.Text = Form1.dm("TableLOV");
			lbLOVSourceField.Text = Form1.dm("LOVSourceField");
			lbLOVDestinationField.Text = Form1.dm("LOVDestinationField");
			lbLOVKey.Text = Form1.dm("LOVKey");
			lbLOVValue.Text = Form1.dm("LOVValue");
			lbLOVsSource.Text = Form1.dm("LOVsSource");
			balloonToolTip1.SetBalloonText(btnLOVSource2Dest, Form1.dm("LOVSource2DestHelp"));
			balloonToolTip1.SetBalloonText(btnLOVDest2Source, Form1.dm("LOVDest2SourceHelp"));
			balloonToolTip1.SetBalloonText(btnLOVSourceSelectedZoom, Form1.dm("LOVSourceSelectedZoomHelp"));
			balloonToolTip1.SetBalloonText(btnLOVDestinationSelect, Form1.dm("LOVDestinationSelect"));
			balloonToolTip1.SetBalloonText(btnHidetvMapSourceZoom, Form1.dm("HidetvMapSourceZoomHelp"));
			balloonToolTip1.SetBalloonText(btnAutoMatch, Form1.dm("btnAutoMatchHelp"));
			btnImportLOV2DB.Text = Form1.dm("ImportLOV2DB");
			balloonToolTip1.SetBalloonText(btnImportLOV2DB, Form1.dm("ImportLOV2DBHelp"));

			lbPleaseWaitAM.Text = Form1.dm("pleaseWait");
			btnStopAutoMatch.Text = Form1.dm("StopExecutionAM");

			lbCustDic.Text = Form1.dm("CustomDic");
			lbsdName.Text = Form1.dm("CustomDicName");
			balloonToolTip1.SetBalloonText(lbsdName, Form1.dm("CustomDicNameHelp"));
			balloonToolTip1.SetBalloonText(txtbdName, Form1.dm("CustomDicNameHelp"));
			lbsdDscr.Text = Form1.dm("CustomDicDscr");
			balloonToolTip1.SetBalloonText(lbsdDscr, Form1.dm("CustomDicDscrHelp"));
			balloonToolTip1.SetBalloonText(txtbdNameDscr, Form1.dm("CustomDicDscrHelp"));
			btnNewDic.Text = Form1.dm("NewCustomDic");
			balloonToolTip1.SetBalloonText(btnNewDic, Form1.dm("NewCustomDicHelp"));
      
			balloonToolTip1.SetBalloonText(cbActivateCustomDic, Form1.dm("ActivateCustomDicHelp"));

			balloonToolTip1.SetBalloonText(btnFilterTemplates, Form1.dm("uc_map2template.FilterTemplates.Help"));
			btnFilterTemplates.Text = Form1.dm("uc_map2template.FilterTemplates");

			btnShowSybols.Text = Form1.dm("DBImport.Controls.uc_ShowSymbols.Title");
			bntImportIndb.Text = Form1.dm("uc_map2template.ImportIndb");
			balloonToolTip1.SetBalloonText(bntImportIndb, Form1.dm("uc_map2template.ImportIndb.Help"));
            
			lbPluginExecLabel.Text = Form1.dm("pleaseWait");
			lbPluginExec.Text = Form1.dm("LookingForPlugins");

        }

		#region Load Tables/Schema
		/// <summary>
		/// Loads both sides for the current project. Product flags decide which action buttons
		/// appear. The source tree is filled on the UI thread before the wait dialog starts, and
		/// the destination templates are loaded while that dialog runs on its own thread. Mappings
		/// and the template filter come last, and only then are the filter button and the
		/// table-mapping menu enabled.
		/// </summary>
		private void LoadDBSchema()
		{

			if (((c_ProductInfoItem)Form1.Products[Form1.CurrentProject.productTag]).AllowExportToFile)
			{
				bntImportIndb.Text = Form1.dm("uc_map2template.ExportScripts");
				balloonToolTip1.SetBalloonText(bntImportIndb, Form1.dm("uc_map2template.ExportScripts.Help"));
			}

			lb_ResTitile.Text = ((c_ProductInfoItem)Form1.Products[Form1.CurrentProject.productTag]).ProductName + " : " + Form1.dm("MappingTables");
            
			pnDataLoaded.Visible = true;

			bntImportIndb.Visible = ((c_ProductInfoItem)Form1.Products[Form1.CurrentProject.productTag]).AllowSendToDatabase;
			btAddToProject.Visible = ((c_ProductInfoItem)Form1.Products[Form1.CurrentProject.productTag]).AllowExportInCSV;
			// When only the database button is shown, it takes over the CSV button's size and
			// location, so no empty slot is left where btAddToProject would sit.
			if (!btAddToProject.Visible & bntImportIndb.Visible)
			{
				bntImportIndb.Size = btAddToProject.Size;
				bntImportIndb.Location = btAddToProject.Location;
			}

			this.Refresh();
			LoadSourceDatabase();

			// The wait dialog runs modally on its own thread through PleaseWaitFormThreadProc. The
			// short sleep gives that thread time to create the form before the long template load
			// starts. LoadDestinationTemplates closes the dialog at its end.
			plswaitFrm = new PleaseWaitForm();
			waitWndThread = new Thread(PleaseWaitFormThreadProc);
			waitWndThread.Start();
			Thread.Sleep(50);
			this.Refresh();

			// The product tag names the template subfolder, so each product reads only its own
			// templates.
			LoadDestinationTemplates(Form1.CurrentProject.productTag.ToString());
			LoadMappings2UIForProject();

			FilterTemplates(showAllTemplates);
			btnFilterTemplates.Enabled = true;

			pnMapTablesMenu.Visible = true;

		}

		/// <summary>
		/// Rebuilds tvDestination from every template file with the configured extension, reading
		/// from the template folder or from a subfolder of it. Each file is deserialized into a
		/// c_ctlReaderTemplate, initialised, and stored as the Tag of its top node. Its
		/// non-calculated items become child nodes tagged with the c_ctlReaderTemplateItem itself,
		/// which later code casts back to check the required and LOV flags. The method also
		/// re-reads the project's destination schema and caches its connection string and
		/// catalogue.
		/// </summary>
		public void LoadDestinationTemplates(string subfolder)
		{
			try
			{
			tvDestination.Nodes.Clear();
			this.Refresh();

			Form1.CurrentProject.ReadDBShema();
			_connectionString = Form1.CurrentProject.destinationDB.VConnectionString;
			_catalogue = Form1.CurrentProject.destinationDB.VDBname;

			tvDestination.ImageList = this.ILFields;
			tvDestination.ImageIndex = 0;
			this.Refresh();

			int i = 0;
			string msg = Form1.dm("tables") + ":";

			string folder = Form1.templateFilePath;
			string ext = Form1.templateFileExtension;
			// A null or empty subfolder reads the template folder itself. For example, template
			// path 'T' with subfolder '3' reads from 'T\3'.
			if (subfolder != null && subfolder.Length > 0)
			{
				folder = folder + "\\" + subfolder;
			}


			DirectoryInfo d = new DirectoryInfo(folder);
			// GetFiles throws if the folder does not exist. The order in which it returns files is
			// the order in which the template nodes are added.
			foreach (FileInfo fi in d.GetFiles("*." + ext))
			{
				ObjectXMLSerializer dl = new ObjectXMLSerializer();
				c_ctlReaderTemplate rt = new c_ctlReaderTemplate();

				rt = (c_ctlReaderTemplate)dl.Load(rt, fi.FullName);

				TreeNode tn = new TreeNode();
				tn.Text = rt.name;
				// InitctlReader runs before the template goes into the Tag, so every later reader
				// of the Tag gets the initialised object.
				rt.InitctlReader();
				tn.Tag = rt;

				if (rt.IsHelperTemplate)
				{
					tn.ImageIndex = 11;
					tn.SelectedImageIndex = 11;
				}
				else
				{
					tn.ImageIndex = 0;
					tn.SelectedImageIndex = 0;
				}


				IEnumerator myEnumerator = rt.items.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					// Calculated fields get no node, so they cannot be picked or mapped here, and
					// IsMandatoryMappingMissing never checks them.
					if (((c_ctlReaderTemplateItem)(myEnumerator.Current)).IsCalculatedField == false)
					{

						TreeNode tn1 = new TreeNode();
						tn1.Text = ((c_ctlReaderTemplateItem)(myEnumerator.Current)).Description;
						tn1.Tag = myEnumerator.Current;
						// The icon pair is chosen by flags: LOV and required gives 7/8, LOV only
						// gives 5/6, required only gives 9/10, and any other field gives 1/2.
						// DeleteFieldMapping restores the same pairs in two places, so all three
						// must change together.
						if (((c_ctlReaderTemplateItem)(myEnumerator.Current)).IsLovField)
						{
							if (((c_ctlReaderTemplateItem)(myEnumerator.Current)).IsRequiredField)
							{
								tn1.ImageIndex = 7;
								tn1.SelectedImageIndex = 8;
							}
							else
							{
								tn1.ImageIndex = 5;
								tn1.SelectedImageIndex = 6;
							}
						}
						else if (((c_ctlReaderTemplateItem)(myEnumerator.Current)).IsRequiredField)
						{
							tn1.ImageIndex = 9;
							tn1.SelectedImageIndex = 10;
						}
						else
						{
							tn1.ImageIndex = 1;
							tn1.SelectedImageIndex = 2;
						}
						tn.Nodes.Add(tn1);
					}
				}
				tvDestination.Nodes.Add(tn);
				this.Refresh();

				// The counter only drives the progress label. For example, after the third file
				// the label shows the 'tables' text followed by ':3'.
				i++;
				lbPleaseWait.Text = msg + i;
			}

			lbPleaseWait.Text = Form1.dm("pleaseWait");
			}
			finally
			{
			if (plswaitFrm.InvokeRequired)
			{
				myDelegate d2 = new myDelegate(ClosePleaseWaitForm);
				plswaitFrm.Invoke(d2, new object[] { });
			}
			}
		}
        
		/// <summary>
		/// Runs on waitWndThread. ShowDialog keeps that thread in the form's own message loop until
		/// the form is closed, and then the thread ends.
		/// </summary>
		private void PleaseWaitFormThreadProc()
		{
			plswaitFrm.ShowDialog();
		}

		/// <summary>
		/// Reached through Invoke at the end of a load, to end the wait dialog and let
		/// waitWndThread finish.
		/// </summary>
		private void ClosePleaseWaitForm()
		{
			plswaitFrm.Close();
		}

		/// <summary>
		/// Fills tvDestination from the destination database's tables rather than from template
		/// files. Each table gives one node tagged true, with one child per column whose Tag is the
		/// table name string, not a template item. Unlike LoadDestinationTemplates, this method
		/// starts its own wait dialog.
		/// </summary>
		public void LoadDestinationDatabase()
		{
			plswaitFrm = new PleaseWaitForm();
			waitWndThread = new Thread(PleaseWaitFormThreadProc);
			waitWndThread.Start();
			Thread.Sleep(50);
			this.Refresh();

			Form1.CurrentProject.ReadDBShema();
			_connectionString = Form1.CurrentProject.destinationDB.VConnectionString;
			_catalogue = Form1.CurrentProject.destinationDB.VDBname;

			tvDestination.Nodes.Clear();
			this.Refresh();
			tvDestination.ImageList = this.ILFields;
			tvDestination.ImageIndex = 0;

			// clDatabase is built from the connection string and catalogue cached just above, so
			// ReadDBShema must run before this line.
			IDictionaryEnumerator myEnumerator = new clDatabase(this._connectionString, cboEnums.DATABASE_TYPE.ORACLE, this._catalogue).pTables.GetEnumerator();
			int i = 0;
			this.Refresh();
			string msg = Form1.dm("tables") + ":";

			while (myEnumerator.MoveNext())
			{
				TreeNode tn = new TreeNode();
				tn.Text = ((clTable)(myEnumerator.Value)).VCTableName;
				tn.Tag = true;
				tn.ImageIndex = 0;

				foreach (clFields _field in ((clTable)(myEnumerator.Value)).pFields.Values)
				{
					TreeNode tn1 = new TreeNode();
					tn1.Text = _field.pColumnName;
					tn1.Tag = tn.Text;
					tn1.ImageIndex = 1;
					tn1.SelectedImageIndex = 2;
					tn.Nodes.Add(tn1);
				}
				tvDestination.Nodes.Add(tn);
				this.Refresh();

				i++;
				lbPleaseWait.Text = msg + i;
			}

			lbPleaseWait.Text = Form1.dm("pleaseWait");
			if (plswaitFrm.InvokeRequired)
			{
				myDelegate d = new myDelegate(ClosePleaseWaitForm);
				this.Invoke(d, new object[] { });
			}
		}

		/// <summary>
		/// Builds tvSource from the project's imported tables without any database call. Each
		/// table's field names and types come from its saved schema file in the project folder.
		/// Table nodes are tagged true. Each field node carries a sourceFieldTag holding its table
		/// name and .NET type, which is also the type that
		/// checkIfDestinationTableCanMap2SourceTable and tvMappedTablesAndFields_AfterSelect expect
		/// on mapped-field nodes.
		/// </summary>
		public void LoadSourceDatabase()
		{
			tvSource.Nodes.Clear();
			this.Refresh();
			tvSource.ImageList = this.ILFields;
			tvSource.ImageIndex = 0;

			int i = 0;
			string msg = Form1.dm("tables") + ":";
			foreach (c_projectTable t in Form1.CurrentProject.tables)
			{
				TreeNode tn = new TreeNode();
				tn.Text = t.name;
				tn.Tag = true;
				tn.ImageIndex = 0;

				// The returned dictionary maps field name to System.Type. The key becomes the node
				// text, and the value is cast to Type, so a value of any other kind throws here.
				IDictionaryEnumerator en = t.GetFieldsForTableUsingXMLSchema(Form1.CurrentProject.projectFolder, Form1.datasetFileExtension).GetEnumerator();
				while (en.MoveNext())
				{
					TreeNode tn1 = new TreeNode();
					tn1.Text = en.Key.ToString();
					sourceFieldTag _tag = new sourceFieldTag();
					_tag._tableName = t.name;
					_tag._type = (System.Type)en.Value;
					tn1.Tag = _tag;
					tn1.ImageIndex = 1;
					tn1.SelectedImageIndex = 2;
					tn.Nodes.Add(tn1);
				}

				tvSource.Nodes.Add(tn);
				this.Refresh();

				i++;
			}
		}
		#endregion//Load Tables/Schema

		#region Save Changes
		/// <summary>
		/// Returns true as soon as one required field of the open destination template has no
		/// top-level node with the same Text in tvMappedFields. Matching is by display text only;
		/// for example, a required 'Code' field is satisfied by any mapped node titled 'Code'. It
		/// reads tvDestinationTable.Nodes[0], so a template must already be open through
		/// SetUpTableMapping.
		/// </summary>
		private bool IsMandatoryMappingMissing()
		{
			bool missing = false;
			bool mapped = false;
			foreach (TreeNode tn in tvDestinationTable.Nodes[0].Nodes)
			{
				mapped = false;
				foreach (TreeNode mf in tvMappedFields.Nodes)
				{
					if (mf.Text == tn.Text)
					{
						mapped = true;
						break;
					}
				}
				// Optional unmapped fields are ignored. The loop stops at the first required gap,
				// because one gap is enough to block saving.
				if (!mapped && ((c_ctlReaderTemplateItem)tn.Tag).IsRequiredField)
				{
					missing = true;
					break;
				}
			}
			return missing;
		}

		/// <summary>
		/// Stops with an error while any required field is unmapped. Otherwise it calls
		/// AddMappings2MappingTreeview, then clears tvMappedTablesAndFields so that
		/// LoadMappings2UIForProject refills it from an empty tree.
		/// </summary>
		private void SaveChanges()
		{
			if (IsMandatoryMappingMissing())
			{
				MessageBox.Show(Form1.dm("IncompleteMandatoryMappings", "\n"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			AddMappings2MappingTreeview();
			tvMappedTablesAndFields.Nodes.Clear();
			LoadMappings2UIForProject();
		}
		#endregion//Save Changes

		#region Event Handlers
		/// <summary>
		/// Sends the report panel back, hides it and drops its nodes, so the next report starts
		/// empty.
		/// </summary>
		private void btnHideReport_Click(object sender, EventArgs e)
		{
			panelReport.SendToBack();
			panelReport.Visible= false;
			tvReport.Nodes.Clear();
		}

		private void btnFilterDestnation_Click(object sender, EventArgs e)
		{
		}

		private void btnFilterSource_Click(object sender, EventArgs e)
		{
		}

		private void uc_map2template_Enter(object sender, EventArgs e)
		{
			if (!initialized)
			{
				initialized = true;
			}
		}

		private void btnLoadDBSchema_Click(object sender, EventArgs e)
		{
			LoadDBSchema();
		}

		/// <summary>
		/// Whether a table or one of its fields is clicked, the table node's text and Tag are
		/// taken, so lbSrcTbl always names a table. For a source table, the Tag is the true set in
		/// LoadSourceDatabase.
		/// </summary>
		private void tvSource_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node.Parent == null)
			{
				lbSrcTbl.Text = e.Node.Text;
				lbSrcTbl.Tag = e.Node.Tag;
			}
			else
			{
				lbSrcTbl.Text = e.Node.Parent.Text;
				lbSrcTbl.Tag = e.Node.Parent.Tag;
			}
		}

		/// <summary>
		/// The same rule applies on the destination side: clicking a field selects its template,
		/// and lbDestTbl's Tag becomes the template node's Tag.
		/// </summary>
		private void tvDestination_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node.Parent == null)
			{
				lbDestTbl.Text = e.Node.Text;
				lbDestTbl.Tag = e.Node.Tag;
			}
			else
			{
				lbDestTbl.Text = e.Node.Parent.Text;
				lbDestTbl.Tag = e.Node.Parent.Tag;
			}
		}

		/// <summary>
		/// Opens the field-mapping panel for the chosen pair of tables, and both label Tags must be
		/// set. A destination already mapped from another source table is refused. One already
		/// mapped from the same table reopens without automatic simple mappings. A new one gets
		/// AddAutoSimpleMapping, with a notice if that call reports it used automatic options.
		/// Afterwards both selections are cleared, so the next mapping must pick both tables again.
		/// </summary>
		private void btnMapTables_Click(object sender, EventArgs e)
		{
			if (lbSrcTbl.Tag != null & lbDestTbl.Tag != null)
			{
				// When the destination node is not known to be selected, it is looked up by
				// lbDestTbl's text, which can switch the tree to show all templates.
				if (!foundDestinationTemplate || tvDestination.SelectedNode == null || tvDestination.SelectedNode.Parent != null)
				{
					FindAndSelectDestinationNode(tvDestination);
				}
				bool continueMapping = true;
				// Mapping to the template whose dbTableName is 'ACCT' asks for confirmation first.
				// Answering No leaves everything unchanged.
				if (((c_ctlReaderTemplate)tvDestination.SelectedNode.Tag).dbTableName == "ACCT" && (DialogResult.No == MessageBox.Show(Form1.dm("LogistPlanOrderingWarning"), Form1.dm("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)))
				{
					continueMapping = false;
				}
				if (continueMapping)
				{
					lbSourceField.Text = Form1.dm("noone");
					lbDestinationField.Text = Form1.dm("noone");

					bool doNotMapSimpleFields = false;

					if (!checkIfDestinationTableCanMap2SourceTable(lbSrcTbl.Text, lbDestTbl.Text))
					{
						MessageBox.Show(Form1.dm("DestinationTableCannotMap2SourceTable"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (checkIfDestinationTableIsMapped(lbDestTbl.Text))
					{
						doNotMapSimpleFields = true;
					}

					// SetUpTableMapping must run before the selections are cleared below, because
					// it clones the nodes currently selected in tvSource and tvDestination.
					btnLoadDBSchema.Enabled = false;
					pnDataLoaded.SendToBack();
					pnProcessTables.Visible = true;
					pnProcessTables.BringToFront();
					this.Refresh();
					SetUpTableMapping();
					lbSrcTbl.Text = Form1.dm("none");
					lbSrcTbl.Tag = null;
					lbDestTbl.Text = Form1.dm("none");
					lbDestTbl.Tag = null;
					tvSource.SelectedNode = null;
					tvDestination.SelectedNode = null;
					this.Refresh();
					if (!doNotMapSimpleFields)
					{
						bool autoOptionsUsed = AddAutoSimpleMapping();
						if (autoOptionsUsed)
						{
							MessageBox.Show(Form1.dm("AutoSimpleMappingNotification"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			}
			else
			{
				MessageBox.Show(Form1.dm("youShouldSelectSourceAndDestinationTables"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Allows the pair when the destination has no entry in tvMappedTablesAndFields, or when
		/// its entry came from the same source table. The source table is read from the
		/// sourceFieldTag on the first field node under the mapping's first child. For example,
		/// destination 'A' already mapped from 'S1' allows 'S1' and refuses 'S2'. If several nodes
		/// share the destination name, the last one found decides.
		/// </summary>
		bool checkIfDestinationTableCanMap2SourceTable(string sourceTblName, string destinationTblName)
		{
			bool schemaFound = false;
			TreeNode mappedSchema = null;
			foreach (TreeNode tn in tvMappedTablesAndFields.Nodes)
			{
				if (tn.Text == destinationTblName)
				{
					mappedSchema = tn;
					schemaFound = true;
				}

			}
			bool tableBeingMapped = false;
			if (schemaFound)
			{
				tableBeingMapped = ((sourceFieldTag)mappedSchema.Nodes[0].Nodes[0].Tag)._tableName == sourceTblName;
			}
			return (!schemaFound || tableBeingMapped);
		}

		/// <summary>
		/// Reports whether any top-level mapping node carries the destination's name. The loop
		/// keeps scanning after a hit, but the result does not change.
		/// </summary>
		bool checkIfDestinationTableIsMapped(string destinationTblName)
		{
			bool found = false;
			foreach (TreeNode tn in tvMappedTablesAndFields.Nodes)
			{
				if (tn.Text == destinationTblName)
				{
					found = true;
				}
			}
			return (found);
		}

		private void btnSaveChanges_Click(object sender, EventArgs e)
		{
			SaveChanges();
		}

		/// <summary>
		/// Each click flips between all templates and the filtered set.
		/// FindAndSelectDestinationNode can force showAllTemplates to true, and the next click then
		/// switches back to the filtered set.
		/// </summary>
		private void btnFilterTemplates_Click(object sender, EventArgs e)
		{
			showAllTemplates = !showAllTemplates;
			FilterTemplates(showAllTemplates);
		}

		/// <summary>
		/// Walks up at most two levels to the destination-table node, whatever depth was clicked.
		/// It then syncs the labels, the export template combo and both main trees to that mapping.
		/// The source name is read the same way as in checkIfDestinationTableCanMap2SourceTable. If
		/// the node holds no field or has an unexpected Tag, the exception is swallowed and
		/// lbSrcTbl keeps its old text.
		/// </summary>
		private void tvMappedTablesAndFields_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode tn;
			if (e.Node.Parent == null)
			{
				tn = e.Node;

			}
			else
			{
				tn = e.Node.Parent;
				if (tn.Parent != null)
				{
					tn = tn.Parent;
				}
			}
			lbDestTbl.Text = tn.Text;

			try
			{
				lbSrcTbl.Text = ((sourceFieldTag)(tn.Nodes[0].Nodes[0].Tag))._tableName;
			}
			catch
			{
			}
			// The combo item is found by exact match on the destination table's text.
			cmbSelectExportTemplate.SelectedItem = cmbSelectExportTemplate.Items[cmbSelectExportTemplate.FindStringExact(lbDestTbl.Text)];

			// Only top-level source nodes are compared, so a table node is selected. Setting
			// SelectedNode raises tvSource_AfterSelect, which also sets lbSrcTbl's Tag, and the
			// destination lookup below sets lbDestTbl's Tag the same way.
			foreach (TreeNode tns in tvSource.Nodes)
			{
				if (tns.Text == lbSrcTbl.Text)
				{
					tvSource.SelectedNode = tns;
					break;
				}
			}
			FindAndSelectDestinationNode(tvDestination);
		}

		/// <summary>
		/// Selects the top-level template node whose text equals lbDestTbl.Text and records the
		/// result in foundDestinationTemplate. At most two passes run. If the first misses,
		/// showAllTemplates is set and FilterTemplates runs, so a helper template hidden on pass
		/// one can be selected on pass two. If both passes miss, the flag stays false and the
		/// selection is left as it was.
		/// </summary>
		private void FindAndSelectDestinationNode(System.Windows.Forms.TreeView tvDest)
		{
			int x = 0;
			foundDestinationTemplate = false;
			do
			{
				x++;//if destination template is not found on the first pass force all templates to show on the second
				//i.e. for the case where the customerscommercial template should be selected from the hidden helper templates
				foreach (TreeNode tns in tvDest.Nodes)
				{
					if (tns.Text == lbDestTbl.Text)
					{
						tvDest.SelectedNode = tns;
						foundDestinationTemplate = true;
						break;
					}
				}
				if (!foundDestinationTemplate)
				{
					showAllTemplates = true;
					FilterTemplates(showAllTemplates);
				}
			} while (!foundDestinationTemplate && x < 2);
		}

		private void btnShowSybols_Click(object sender, EventArgs e)
		{
			// will be called when SYMBOL menu is activeated 
			uc_ShowSymbols ftm = new uc_ShowSymbols();
			frmPopUp pp = new frmPopUp(ftm, Form1.dm("DBImport.Controls.uc_ShowSymbols.Title"), "Exit");
			pp.ShowDialog(this);
			return;
		}
		#endregion//Event Handlers

		#region Mapping process
		/// <summary>
		/// Fills the three per-table trees from the current selections. It clones the selected
		/// source and destination table nodes, with a selected field resolving to its table, and
		/// copies the field nodes already recorded under the matching destination in
		/// tvMappedTablesAndFields. Cloning leaves the main trees untouched but keeps each node's
		/// Tag, which DeleteFieldMapping and IsMandatoryMappingMissing cast to template items. Both
		/// tvSource and tvDestination must have a selected node when this runs.
		/// </summary>
		private void SetUpTableMapping()
		{

			tvSourceTable.Nodes.Clear();
			tvDestinationTable.Nodes.Clear();
			tvMappedFields.Nodes.Clear();

			TreeNode tnSource;
			if (tvSource.SelectedNode.Parent == null)
			{
				tnSource = tvSource.SelectedNode.Clone() as TreeNode;
			}
			else
			{
				tnSource = tvSource.SelectedNode.Parent.Clone() as TreeNode;
			}
			tvSourceTable.Nodes.Add(tnSource);
			LoadSourceTableDataset(tnSource.Text);
			tvSourceTable.ExpandAll();

			TreeNode tnDestinaion;
			if (tvDestination.SelectedNode.Parent == null)
			{
				tnDestinaion = tvDestination.SelectedNode.Clone() as TreeNode;
			}
			else
			{
				tnDestinaion = tvDestination.SelectedNode.Parent.Clone() as TreeNode;
			}
			tvDestinationTable.Nodes.Add(tnDestinaion);
			LoadDestinationTableDataset(tnDestinaion.Text);
			tvDestinationTable.ExpandAll();

			foreach (TreeNode mappingNode in tvMappedTablesAndFields.Nodes)
			{
				if (mappingNode.Parent == null && mappingNode.Text == tvDestination.SelectedNode.Text)
				{
					foreach (TreeNode fieldNode in mappingNode.Nodes)
					{
						tvMappedFields.Nodes.Add((TreeNode)fieldNode.Clone());
					}
				}
			}
		}

		/// <summary>
		/// Reads the table's saved dataset file from the project folder and shows its first table
		/// in dgSourceTbl. For example, table 'Orders' reads 'Orders' plus a dot and the dataset
		/// extension.
		/// </summary>
		private void LoadSourceTableDataset(string tableName)
		{
			string xmlSchema = Form1.CurrentProject.projectFolder + "\\" + tableName + "." + Form1.datasetFileExtension;
			DataSet ds = ReadDatasetFromFile(xmlSchema);
			dgSourceTbl.DataSource = ds.Tables[0];
		}

		private void LoadDestinationTableDataset(string tableName)
		{
			//no dataset...we only dealing with templates here
		}
		#endregion//Mapping process

		#region Delete Field Mapping

		/// <summary>
		/// Deletes the selected field mapping after confirmation and keeps every view in step. It
		/// resets the field's icon in tvDestinationTable, deletes the value-list file for a LOV
		/// field, removes the matching project mappings and saves the project. It then removes the
		/// field node from tvMappedFields and tvMappedTablesAndFields and resets the icon in
		/// tvDestination. The field is found through the selection's top node, whose Tag must be a
		/// c_ctlReaderTemplateItem.
		/// </summary>
		private void DeleteFieldMapping()
		{
			if (tvMappedFields.SelectedNode != null)
			{
				TreeNode tnParent = null;
				if (tvMappedFields.SelectedNode.Parent != null)
				{
					// A nested selection is passed up through FindNodeTopParent; a top-level
					// selection is used as it is.
					tnParent = FindNodeTopParent(tvMappedFields.SelectedNode.Parent);
				}
				else
				{
					tnParent = tvMappedFields.SelectedNode;
				}
				bool isLOV = ((c_ctlReaderTemplateItem)tnParent.Tag).IsLovField;
				string column = ((c_ctlReaderTemplateItem)tnParent.Tag).Description;
				if (MessageBox.Show(Form1.dm("doYouWantToDeleteMappedField", column), Form1.dm("confirmDeleteAction"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					foreach (TreeNode tn in tvDestinationTable.Nodes[0].Nodes)
					{
						if (tn.Text == tnParent.Text)
						{
							// The icon reverts to the unmapped pair for the field's flags, the
							// same choice LoadDestinationTemplates makes.
							if (((c_ctlReaderTemplateItem)tnParent.Tag).IsLovField)
							{
								if (((c_ctlReaderTemplateItem)tnParent.Tag).IsRequiredField)
								{
									tn.ImageIndex = 7;
									tn.SelectedImageIndex = 8;
								}
								else
								{
									tn.ImageIndex = 5;
									tn.SelectedImageIndex = 6;
								}
							}
							else if (((c_ctlReaderTemplateItem)tnParent.Tag).IsRequiredField)
							{
								tn.ImageIndex = 9;
								tn.SelectedImageIndex = 10;
							}
							else
							{
								tn.ImageIndex = 1;
								tn.SelectedImageIndex = 2;
							}
						}
					}
					// Only one value-list file is deleted: the first whose destination table and
					// field match, after which the loop stops. When nothing matches, every file in
					// the mapping folder is loaded.
					if (isLOV)
					{
						string folder = Form1.CurrentProject.projectFolder;
						string subfolder = Form1.mappingFolderName;
						string ext = Form1.mappingFileExtension;
						DirectoryInfo d = new DirectoryInfo(folder + "\\" + subfolder);
						foreach (FileInfo fi in d.GetFiles("*." + ext))
						{

							ObjectXMLSerializer dl = new ObjectXMLSerializer();
							c_LOV l = new c_LOV();

							l = (c_LOV)dl.Load(l, fi.FullName);
							if (l.dataDestinationTable == tvDestinationTable.Nodes[0].Text
								&& l.dataDestinationField == ((c_ctlReaderTemplateItem)tnParent.Tag).Description)
							{
								System.IO.File.Delete(fi.FullName);
								break;
							}
						}
					}
					//delete from list of mappings
					ArrayList al = new ArrayList();
					// Matches are collected in al and removed in a second loop, because changing a
					// standard collection while foreach enumerates it throws. Every mapping for
					// this table and field is removed, not just the first.
					foreach (c_mapping m in Form1.CurrentProject.mappings)
					{

						if (m.DestinationTable == tvDestinationTable.Nodes[0].Text
							&& m.DestinationField == ((c_ctlReaderTemplateItem)tnParent.Tag).Description)
						{
							al.Add(m);
						}
					}
					foreach (c_mapping m in al)
					{
						Form1.CurrentProject.mappings.Remove(m);
					}
					al.Clear();

					// The project is saved right away, so the deletion is kept even if other
					// changes on the screen are never saved. The path is Form1.projectFilePath
					// followed directly by the project's filename.
					ObjectXMLSerializer sl = new ObjectXMLSerializer();
					sl.Save(Form1.CurrentProject, Form1.projectFilePath + Form1.CurrentProject.filename);

					//Remove mapping from tree:
					int index = -1;
					// tnMappedFieldKey stays null when the field is not in tvMappedFields. In that
					// case no report or template node matches below, because a TreeNode's Text is
					// never null.
					string tnMappedFieldKey = null;
					//in list of mapped fields
					foreach (TreeNode tn in tvMappedFields.Nodes)
					{
						if (tn.Text == tnParent.Text)
						{
							tnMappedFieldKey = tn.Text;
							index = tn.Index;
							break;
						}
					}
					if (index > -1)
					{
						tvMappedFields.Nodes.RemoveAt(index);
					}
					// in mapping report
					string destinationTable = tvDestinationTable.Nodes[0].Text;
					index = -1;
					int tblIndex = -1;
					foreach (TreeNode tn in tvMappedTablesAndFields.Nodes)
					{
						if (tn.Text == destinationTable)
						{
							tblIndex = tn.Index;
							break;
						}
					}
					if (tblIndex > -1)
					{
						foreach (TreeNode tn in tvMappedTablesAndFields.Nodes[tblIndex].Nodes)
						{
							if (tn.Text == tnMappedFieldKey)
							{
								index = tn.Index;
								break;
							}
						}
						if (index > -1)
						{
							tvMappedTablesAndFields.Nodes[tblIndex].Nodes.RemoveAt(index);
						}
					}
					//reset icon in template tree
					TreeNode tnDestinationTemplate = null;
					foreach (TreeNode tn in tvDestination.Nodes)
					{
						if (tn.Text == destinationTable)
						{
							tnDestinationTemplate = tn;
							break;
						}
					}
					if (tnDestinationTemplate != null)
					{
						//in templates list
						foreach (TreeNode tn in tnDestinationTemplate.Nodes)
						{
							if (tn.Text == tnMappedFieldKey)
							{
								if (((c_ctlReaderTemplateItem)tnParent.Tag).IsLovField)
								{
									if (((c_ctlReaderTemplateItem)tnParent.Tag).IsRequiredField)
									{
										tn.ImageIndex = 7;
										tn.SelectedImageIndex = 8;
									}
									else
									{
										tn.ImageIndex = 5;
										tn.SelectedImageIndex = 6;
									}
								}
								else if (((c_ctlReaderTemplateItem)tnParent.Tag).IsRequiredField)
								{
									tn.ImageIndex = 9;
									tn.SelectedImageIndex = 10;
								}
								else
								{
									tn.ImageIndex = 1;
									tn.SelectedImageIndex = 2;
								}
							}
						}
					}
				}
			}
			else
			{
				// With nothing selected, the method only shows a warning and deletes nothing.
				MessageBox.Show(Form1.dm("noItemSelected"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion//Delete Field Mapping
	}
}
