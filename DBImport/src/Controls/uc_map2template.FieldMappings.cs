/*
 * Lets a user pair source fields with destination template fields, either as a simple copy or as a
 * coded field mapped through a value list (LOV) read from the destination database, and keeps the
 * trees, the project's mapping list and the project file consistent. Field pairs first collect in
 * tvMappedFields, flagged by fieldsAddedButNotSaved, and move into tvMappedTablesAndFields only
 * when AddMappings2MappingTreeview runs. LOV mapping stores the chosen table and field names in
 * the LOV_ fields, then InitLovPanel loads the destination value list into tvMap. Deleting a table
 * mapping reverses all of this: icons, LOV files, project entries, tree node and export combobox
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using DBImport.Classes;
using DBImport.Data.Csharp;
using System.Data.OleDb;
using TreeViewUtilities;
namespace DBImport.Controls
{
	public partial class uc_map2template : uc_Base
	{
		#region mapping related GUI

		/// <summary>
		/// true puts every hidden helper template back at the end of tvDestination and empties the
		/// store; false moves all helper template roots out of the tree into hiddenHelperTemplates,
		/// whose keys are the nodes and whose values are null.
		/// </summary>
		private void FilterTemplates(bool showHelperTemplates)
		{
			if (showHelperTemplates == true) {
				IDictionaryEnumerator myEnumerator = hiddenHelperTemplates.GetEnumerator();
				while (myEnumerator.MoveNext()) {
					tvDestination.Nodes.Add((TreeNode)myEnumerator.Key);
				}
				hiddenHelperTemplates.Clear();
				btnFilterTemplates.Text = Form1.dm("uc_map2template.FilterTemplatesOn");
			} else {
				foreach (TreeNode destinationTableNode in tvDestination.Nodes) {
					this.tvDestination.SelectedNode = null;
					if (destinationTableNode.ImageIndex == (int)imgIndex.HelperTemplate) {
						hiddenHelperTemplates.Add(destinationTableNode, null);
					}
				}
				// Removal runs after the scan because removing nodes from tvDestination.Nodes
				// while the foreach walks it would invalidate the enumerator.
				IDictionaryEnumerator myEnumerator = hiddenHelperTemplates.GetEnumerator();
				while (myEnumerator.MoveNext()) {
					tvDestination.Nodes.Remove((TreeNode)myEnumerator.Key);
				}
				btnFilterTemplates.Text = Form1.dm("uc_map2template.FilterTemplates");
			}
		}

		/// <summary>
		/// Only child nodes (fields) update the label; clicking the table root leaves the previous
		/// field selection in place. AddSimpleMapping and AddLovMapping read this label text.
		/// </summary>
		private void tvSourceTable_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if ((e.Node.Parent != null)) {
				this.lbSourceField.Text = e.Node.Text;
				this.lbSourceField.Tag = e.Node.Tag;
			}
		}
		private void tvDestinationTable_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if ((e.Node.Parent != null)) {
				this.lbDestinationField.Text = e.Node.Text;
				this.lbDestinationField.Tag = e.Node.Tag;
			}
		}
		private void btnMapFieldsDirect_Click(System.Object sender, System.EventArgs e)
		{
			AddFieldMapping();
		}
		/// <summary>
		/// Acts as a toggle: when the LOV panel is open it closes the panel and the fzp form if it
		/// still exists; otherwise it commits the pending field pairs into the table mapping tree.
		/// </summary>
		private void lb_ResTitile_Click(System.Object sender, System.EventArgs e)
		{
			if ((pnLOV.Visible)) {
				this.CleanUpLOVRelatedStructures();
				pnLOV.Visible = false;
				this.panelLOVWait.Visible = false;
				this.Refresh();
				if ((fzp != null)) {
					if ((!fzp.IsDisposed)) {
						fzp.Close();
					}
				}
			} else {
				AddMappings2MappingTreeview();
			}
		}
		private void btnDeleteMappingInTable_Click(System.Object sender, System.EventArgs e)
		{
			DeleteFieldMapping();
		}
		/// <summary>
		/// Only the four Lov image indexes give false; every other index, including any value not
		/// listed, counts as a simple mapping.
		/// </summary>
		private bool IsSimpleMapping(imgIndex imInd)
		{
			bool isSimple = false;
			switch (imInd) {
				case imgIndex.Lov:
					isSimple = false;
					break;
				case imgIndex.LovChecked:
					isSimple = false;
					break;
				case imgIndex.LovRequired:
					isSimple = false;
					break;
				case imgIndex.LovRequiredChecked:
					isSimple = false;
					break;
				case imgIndex.simpleField:
					isSimple = true;
					break;
				case imgIndex.simpleFieldChecked:
					isSimple = true;
					break;
				case imgIndex.simpleFieldRequired:
					isSimple = true;
					break;
				case imgIndex.simpleFieldRequiredChecked:
					isSimple = true;
					break;
				default:
					isSimple = true;
					break;
			}
			return isSimple;
		}

		/// <summary>
		/// A destination field may appear only once among the roots of tvMappedFields, compared by
		/// text. The &amp; evaluates both sides, so a missing selection in either tree throws
		/// NullReferenceException, which the catch turns into the same "select source and
		/// destination fields" message.
		/// </summary>
		private void AddFieldMapping()
		{
			try {
				//we should ensure that the destination field 
				//is not already mapped
				if ((tvSourceTable.SelectedNode.Parent != null & tvDestinationTable.SelectedNode.Parent != null)) {
					//check if the new mapping should be simple or lov
					//only mapping to fields (the type they have assigned
					//in a template should be allowed
					string DestinationField = tvDestinationTable.SelectedNode.Text;
					bool wasFound = false;
					foreach (TreeNode mappedField in tvMappedFields.Nodes) {
						if (mappedField.Parent == null) {
							if (mappedField.Text == DestinationField) {
								wasFound = true;
							}
						}
					}
					if (!wasFound) {
						//depending of the type of map a new field could be added
						//to the treeview or the user should be guided to the
						//lov selecting screen
						bool isSimple = IsSimpleMapping( ((imgIndex)tvDestinationTable.SelectedNode.ImageIndex) );
						if (isSimple) {
							AddSimpleMapping();
						} else {
							AddLovMapping();
						}
					} else {
						System.Windows.Forms.MessageBox.Show(Form1.dm("destinationFieldAlreadyMapped"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} else {
					System.Windows.Forms.MessageBox.Show(Form1.dm("youShouldSelectSourceAndDestinationFields"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(Form1.dm("youShouldSelectSourceAndDestinationFields"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			
			}
		}

		/// <summary>
		/// Builds the pending pair as a clone of the destination field with a clone of the source
		/// field as its only child, marks the destination field as mapped and records the pair in
		/// the project. The project entry takes its field names from lbSourceField and
		/// lbDestinationField, so those labels must match the selected nodes.
		/// </summary>
		private void AddSimpleMapping()
		{
			try
			{
				//it's a simple field mapping then we just move the nodes from the source and destination 
				//tables to the mapped fields tree
				TreeNode clonedNode = (TreeNode) tvDestinationTable.SelectedNode.Clone();
				clonedNode.Nodes.Add((TreeNode) tvSourceTable.SelectedNode.Clone());
				int newImageIndex = -1;
				bool isRequired = false;

				//now we should change the image index of the source node in the 
				//destination treeview
				switch (tvDestinationTable.SelectedNode.ImageIndex)
				{
				case (int) imgIndex.simpleField:
					newImageIndex = (int) imgIndex.simpleFieldChecked;
					break;
				case (int) imgIndex.simpleFieldRequired:
					newImageIndex = (int) imgIndex.simpleFieldRequiredChecked;
					isRequired = true;
					break;
				case (int) imgIndex.Lov:
					newImageIndex = (int) imgIndex.LovChecked;
					break;
				case (int) imgIndex.LovRequired:
					newImageIndex = (int) imgIndex.LovRequiredChecked;
					isRequired = true;
					break;
				default:
					newImageIndex = (int) imgIndex.simpleFieldChecked;
					break;
				}
				clonedNode.SelectedImageIndex = newImageIndex;
				clonedNode.ImageIndex = newImageIndex;
				tvMappedFields.Nodes.Add(clonedNode);
				thereIsSomething2Save = true;

				// The original destination node gets the checked icon as well, so the field shows
				// as mapped in the destination tree.
				tvDestinationTable.SelectedNode.ImageIndex = newImageIndex;
				tvDestinationTable.SelectedNode.SelectedImageIndex = newImageIndex;

				// Tells AddMappings2MappingTreeview that tvMappedFields holds pairs it has not yet
				// copied.
				fieldsAddedButNotSaved = true;

                // The source tag must be a sourceFieldTag; any other tag type throws here and the
                // error box is shown after the icons and pending node have already changed.
                string sourceFieldType = ((sourceFieldTag)tvSourceTable.SelectedNode.Tag)._type.ToString();
				//save new mapping in the project
                AddMappingToproject(tvSourceTable.Nodes[0].Text, this.lbSourceField.Text, tvDestinationTable.Nodes[0].Text,
                    this.lbDestinationField.Text, sourceFieldType, false, isRequired, "", "", true);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(Form1.dm("youShouldSelectSourceAndDestinationFields"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Records the table names (the root nodes of both trees) and field names (the labels) that
		/// the LOV panel works with, then opens it.
		/// </summary>
		private void AddLovMapping()
		{
			//get the name of the selected fields
			try
			{
				LOV_dataSourceTable = tvSourceTable.Nodes[0].Text;
				LOV_dataSourceField = this.lbSourceField.Text;
				LOV_dataDestinationTable = tvDestinationTable.Nodes[0].Text;
				LOV_dataDestinationField = this.lbDestinationField.Text;
				//launch the lov screens
				InitLovPanel();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(Form1.dm("youShouldSelectSourceAndDestinationFields"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Pairs every field under the source root with the first destination field whose name
		/// gives an exact normalized match. LOV fields are skipped, and mappedFieldsHash stops two
		/// source fields from claiming the same destination within one run. For example, two source
		/// fields both matching destination "Name" give one mapping; the second is skipped. Returns
		/// true if at least one pair was added.
		/// </summary>
		private bool AddAutoSimpleMapping()
		{
			Hashtable mappedFieldsHash = new Hashtable();
			bool isSomethingAutoMapped = false;
			foreach (TreeNode sourceTableNode in tvSourceTable.Nodes[0].Nodes)
			{
				bool isAutoMapped = false;
				string sourceComparingField = sourceTableNode.Text;
				foreach (TreeNode destinationTableNode in tvDestinationTable.Nodes[0].Nodes)
				{
					string destinationComparingField = destinationTableNode.Text;
					if (cS_Data.CompareNormalizedPhrases(sourceComparingField, destinationComparingField, cS_Data.NormalizeFactor.exact) == DBImport.Classes.StringUtil.c_ComplexWord.c_ComplexWordCompareResults.exactMatch)
					{
						//we can automap
						tvSourceTable.SelectedNode = sourceTableNode;
						tvDestinationTable.SelectedNode = destinationTableNode;
						if (!((c_ctlReaderTemplateItem) destinationTableNode.Tag).IsLovField && !mappedFieldsHash.ContainsKey(destinationTableNode.Text))
						{
							//normal field and is nos mapped yet
							//we have to add it
							isAutoMapped = true;
							isSomethingAutoMapped = true;
							mappedFieldsHash.Add(destinationTableNode.Text, destinationTableNode.Tag);
						}
					}
					// The check sits inside the inner loop, so the first accepted destination
					// field ends the search for this source field.
					if (isAutoMapped)
					{
						this.AddSimpleMapping();
						break;
					}
				}
			}
			mappedFieldsHash.Clear();
			tvMappedFields.ExpandAll();
			return isSomethingAutoMapped;
		}

		/// <summary>
		/// Copies every pending pair from tvMappedFields under the tvMappedTablesAndFields root
		/// named after the current destination table. The root is created, and added to the export
		/// combobox, if it is missing.
		/// </summary>
		private void AddMappings2MappingTreeview()
		{
			//add the moved fields to the mapping tables
			if ((fieldsAddedButNotSaved))
			{
				TreeNode newMappedTableNode = null;
				//check if the table is already added
				bool wasFound = false;
				foreach (TreeNode destinationTable in tvMappedTablesAndFields.Nodes)
				{
					if (destinationTable.Text == tvDestinationTable.Nodes[0].Text)
					{
						wasFound = true;
						newMappedTableNode = destinationTable;
					}
				}
				if (!wasFound)
				{
					//if not found we add the table
					newMappedTableNode = new TreeNode();
					newMappedTableNode.Text = tvDestinationTable.Nodes[0].Text;
					newMappedTableNode.Tag = tvDestinationTable.Nodes[0].Tag;
					newMappedTableNode.ImageIndex = (int) imgIndex.Table;
					newMappedTableNode.SelectedImageIndex = (int) imgIndex.Table;
					tvMappedTablesAndFields.Nodes.Add(newMappedTableNode);
					//...and also we add it to the export combobox
					this.cmbSelectExportTemplate.Items.Add(new ComboBoxItem(newMappedTableNode.Text, newMappedTableNode.Tag));
				}
				else
				{
					// An existing table root is emptied first, so its children are replaced by the
					// current pending pairs rather than added to the old ones.
					newMappedTableNode.Nodes.Clear();
				}
				//add the fields to the corresponding table
				bool atLeastOneFieldWasCopied = false;
				foreach (TreeNode newMappedFieldNode in tvMappedFields.Nodes)
				{
					if (newMappedFieldNode != null)
					{
						newMappedTableNode.Nodes.Add((TreeNode) newMappedFieldNode.Clone());
						atLeastOneFieldWasCopied = true;
					}
				}
				fieldsAddedButNotSaved = false;
				thereIsSomething2Save = thereIsSomething2Save || atLeastOneFieldWasCopied;
			}
			// Hiding the panel and clearing the selection happen even when nothing was pending.
			this.pnProcessTables.Visible = false;
			tvMappedTablesAndFields.SelectedNode = null;
		}
		private void btnDeleteMapping_Click(System.Object sender, System.EventArgs e)
		{
			DeleteEntityMapping();
		}
        /// <summary>
        /// Rebuilds the first project mapping whose DestinationTable equals the node text, copying
        /// every field but setting HasExecutedOK to the new value. The old entry is removed and the
        /// project saved before AddMappingInfoToProjectFile adds the rebuilt entry. Nothing happens
        /// for a null node or a table with no mapping, and only the first match is replaced.
        /// </summary>
        private void UpdateExecStatusOfEntityMapping(TreeNode mappedNode, bool hasExecOK)
        {
            if (mappedNode != null)
            {
                c_mapping newMapping = new c_mapping();
                c_mapping oldMapping = null;
                foreach (c_mapping cmap in Form1.CurrentProject.mappings)
                {
                    if (cmap.DestinationTable == mappedNode.Text)
                    {
                        oldMapping = cmap;
                        break;
                    }
                }
                if (oldMapping != null)
                {
                    newMapping.DestinationField = oldMapping.DestinationField;
                    newMapping.DestinationFieldType = oldMapping.DestinationFieldType;
                    newMapping.DestinationTable = oldMapping.DestinationTable;
                    newMapping.HasExecutedOK = hasExecOK;
                    newMapping.IsLovMapping = oldMapping.IsLovMapping;
                    newMapping.IsRequired = oldMapping.IsRequired;
                    newMapping.MappingFileName = oldMapping.MappingFileName;
                    newMapping.MappingLogicalName = oldMapping.MappingLogicalName;
                    newMapping.SourceField = oldMapping.SourceField;
                    newMapping.SourceTable = oldMapping.SourceTable;
                    Form1.CurrentProject.mappings.Remove(oldMapping);
                    new ObjectXMLSerializer().Save(Form1.CurrentProject, Form1.projectFilePath + Form1.CurrentProject.filename);
                    AddMappingInfoToProjectFile(newMapping.SourceTable, newMapping.SourceField, newMapping.DestinationTable,
                        newMapping.DestinationField, newMapping.DestinationFieldType, newMapping.IsLovMapping, newMapping.IsRequired, 
                        newMapping.MappingFileName, newMapping.MappingLogicalName, newMapping.HasExecutedOK);
                }
            }
        }
		/// <summary>
		/// Removes a whole destination table mapping, whichever node under it is selected. After
		/// confirmation it resets the destination icons, deletes that table's LOV mapping files,
		/// drops its project entries, saves the project, and removes the tree node and the combobox
		/// item.
		/// </summary>
		private void DeleteEntityMapping()
		{
			if ((tvMappedTablesAndFields.SelectedNode != null))
			{
				//search for the top destination table node
				TreeNode destinationTableToBeDeleted = null;
				if (tvMappedTablesAndFields.SelectedNode.Parent != null)
				{
					// Any level below the root resolves to the table root. A field node's parent
					// is already the root, so FindNodeTopParent returns it unchanged.
					destinationTableToBeDeleted = FindNodeTopParent(tvMappedTablesAndFields.SelectedNode.Parent);
				}
				else
				{
					destinationTableToBeDeleted = tvMappedTablesAndFields.SelectedNode;
				}
				//confirmationbeforeany deleting
				if (System.Windows.Forms.MessageBox.Show(Form1.dm("doYouWantToDeleteMappedElement",destinationTableToBeDeleted.Text), Form1.dm("confirmDeleteAction"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					string projectFolder = Form1.CurrentProject.projectFolder;
					string mappingFolderName = Form1.mappingFolderName;
					string extension = Form1.mappingFileExtension;

					TreeNode deletedDestinationMappedFieldsNode = null;

					//find the table in the destination treeview
					foreach (TreeNode destinationTable in tvDestination.Nodes)
					{
						if (destinationTable.Text == destinationTableToBeDeleted.Text)
						{
							deletedDestinationMappedFieldsNode = destinationTable;
							break;
						}
					}
					if (deletedDestinationMappedFieldsNode == null)
					{
						IDictionaryEnumerator hiddenEnumerator = hiddenHelperTemplates.GetEnumerator();
						while (hiddenEnumerator.MoveNext())
						{
							if (((TreeNode)hiddenEnumerator.Key).Text == destinationTableToBeDeleted.Text)
							{
								deletedDestinationMappedFieldsNode = (TreeNode)hiddenEnumerator.Key;
								break;
							}
						}
					}
					//set it as unmapped
					deletedDestinationMappedFieldsNode.ImageIndex = (int) imgIndex.unselectedTable;
					deletedDestinationMappedFieldsNode.SelectedImageIndex = (int) imgIndex.unselectedTable;
					//set all fields as unmapped
					foreach (TreeNode mappedField in deletedDestinationMappedFieldsNode.Nodes)
					{
						if (((c_ctlReaderTemplateItem) mappedField.Tag).IsLovField)
						{
							if (((c_ctlReaderTemplateItem) mappedField.Tag).IsRequiredField)
							{
								mappedField.ImageIndex = (int) imgIndex.LovRequired;
								mappedField.SelectedImageIndex = (int) imgIndex.LovRequiredChecked;
							}
							else
							{
								mappedField.ImageIndex = (int) imgIndex.Lov;
								mappedField.SelectedImageIndex = (int) imgIndex.LovChecked;
							}
						}
						else
						{
							if (((c_ctlReaderTemplateItem) mappedField.Tag).IsRequiredField)
							{
								mappedField.ImageIndex = (int) imgIndex.simpleFieldRequired;
								mappedField.SelectedImageIndex = (int) imgIndex.simpleFieldRequiredChecked;
							}
							else
							{
								mappedField.ImageIndex = (int) imgIndex.simpleField;
								mappedField.SelectedImageIndex = (int) imgIndex.simpleFieldChecked;
							}
						}
					}
					//delete the files that relate the source table 
					//to the destination LOVs
					DirectoryInfo diMapping = new DirectoryInfo(projectFolder + "\\" + mappingFolderName);
					if (diMapping.Exists)
					{
						FileInfo[] theMappingFiles = diMapping.GetFiles("*." + extension);
						foreach (FileInfo t_Mapping2Serch in theMappingFiles)
						{
							//get the table name related with the lov
							c_LOV savedTable = new c_LOV();
							savedTable = (c_LOV)(Object)new ObjectXMLSerializer().Load(savedTable, t_Mapping2Serch.FullName);

							//compare with the selected table. If it's one of the LOVs of that destination
							//table the file should be deleted
							if (savedTable.dataDestinationTable == destinationTableToBeDeleted.Text)
							{
								File.Delete(t_Mapping2Serch.FullName);
							}
						}
					}
					//delete the entries in the project file (memory) that relate 
					//the deleted table
					ArrayList mappings2bDeleted = new ArrayList();
                    foreach (c_mapping line in Form1.CurrentProject.mappings)
					{
						//get table name
						if (line.DestinationTable == destinationTableToBeDeleted.Text)
						{
							//put the source table as not mapped
							foreach ( TreeNode sourceTableNode in tvSource.Nodes)
							{
								if (sourceTableNode.Text == line.SourceTable)
								{
									sourceTableNode.ImageIndex = (int) imgIndex.unselectedTable;
									sourceTableNode.SelectedImageIndex = (int) imgIndex.unselectedTable;
									break;
								}
							}
							mappings2bDeleted.Add(line);
						}
					}
					foreach (c_mapping mapping2delete in mappings2bDeleted)
					{
                        Form1.CurrentProject.mappings.Remove(mapping2delete);
					}
					mappings2bDeleted.Clear();
					//save the new dbimportstructure file
                    new ObjectXMLSerializer().Save(Form1.CurrentProject, Form1.projectFilePath + Form1.CurrentProject.filename);

					//now we delete the entry in the treeview
					tvMappedTablesAndFields.Nodes.Remove(destinationTableToBeDeleted);
					//and also we remove it from the export combobox
					for (int i = 0; i < this.cmbSelectExportTemplate.Items.Count; i++)
					{
						if (((ComboBoxItem) this.cmbSelectExportTemplate.Items[i]).Contents == destinationTableToBeDeleted.Text)
						{
							this.cmbSelectExportTemplate.Items.RemoveAt(i);
							this.cmbSelectExportTemplate.SelectedIndex = 0;
							break;
						}
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(Form1.dm("noItemSelected"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Walks up the Parent chain recursively and returns the root. For example, a source field
		/// under a field under table T returns T; a root returns itself.
		/// </summary>
		private TreeNode FindNodeTopParent(TreeNode tn)
		{
			TreeNode parentNode = null;
			if ((tn.Parent != null))
			{
				parentNode = FindNodeTopParent(tn.Parent);
			}
			else
			{
				parentNode = tn;
			}
			return parentNode;
		}
		/// <summary>
		/// Builds a query that returns the key column as KeyName and the description column as
		/// DescrName. For an enum the rows come from X_Enums filtered by EnumName, otherwise from
		/// tableName. For example, key ID, description Name, table Countries and no condition or
		/// order give "SELECT ID AS KeyName, Name AS DescrName FROM Countries ORDER BY DescrName".
		/// Returns null if both load attempts fail.
		/// </summary>
		private DataSet LoadDestinationMappingFieldsDataset(string tableName, string KeyfieldName, string DscrfieldName, string lovCondition, string lovOrderBy, string enumName)
		{
			int maxTriesToLoad = 0;
			string sqlQuery = null;
			DataSet theDataset = null;
			if ((enumName != null))
			{
				// Single quotes in the enum name are doubled so the name stays one SQL string
				// literal; the condition is added with AND because this branch already has a
				// WHERE.
				sqlQuery = "SELECT " + KeyfieldName + " AS KeyName, " + DscrfieldName + " AS DescrName FROM X_Enums WHERE EnumName ='" + enumName.Replace("'","''") + "'";
				if ((lovCondition != null && lovCondition.Length > 0))
				{
					sqlQuery += string.Format(" AND {0}", lovCondition);
				}
				if ((lovOrderBy != null && lovOrderBy.Length > 0))
				{
					sqlQuery += string.Format(" ORDER BY {0}", lovOrderBy);
				}
				else
				{
					sqlQuery += " ORDER BY DescrName";
				}
			}
			else
			{
				sqlQuery = "SELECT " + KeyfieldName + " AS KeyName, " + DscrfieldName + " AS DescrName FROM " + tableName;
				if ((lovCondition != null && lovCondition.Length > 0))
				{
					sqlQuery += string.Format(" WHERE {0}", lovCondition);
				}
				if ((lovOrderBy != null && lovOrderBy.Length > 0))
				{
					sqlQuery += string.Format(" ORDER BY {0}", lovOrderBy);
				}
				else
				{
					sqlQuery += " ORDER BY DescrName";
				}
			}
			//sometimes the connection to the db is too fast in closing connections
			//we should retry in case of fail
			do
			{
				theDataset = cS_Data.loadDataset(new OleDbConnection(Form1.CurrentProject.destinationDBConnString), tableName, sqlQuery);
				maxTriesToLoad += 1;
				if ((theDataset == null && maxTriesToLoad < 2))
				{
					int orderByPosition = sqlQuery.LastIndexOf(" ORDER BY", StringComparison.OrdinalIgnoreCase);
					if (orderByPosition > -1)
					{
						sqlQuery = sqlQuery.Remove(orderByPosition, sqlQuery.Length - orderByPosition);
					}
				}
			}
			while (theDataset == null && maxTriesToLoad < 2);
			return theDataset;
		}
		#endregion


		#region map related methods
		/// <summary>
		/// Re-highlights the destination value list for the new locator text while
		/// SelectAutomaticNodesOnDestinationTree is off, then turns it back on and selects the
		/// first node in tvMap. An empty tvMap throws on Nodes[0], and that exception is ignored.
		/// </summary>
		private void txttvMapLocator_TextChanged(object sender, System.EventArgs e)
		{
			ResetNodeColors();
			TreeViewUtilities.TreeViewWalker tmwalk = new TreeViewUtilities.TreeViewWalker(tvMap);
			this.SelectAutomaticNodesOnDestinationTree = false;
			tmwalk.ProcessNode += new ProcessNodeEventHandler(treeViewWalker_ProcessNode_HighlightMatchingNodes);
			tmwalk.ProcessTree();
			this.SelectAutomaticNodesOnDestinationTree = true;
			//select the first matching node
			try
			{
				tvMap.SelectedNode = tvMap.Nodes[0];
				this.SelectRedNodeInDestinationTree();
			}
			catch
			{
			}
		}
		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
			ResetNodeColors();
			TreeViewUtilities.TreeViewWalker tmwalk = new TreeViewUtilities.TreeViewWalker(tvMap);
			tmwalk.ProcessNode += new ProcessNodeEventHandler(treeViewWalker_ProcessNode_HighlightMatchingNodes);
			tmwalk.ProcessTree();

		}

		/// <summary>
		/// Decides per tvMap node whether it matches txttvMapLocator and keeps
		/// selectedLOVDestinationNodes, keyed by node Index, in step. A leading "*" means a
		/// case-insensitive substring search after all asterisks are removed ("*cit" matches "Big
		/// City"); otherwise the node text must start with the text ("ci" matches "City" but not
		/// "Big City"). Empty text clears every node.
		/// </summary>
		private void treeViewWalker_ProcessNode_HighlightMatchingNodes(object sender, ProcessNodeEventArgs e)
		{
			if ((txttvMapLocator.Text.Length > 0))
			{
				if ((txttvMapLocator.Text.StartsWith("*")))
				{
					if ((e.Node.Text.ToLower().IndexOf(txttvMapLocator.Text.ToLower().Replace("*", "")) > -1))
					{
						e.Node.BackColor = System.Drawing.Color.Red;
						e.Node.ForeColor = System.Drawing.Color.White;
						// In the "*" branch a matching node is highlighted and recorded but left
						// unchecked, while the prefix branch below checks it.
						e.Node.Checked = false;
						if ((!selectedLOVDestinationNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVDestinationNodes.Add(e.Node.Index, e.Node);
						}
					}
					else
					{
						e.Node.Checked = false;
						e.Node.BackColor = Color.Empty;
						e.Node.ForeColor = System.Drawing.Color.Black;
						if ((selectedLOVDestinationNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVDestinationNodes.Remove(e.Node.Index);
						}
					}
				}
				else
				{
					if ((e.Node.Text.ToLower().StartsWith(txttvMapLocator.Text.ToLower())))
					{
						e.Node.BackColor = System.Drawing.Color.Red;
						e.Node.ForeColor = System.Drawing.Color.White;
						e.Node.Checked = true;
						if ((!selectedLOVDestinationNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVDestinationNodes.Add(e.Node.Index, e.Node);
						}
					}
					else
					{
						e.Node.Checked = false;
						e.Node.BackColor = System.Drawing.Color.Empty;
						e.Node.ForeColor = System.Drawing.Color.Black;
						if ((selectedLOVDestinationNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVDestinationNodes.Remove(e.Node.Index);
						}
					}
				}
			}
			else
			{
				e.Node.Checked = false;
				e.Node.BackColor = Color.Empty;
				e.Node.ForeColor = System.Drawing.Color.Black;
				if ((selectedLOVDestinationNodes.ContainsKey(e.Node.Index)))
				{
					selectedLOVDestinationNodes.Remove(e.Node.Index);
				}
			}
		}

		/// <summary>
		/// Restores the default colours on every tvMap node before a new highlight pass.
		/// </summary>
		private void ResetNodeColors()
		{
			TreeViewUtilities.TreeViewWalker tmwalk = new TreeViewUtilities.TreeViewWalker(tvMap);
			tmwalk.ProcessNode += new ProcessNodeEventHandler(treeViewWalker_ProcessNode_ResetNodeColors);
			tmwalk.ProcessTree();
		}

		private void treeViewWalker_ProcessNode_ResetNodeColors(object sender, ProcessNodeEventArgs e)
		{
			e.Node.BackColor = Color.Empty;
			e.Node.ForeColor = System.Drawing.Color.Black;
		}

		private void txtSearch_TextChanged2(object sender, System.EventArgs e)
		{
			this.txtSearchTextChanged();

		}
		/// <summary>
		/// Clears the colours in tvMapSource, then runs the source list matcher over tvMapSource.
		/// </summary>
		private void txtSearchTextChanged()
		{
			ResetNodeColors2();
			TreeViewUtilities.TreeViewWalker tmwalk = new TreeViewUtilities.TreeViewWalker(tvMapSource);
			tmwalk.ProcessNode += new ProcessNodeEventHandler(treeViewWalker_ProcessNode_HighlightMatchingNodes2);
			tmwalk.ProcessTree();
		}

		/// <summary>
		/// Does the same matching as the destination handler, but for txttvMapSourceLocator over
		/// tvMapSource, keeping selectedLOVSourceNodes by node Index. Here matching nodes are
		/// checked in both the "*" and prefix modes.
		/// </summary>
		private void treeViewWalker_ProcessNode_HighlightMatchingNodes2(object sender, ProcessNodeEventArgs e)
		{
			if ((txttvMapSourceLocator.Text.Length > 0))
			{
				if ((txttvMapSourceLocator.Text.StartsWith("*")))
				{
					if ((e.Node.Text.ToLower().IndexOf(txttvMapSourceLocator.Text.ToLower().Replace("*", "")) > -1))
					{
						e.Node.BackColor = Color.Red;
						e.Node.ForeColor = Color.White;
						e.Node.Checked = true;
						if ((!selectedLOVSourceNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVSourceNodes.Add(e.Node.Index, e.Node);
						}
					}
					else
					{
						e.Node.Checked = false;
						e.Node.BackColor = Color.Empty;
						e.Node.ForeColor = System.Drawing.Color.Black;
						if ((selectedLOVSourceNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVSourceNodes.Remove(e.Node.Index);
						}
					}
				}
				else
				{
					if ((e.Node.Text.ToLower().StartsWith(txttvMapSourceLocator.Text.ToLower())))
					{
						e.Node.BackColor = Color.Red;
						e.Node.ForeColor = Color.White;
						e.Node.Checked = true;
						if ((!selectedLOVSourceNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVSourceNodes.Add(e.Node.Index, e.Node);
						}
					}
					else
					{
						e.Node.Checked = false;
						e.Node.BackColor = Color.Empty;
						e.Node.ForeColor = System.Drawing.Color.Black;
						if ((selectedLOVSourceNodes.ContainsKey(e.Node.Index)))
						{
							selectedLOVSourceNodes.Remove(e.Node.Index);
						}
					}
				}
			}
			else
			{
				e.Node.Checked = false;
				e.Node.BackColor = Color.Empty;
				e.Node.ForeColor = System.Drawing.Color.Black;
				if ((selectedLOVSourceNodes.ContainsKey(e.Node.Index)))
				{
					selectedLOVSourceNodes.Remove(e.Node.Index);
				}
			}
		}

		private void ResetNodeColors2()
		{
			TreeViewUtilities.TreeViewWalker tmwalk = new TreeViewUtilities.TreeViewWalker(tvMapSource);
			tmwalk.ProcessNode += new ProcessNodeEventHandler(treeViewWalker_ProcessNode_ResetNodeColors2);
			tmwalk.ProcessTree();
		}

		private void treeViewWalker_ProcessNode_ResetNodeColors2(object sender, ProcessNodeEventArgs e)
		{
			e.Node.BackColor = Color.Empty;
			e.Node.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Shows the LOV panel in front, fills its labels from the two tree roots and the selected
		/// field labels, then loads the value lists and the custom dictionaries. The Refresh calls
		/// repaint the panel before the database work starts.
		/// </summary>
		private void InitLovPanel()
		{
			//setlayout for mapping the lov fields
			pnLOV.BringToFront();
			pnLOV.Visible = true;
			this.Refresh();
			lbScr_table.Text = tvSourceTable.Nodes[0].Text;
			lbDst_table.Text = tvDestinationTable.Nodes[0].Text;
			lbLOVSourceFieldName.Text = this.lbSourceField.Text;
			lbLOVDestinationFieldName.Text = this.lbDestinationField.Text;
			this.Refresh();
			//connect to lov db, get tables, sourcefields, lovtable, lovkeyfield..
			LoadTablesincbLOVTable();
			ShowCustomDictionaries(FindCustomDictionaries());
		}
		/// <summary>
		/// Takes every LOV setting from the tag of the selected destination field. The combos hold
		/// exactly one item each, so SelectedItem below always gives the template's key and
		/// description field names.
		/// </summary>
		private void LoadTablesincbLOVTable()
		{
			cbLOVTable.Items.Clear();
			ComboBoxItem item2load = new ComboBoxItem(((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).Lovtable, tvDestinationTable.SelectedNode.Tag);
			cbLOVTable.Items.Add(item2load);
			cbLOVTable.SelectedIndex = 0;
			
			//set values in global lov variables
			LOV_LOVtableName = ((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).Lovtable;
			LOV_LOVInfoTable = ((c_ctlReaderTemplateItem)tvDestinationTable.SelectedNode.Tag).LovInfoTable;
			
			//Activate LOVselection related controls
			ActivateLOVSelectionRelatedControls(true);
			//Fill LOV selection related combos
			FillLovRelatedCombos();
			//Show please wait label
			panelLOVWait.Visible = true;
			string enumName = null;

			//Fill scrolling lists
			try
			{
				LOV_LOVCondition = ((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).LovCondition;
				LOV_LOVOrderBy = ((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).LovOrderBy;
				LOV_LOVValueField = this.cmbLOVKeyField.SelectedItem.ToString();
				LOV_LOVDescriptionField = this.cmbLOVDscrField.SelectedItem.ToString();
				ActivateLOVSelectionRelatedControls(false);
				InitializeMapTreeControl(true);
				// For an enum LOV the Lovtable value becomes the enum name, which routes the query
				// to X_Enums; otherwise enumName stays null and Lovtable is queried directly.
				if (((c_ctlReaderTemplateItem)tvDestinationTable.SelectedNode.Tag).IsLovAnEnum)
				{
					enumName = ((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).Lovtable;
					LOV_IsEnum = true;
				}
				else
				{
					LOV_IsEnum = false;
				}

				if (((c_ctlReaderTemplateItem)tvDestinationTable.SelectedNode.Tag).LOV2DBImportIsProhibited)
				{
					LOV_LOV2DBImportIsProhibited = true;
				}
				else
				{
					LOV_LOV2DBImportIsProhibited = false;
				}
			}
			catch (System.Exception ex)
			{ 
			}

            // Show button for import LOV 
            try
            {
                // The import button shows only for a table LOV whose template does not prohibit
                // importing into the database.
                btnImportLOV2DB.Visible = !LOV_IsEnum && !LOV_LOV2DBImportIsProhibited;
            }
            catch
            {
            }

			//Fill destination on user selection
			try
			{
				// If the dataset could not be loaded it is null, and the resulting exception is
				// ignored here, leaving tvMap empty.
				LoadLOVvaluesInTreeView(enumName);
			}
			catch (System.Exception ex)
			{			
			}
			LoadSourceValues4LOV();
			//Reset labels
			panelLOVWait.Visible = false;
		}

		/// <summary>
		/// Passing false only disables the two combos; the hidden controls come back through
		/// InitializeMapTreeControl.
		/// </summary>
		private void ActivateLOVSelectionRelatedControls(bool activate)
		{
			cmbLOVKeyField.Enabled = activate;
			cmbLOVDscrField.Enabled = activate;
			if ((activate))
			{
				pnMapHeader.Visible = false;
				tvMap.Visible = false;
				txttvMapLocator.Visible = false;
				lbLOVsSource.Visible = false;
				pnMapHeaderSource.Visible = false;
				txttvMapSourceLocator.Visible = false;
				tvMapSource.Visible = false;
				btnLOVDest2Source.Visible = false;
				btnLOVSource2Dest.Visible = false;
			}
		}

		/// <summary>
		/// Swaps between the normal layout and the zoomed source list: true shows tvMapSourceZoom
		/// and its hide button in front and hides the locators, both lists, the transfer buttons
		/// and the match buttons; false reverses this.
		/// </summary>
		private void EnableLOVSelectionRelatedControls4Zoom(bool activate)
		{                           
			txttvMapSourceLocator.Visible = !activate;
			
			btnLOVSourceSelectedZoom.Visible = !activate;
			btnLOVSource2Dest.Visible = !activate;
			btnLOVDest2Source.Visible = !activate;
			
			txttvMapLocator.Visible = !activate;
			tvMapSource.Visible = !activate;
			tvMap.Visible = !activate;
			btnAutoMatch.Visible = !activate;
			btnLOVDestinationSelect.Visible = !activate;

			tvMapSourceZoom.Visible = activate;
			tvMapSourceZoom.BringToFront();
			btnHidetvMapSourceZoom.Visible = activate;
			btnHidetvMapSourceZoom.BringToFront();
		}

		private void FillLovRelatedCombos()
		{
			FillLovComboKeyField(((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).LovKeyFieldName);
			FillLovComboDscrField(((c_ctlReaderTemplateItem) tvDestinationTable.SelectedNode.Tag).LovDscrFieldName);
		}
		/// <summary>
		/// Loads one item whose text and tag are both the given name and selects it, so the later
		/// SelectedItem read cannot be null.
		/// </summary>
		private void FillLovComboKeyField(string tableName)
		{
			cmbLOVKeyField.Items.Clear();
			ComboBoxItem lovKeyField2Load = new ComboBoxItem(tableName, tableName);
			cmbLOVKeyField.Items.Add(lovKeyField2Load);
			cmbLOVKeyField.SelectedIndex = 0;
		}
		private void FillLovComboDscrField(string tableName)
		{
			cmbLOVDscrField.Items.Clear();
			ComboBoxItem lovDscrField2Load = new ComboBoxItem(tableName, tableName);
			cmbLOVDscrField.Items.Add(lovDscrField2Load);
			cmbLOVDscrField.SelectedIndex = 0;
		}

		/// <summary>
		/// Clears tvMap, sets the visibility of the header, lists, locators and transfer buttons
		/// from show, and empties both locator boxes so no old filter carries into the new list.
		/// </summary>
		private void InitializeMapTreeControl(bool show)
		{
			tvMap.Nodes.Clear();

			pnMapHeader.Visible = show;
			tvMap.Visible = show;
			txttvMapLocator.Visible = show;
			lbLOVsSource.Visible = show;
			pnMapHeaderSource.Visible = show;
			txttvMapSourceLocator.Visible = show;
			btnLOVSourceSelectedZoom.Visible = show;
			tvMapSource.Visible = show;
			btnLOVDest2Source.Visible = show;
			btnLOVSource2Dest.Visible = show;

			txttvMapSourceLocator.Text = "";
			txttvMapLocator.Text = "";

			this.Refresh();
		}

		/// <summary>
		/// Adds one tvMap node per row, with the DescrName column (index 1) as text and tooltip and
		/// the KeyName column (index 0) as Tag, in the order the query returned.
		/// </summary>
		private void LoadLOVvaluesInTreeView(string enumName)
		{
			this.Refresh();

			DataSet destinationDataset = LoadDestinationMappingFieldsDataset(LOV_LOVtableName, LOV_LOVValueField, LOV_LOVDescriptionField, LOV_LOVCondition, LOV_LOVOrderBy, enumName);
			//now load the new dropdown data
			this.Refresh();
			tvMap.Refresh();
			pnLOV.Refresh();
			tvMapSource.Refresh();
			foreach (DataRow mappingData2Load in destinationDataset.Tables[0].Rows)
			{
				TreeNode mappingData2LoadNode = new TreeNode();
				mappingData2LoadNode.Text = mappingData2Load[1].ToString();
				mappingData2LoadNode.Tag = mappingData2Load[0];
				tvMap.Nodes.Add(mappingData2LoadNode);
				tvMap.Nodes[tvMap.Nodes.Count - 1].ToolTipText = mappingData2Load[1].ToString();
			}
			this.Refresh();
			tvMap.Refresh();
			pnLOV.Refresh();
			tvMapSource.Refresh();
		}
		#endregion
	}
}
