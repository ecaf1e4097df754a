/*
 * Imports the checked source values into the value-list table of the destination database, one
 * INSERT per tree node, and records each import by moving the source node under a new top-level
 * node in tvMap. It also holds the button and tree handlers of the value-list mapping panel,
 * exports a mapped template to a CSV file, and runs an external command line. The import reads the
 * shared LOV_* fields and the dictionary selectedLOVSourceNodes. It removes dictionary entries
 * only after the enumeration of that dictionary has finished. The CSV export first calls
 * CreateDatasetfromDefinition and then builds the report tree from the messages that call returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using System.IO;

using System.Collections;
using DBImport.Classes;
using System.Data;

using DBImport.Data.VB;
using DBImport.Data.Csharp;

using System.Diagnostics;


namespace DBImport.Controls
{
	public partial class uc_map2template : DBImport.Controls.uc_Base
	{

		/// <summary>
		/// Runs only when LOV_IsEnum is false and the user answers Yes. Builds one INSERT template
		/// whose placeholders are {v1} for the description, {v2} for the key and {v3} onward for
		/// extra fields. Fills the template for each selected node and runs it on one open
		/// connection. When the key already exists, retries with a numeric prefix on the key.
		/// </summary>
		private void ImportSelectedSourceNodes2DB()
		{
			// Stays null when the selected template item has no extra-field string, so the later
			// code checks it for null before use.
			ArrayList LOVExtraFields = null;
			if (!LOV_IsEnum && MessageBox.Show(Form1.dm("ImportSelectedSourceNodes2DBConfirm"), Form1.dm("question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				panelLOVWait.Visible = true;
				panelLOVWait.BringToFront();
				this.Refresh();


				Hashtable pTables = Form1.CurrentProject.destinationDB.pTables;
				c_ctlReaderTemplateItem selectedItem = (c_ctlReaderTemplateItem)tvDestinationTable.SelectedNode.Tag;
				if (selectedItem.LovExtraFieldNamesAndValues != null)
				{
					// The extra-field string has the form "name=value;name=value". For example,
					// "STATUS=A;REF={key}" gives two fields, while an entry without '=' gives a
					// split of length 1 and is skipped.
					string[] LovDestinationtable_FieldDataForExtraFields_Array = selectedItem.LovExtraFieldNamesAndValues.Split(';');

					if (LovDestinationtable_FieldDataForExtraFields_Array.Length > 0)
					{
						LOVExtraFields = new ArrayList();
						string[] tmp = null;
						for (int i = 0; i < LovDestinationtable_FieldDataForExtraFields_Array.Length; i++)
						{
							tmp = LovDestinationtable_FieldDataForExtraFields_Array[i].Split('=');
							if (tmp.Length > 1)
							{
								string FieldType = null;
								string FieldName = tmp[0].ToString().Trim();

								//Find out field type by looking at fieldname.
								try
								{
									// Table keys are tried first as stored and then upper-cased,
									// while field keys are always lower-cased. A missing table or
									// field throws on the null result, and the exception is
									// caught, so FieldType stays null.
									FieldType = ((clFields)((clTable)pTables[LOV_LOVtableName]).pFields[FieldName.ToLower()]).pDataType;
								}
								catch
								{
									try
									{
										FieldType = ((clFields)((clTable)pTables[LOV_LOVtableName.ToUpper()]).pFields[FieldName.ToLower()]).pDataType;
									}
									catch
									{ }

								}
								// A field whose type could not be resolved is dropped without
								// notice and does not appear in the INSERT.
								if (FieldType != null)
								{
									LOVExtraFields.Add(new LovExtraField(FieldType, FieldName, tmp[1].ToString().Trim()));
								}

							}

						}
					}
				}


				panelLOVWait.BringToFront();
				this.Refresh();
				// LOVTableName comes from the template item and is used only in the IMP_ number
				// query below, while lovTable, taken from LOV_LOVtableName, receives the inserts.
				string LOVTableName = selectedItem.Lovtable;
				string LovCdFieldName = selectedItem.LovCdFieldName;
				string lovTable = LOV_LOVtableName;
				string lovDescriptionField = LOV_LOVDescriptionField;
				string compareField = null;
				// The key column is the item's code field when one is set, otherwise the
				// value-list value field.
				if (LovCdFieldName != null)
					compareField = LovCdFieldName;
				else
					compareField = LOV_LOVValueField;

				string ConnectionString = Form1.CurrentProject.destinationDB.VConnectionString;


				string keyType = null;
				string descriptionType = null;
				int maxLengthOfkeyType = 0;

				//Find out field type of lov key field by looking at key field and its type.
                try
                {
                    // Reads the key type, the description type and the key column size. The size
                    // later truncates each key.
                    keyType = ((clFields)((clTable)pTables[LOV_LOVtableName]).pFields[compareField.ToLower()]).pDataType;
                    //Get fieldtype for the description field
                    descriptionType = ((clFields)((clTable)pTables[LOV_LOVtableName]).pFields[lovDescriptionField.ToLower()]).pDataType;
                    //Get data length for the key field.
                    maxLengthOfkeyType = ((clFields)((clTable)pTables[LOV_LOVtableName]).pFields[compareField.ToLower()]).pColumnSize;
                }
                catch
                {
                    // Upper-case fallback for the table name; this catch has no inner try, so a
                    // failure here leaves the method with the exception.
                    keyType = ((clFields)((clTable)pTables[LOV_LOVtableName.ToUpper()]).pFields[compareField.ToLower()]).pDataType;
                    descriptionType = ((clFields)((clTable)pTables[LOV_LOVtableName.ToUpper()]).pFields[lovDescriptionField.ToLower()]).pDataType;
                    maxLengthOfkeyType = ((clFields)((clTable)pTables[LOV_LOVtableName.ToUpper()]).pFields[compareField.ToLower()]).pColumnSize;
                }

				//Create the sql text.
				string InsertText = string.Format(@"Insert into [{0}] ([{1}], [{2}]", lovTable, lovDescriptionField, compareField);
				// Example with table T, description D, key K and one extra field X: "Insert into
				// [T] ([D], [K], [X]) values ({v1},{v2},{v3});". Extra fields are numbered i+3
				// here and matched with x+3 when filled.
				if (LOVExtraFields != null && LOVExtraFields.Count > 0)
				{
					for (int i = 0; i < LOVExtraFields.Count; i++)
					{
						InsertText += string.Format(", [{0}]", ((LovExtraField)LOVExtraFields[i]).FieldName);
					}
					InsertText += ") values ({v1},{v2}";

					for (int i = 0; i < LOVExtraFields.Count; i++)
					{
						// The doubled braces give the literal text ",{v3}", ",{v4}" and so on.
						InsertText += string.Format(",{{v{0}}}", i + 3);
					}
					InsertText += ");";
				}
				else
				{
					InsertText += ") values ({v1},{v2});";
				}

				// The same connection serves every insert, key check and read-back for this
				// import, and the using block disposes it at the end.
				using (OleDbConnection cn = new OleDbConnection(ConnectionString))
				{
				cn.Open();

				// Entries are not removed while this enumerator runs, because changing a Hashtable
				// during enumeration makes MoveNext throw. proccessedNodes collects the keys so
				// they can be removed after the loop.
				IDictionaryEnumerator enm = selectedLOVSourceNodes.GetEnumerator();
				Hashtable proccessedNodes = new Hashtable();

				string tmpName = null;
				int loopSatan = 0;
				if (LovCdFieldName != null)
				{
					// With a code field, keys are generated as IMP_n. The query takes the IMP_ key
					// with the longest and then highest text, drops the four-character prefix and
					// returns the number, or 0. Existing IMP_9 and IMP_12 give 12, because
					// ordering by length first places IMP_12 above IMP_9. This query gets its own
					// connection object rather than cn.
					tmpName = GenericFunctions.FormatForDBNullString(cS_Data.ExecScalar(new OleDbConnection(ConnectionString), string.Format(@"declare @max_id varchar(64);select top 1 @max_id = {0} from {1} where left({0}, 4) = 'IMP_' order by len({0}) desc, {0} desc;if (@max_id is null) set @max_id = 0 else set @max_id = substring(@max_id, 5, len(@max_id));select @max_id", LovCdFieldName, LOVTableName)));
					loopSatan = 0;

					if (tmpName != null)
					{
						// A result that is not a number leaves the counter at 0, so numbering
						// starts again at IMP_1.
						try { loopSatan = Convert.ToInt32(tmpName); }
						catch { }
					}
				}
				// importFailed is set once and never cleared. impteraOK follows the most recent
				// node, so the final check needs both.
				bool impteraOK = true;
				bool importFailed = false;
				while (enm.MoveNext())
				{
					// Nodes with empty or blank text are skipped and never added to
					// proccessedNodes.
					if (((TreeNode)enm.Value).Text != null && ((TreeNode)enm.Value).Text.Trim() != "")
					{
						int quotechark = -1;
						char[] quotechars = new char[]     {           '\'',           '"'         };
						string importvalue = null;
						if (LovCdFieldName != null)
						{
							// The counter goes up before use, so the first generated key is the
							// highest existing number plus one.
							loopSatan++;
							importvalue = string.Format("IMP_{0}", loopSatan);
						}
						else
						{
					        importvalue = (((TreeNode)enm.Value).Text);

							// Removes single and double quotes one at a time until none remain, so
							// O'Brien becomes OBrien.
							do
							{
								quotechark = importvalue.IndexOfAny(quotechars);
								if (quotechark > -1)
									importvalue = importvalue.Remove(quotechark, 1);
							} while (quotechark > -1);
						}
						// The description keeps the full node text except for the quotes, and it
						// is not truncated.
						string description = ((TreeNode)enm.Value).Text;

						do
						{
							quotechark = description.IndexOfAny(quotechars);
							if (quotechark > -1)
								description = description.Remove(quotechark, 1);
						} while (quotechark > -1);


						// Truncates the key to the column size. With size 4, "Stockholm" becomes
						// "Stoc".
						if (importvalue.Length > maxLengthOfkeyType)
							importvalue = importvalue.Substring(0, maxLengthOfkeyType);

						string sql = InsertText.Replace("{v1}", FormatLovValue(descriptionType, description));
						sql = sql.Replace("{v2}", FormatLovValue(keyType, importvalue));

						if (LOVExtraFields != null && LOVExtraFields.Count > 0)
						{
							for (int x = 0; x < LOVExtraFields.Count; x++)
							{
								// The values {key} and {cd}, matched without regard to case, both
								// insert the key with the key type, and {dscr} inserts the
								// description. Any other value is inserted as written, with the
								// type read for that extra field.
								if (((LovExtraField)(LOVExtraFields[x])).FieldValue.ToLower() == "{key}")
								{
									sql = sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(keyType, importvalue));
								}
								else if (((LovExtraField)(LOVExtraFields[x])).FieldValue.ToLower() == "{dscr}")
								{
									sql = sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(descriptionType, description));
								}
								else if (((LovExtraField)(LOVExtraFields[x])).FieldValue.ToLower() == "{cd}")
								{
									sql = sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(keyType, importvalue));
								}
								else
								{
									sql = sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(((LovExtraField)(LOVExtraFields[x])).FieldType, ((LovExtraField)(LOVExtraFields[x])).FieldValue));
								}
							}
						}

						// A return of -1 is taken as a failed insert.
						if (cS_Data.ExecNonQuery(cn, sql) == -1)
						{//Insert failed. We will try 0, 1, 2, 3 etc in front of the value, as long as the number is not longer than the value length.
							string last_sql = null;
							int time = 0;
							// The retry is for a key that is taken already; an insert that failed for another reason is not tried again.
							OleDbCommand keyCmd = new OleDbCommand(string.Format("select count(*) from [{0}] where [{1}] = ?", lovTable, compareField), cn);
							// OleDb binds parameters by position, so the name "?" serves only as a
							// label.
							keyCmd.Parameters.AddWithValue("?", importvalue);
							bool keyTaken = false;
							// If the count query throws, keyTaken stays false and the node is not
							// retried.
							try { keyTaken = Convert.ToInt32(keyCmd.ExecuteScalar()) > 0; }
							catch { }

							bool success = false;
							impteraOK = false;
							// The loop runs while the counter has no more digits than the key has
							// characters. A four-character key allows prefixes from 0 up to 9999.
							while (!success && keyTaken && time.ToString().Length <= importvalue.Length)
							{
								// The counter replaces the end of the key so its length stays the
								// same. "ABCD" gives "0ABC", "1ABC" and so on, and at 10 it gives
								// "10AB".
								string retryvalue = time.ToString() + importvalue.Substring(0, importvalue.Length - time.ToString().Length);
								last_sql = InsertText.Replace("{v1}", FormatLovValue(descriptionType, description)).Replace("{v2}", FormatLovValue(keyType, retryvalue));

								if (LOVExtraFields != null && LOVExtraFields.Count > 0)
								{
									for (int x = 0; x < LOVExtraFields.Count; x++)
									{
										if (((LovExtraField)(LOVExtraFields[x])).FieldValue.ToLower() == "{key}")
										{
											last_sql = last_sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(keyType, retryvalue));
										}
										else if (((LovExtraField)(LOVExtraFields[x])).FieldValue.ToLower() == "{dscr}")
										{
											last_sql = last_sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(descriptionType, description));
										}
										else if (((LovExtraField)(LOVExtraFields[x])).FieldValue.ToLower() == "{cd}")
										{
											last_sql = last_sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(keyType, retryvalue));
										}
										else
										{
											last_sql = last_sql.Replace(string.Format("{{v{0}}}", x + 3), FormatLovValue(((LovExtraField)(LOVExtraFields[x])).FieldType, ((LovExtraField)(LOVExtraFields[x])).FieldValue));
										}
									}
								}


								// With ANSI_WARNINGS off, SQL Server truncates a string that is
								// too long instead of raising an error, and the setting is turned
								// back on after the insert.
								last_sql = "SET ANSI_WARNINGS OFF;" + last_sql + "SET ANSI_WARNINGS On;";
								if (cS_Data.ExecNonQuery(cn, last_sql) != -1)
								{
									// Only the key of this entry is used later; the stored
									// enumerator is not read.
									proccessedNodes.Add(enm.Key, enm);
									success = true;
									impteraOK = true;
									// The node tag must carry the key that was actually stored,
									// not the key that failed.
									importvalue = retryvalue;

									//Update failed insert data with shortened keycode. on destination and source list.

									//use Table Lost value field for compare instead of cd-field
									if (LovCdFieldName != null && LovCdFieldName.ToUpper() != LOV_LOVValueField.ToUpper())
									{
										// When the code field differs from the value field, the
										// tag receives the value field, read back by the stored
										// code. If no row comes back, the code stays in the tag.
										object o1 = cS_Data.ExecReadObject(cn, string.Format("select {0} from {1} where {2} = '{3}'", LOV_LOVValueField, LOV_LOVtableName, compareField, importvalue));
										if (o1 != null)
											importvalue = o1.ToString();
									}



									((TreeNode)enm.Value).BackColor = Color.Empty;
									((TreeNode)enm.Value).ForeColor = Color.Black;
									// The source node is removed first and then becomes the child
									// of a new top-level tvMap node. That new node's text is the
									// description and its tag is the key or value, and this
									// pairing records the mapping.
									TreeNode storenode = (TreeNode)enm.Value;
									storenode.Remove();
                                    tvMap.Refresh();
                                    TreeNode newNode = new TreeNode();
                                    newNode.Text = description;
                                    newNode.Tag = importvalue;
                                    newNode.Nodes.Add(storenode);
                                    tvMap.Nodes.Add(newNode);


									storenode.BackColor = Color.Empty;
									storenode.ForeColor = Color.Black;


									tvMap.Refresh();
									
									pnLOV.Refresh();
									this.Refresh();
									

									this.tvMapSource.Refresh();
								}
								// The counter moves on after each failed attempt; a success ends
								// the loop through the success flag.
								time++;
							}
							// The node stays in its source tree, and the error message is shown
							// after the loop.
							if (!success)
								importFailed = true;
						}
						else
						{
							impteraOK = true;
							// On a first-try success the node is recorded and moved just like a
							// retried one, using the unchanged key.
							proccessedNodes.Add(enm.Key, enm);
							((TreeNode)enm.Value).BackColor = Color.Empty;
							((TreeNode)enm.Value).ForeColor = Color.Black;
							TreeNode storenode = (TreeNode)enm.Value;
							// A TreeNode can have only one parent, so it must be removed before it
							// is added to the new node.
							storenode.Remove();


							//use Table Lost value field for compare instead of cd-field
							if (LovCdFieldName != null && LovCdFieldName.ToUpper() != LOV_LOVValueField.ToUpper())
							{
								object o1 = cS_Data.ExecReadObject(cn, string.Format("select {0} from {1} where {2} = '{3}'", LOV_LOVValueField, LOV_LOVtableName, compareField, importvalue));
								if (o1 != null)
									importvalue = o1.ToString();
							}

							tvMap.Refresh();
							TreeNode newNode = new TreeNode();
							newNode.Text = description;
							newNode.Tag = importvalue;
							newNode.Nodes.Add(storenode);
							
							tvMap.Nodes.Add(newNode);

							storenode.BackColor = Color.Empty;
							storenode.ForeColor = Color.Black;

							tvMap.Refresh();
							pnLOV.Refresh();
							this.Refresh();

							this.tvMapSource.Refresh();

						}
					}
				}



				// Dictionary entries are removed only when no node failed. After any failure every
				// entry stays and the error message is shown.
				if (impteraOK && !importFailed)
				{//If everything OK, we remove all nodes from the dictionary.
					foreach (object key in proccessedNodes.Keys)
					{
						selectedLOVSourceNodes.Remove(key);
					}
				}

				else
				{
					MessageBox.Show(Form1.dm("DBImport.Controls.uc_fixedLength.ImportLOV2DBFailed"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

				}
				this.Refresh();
				// Hides the wait panel only when the import was confirmed; the whole method body
				// sits inside the confirmation branch.
				panelLOVWait.Visible = false;
			}
		}
		private void btnLOVSource2Dest_Click(object sender, System.EventArgs e)
		{
			// Repaints the source tree after the nodes have moved.
			this.MoveNodesFromSource2Destination();
			this.tvMapSource.Refresh();
		}

		private void btnSaveLOV_Click(object sender, System.EventArgs e)
		{
			// The unsaved flag is set before the user's answer, so it is also set when the user
			// declines.
			fieldsAddedButNotSaved = true;
			// Image indexes 7 to 10 take the branch that uses the obligatory-field message and
			// calls UpdateProjectInfoForLOV(true).
			if (((TreeNode)tvDestinationTable.SelectedNode).ImageIndex == 7 |
				((TreeNode)tvDestinationTable.SelectedNode).ImageIndex == 8 |
				((TreeNode)tvDestinationTable.SelectedNode).ImageIndex == 9 |
				((TreeNode)tvDestinationTable.SelectedNode).ImageIndex == 10)
			{
				if (tvMapSource.Nodes.Count > 0)
				{
					// Values left in tvMapSource are still unmapped. The user is asked whether to
					// save anyway, and No leaves everything as it was.
					if(MessageBox.Show(Form1.dm("DBImport.uc_map2template.NotAllValuesMappedForObligatoryField", tvMapSource.Nodes.Count.ToString()), Form1.dm("error"),MessageBoxButtons.YesNo,MessageBoxIcon.Hand) ==  DialogResult.Yes)  
					{
						UpdateProjectInfoForLOV(true);
						return;				
					}
				}
				else
				{
					UpdateProjectInfoForLOV(true);
					return;				
				}
			}
			else
			{
					// The same check applies to other fields, with a warning and
					// UpdateProjectInfoForLOV(false).
					if (tvMapSource.Nodes.Count > 0)
					{
						if(MessageBox.Show(Form1.dm("DBImport.uc_map2template.NotAllValuesMappedForOptionalField", tvMapSource.Nodes.Count.ToString()), Form1.dm("warning"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning) ==  DialogResult.Yes)  
						{
							UpdateProjectInfoForLOV(false);
						}
					}
					else
					{
						UpdateProjectInfoForLOV(false);
					}
			}
		}

		private void lbProcessTables_Click(object sender, System.EventArgs e)
		{
			// Cleans up the value-list structures, hides both panels and closes fzp if it is still
			// open.
			this.CleanUpLOVRelatedStructures();
			this.pnLOV.Visible = false;
			this.panelLOVWait.Visible = false;
			this.Refresh();
			if (fzp != null && !fzp.IsDisposed)
				fzp.Close();
		}

		
		
		private void btnLOVSourceSelectedZoom_Click(object sender, System.EventArgs e)
		{
			ZoomnSelectedSourceNodes();
		}

		private void btnHidetvMapSourceZoom_Click(object sender, System.EventArgs e)
		{
			this.UpdateResultsFromZoomedSourceNodes();
		}

		private void tvMapSource_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Checking a source node updates the selection dictionary that the import enumerates.
			ApplyNodeSelectionFromSource2HashTable(e.Node);
			tvMapSource.Refresh();			
		}

		private void tvMapSourceZoom_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// In the zoom tree, each node's Tag holds an int that links it back to its source
			// node.
			ApplyNodeSelection2Source((int)e.Node.Tag,e.Node);
		}

		private void btnLOVDest2Source_Click(object sender, System.EventArgs e)
		{
			MoveSelectedNodesFromDestination2Source();
		}

		private void btnAutoMatch_Click(object sender, System.EventArgs e)
		{
            // Runs before AutoMatching so the custom-dictionary box is cleared when no dictionary
            // is selected.
            CheckForCustDic();
            AutoMatching();
		}

		private void btnLOVDestinationSelect_Click(object sender, System.EventArgs e)
		{
			SelectRedNodeInDestinationTree();
		}


		private void tvMap_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Checking a node selects it only while SelectAutomaticNodesOnDestinationTree is set;
			// unchecking never changes the selection.
			if (SelectAutomaticNodesOnDestinationTree && e.Node.Checked)
			{
				tvMap.SelectedNode = e.Node;
			}
		}

		private void btnImportLOV2DB_Click(object sender, System.EventArgs e)
		{
			ImportSelectedSourceNodes2DB();
		}

		private void btnStopAutoMatch_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(Form1.dm("StopAutomaticMatching"), Form1.dm("question"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Calls EndUpdate on both trees so they repaint, then sets stopAutoMatching after
				// the user confirms.
				tvMapSource.EndUpdate();
				tvMap.EndUpdate();
				this.stopAutoMatching = true;
				SendMessage(Form1.dm("CancelingAutoMatch")); 
			}
		}

		private void tvSourceTable_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// A child node stands for a column, and its parent names the dataset file. A top-level
			// node shows the whole table from its own file.
			if (e.Node.Parent != null)
			{
				// Example: parent "Customers" and child "Name" read
				// projectFolder\Customers.<datasetFileExtension> and show only the Name column.
				string filename = Form1.CurrentProject.projectFolder + @"\" + e.Node.Parent.Text + "." + Form1.datasetFileExtension;
				DataSet mySet = ReadDatasetFromFile(filename);

				// Copies the chosen column into a new one-column string table so the grid shows
				// just that column.
				DataTable destinationTable = new DataTable();
				destinationTable.Columns.Add(e.Node.Text,typeof(System.String));
				DataRow dr = null;
				foreach(DataRow row in mySet.Tables[0].Rows)
				{
					dr = destinationTable.NewRow();
					dr[0] = row[e.Node.Text];
					destinationTable.Rows.Add(dr);
				}
				this.dgSourceTbl.DataSource = destinationTable;

			}
			else
			{
				string filename = Form1.CurrentProject.projectFolder + @"\" + e.Node.Text + "." + Form1.datasetFileExtension;
				DataSet mySet = ReadDatasetFromFile(filename);
				this.dgSourceTbl.DataSource = mySet.Tables[0];
			}
		}

        private void cbActivateCustomDic_CheckedChanged(object sender, EventArgs e)
        {
            CheckForCustDic();
        }
        //Changes checkbox state if user sets info wrongly.
        private void CheckForCustDic() 
        {
                       
            // Setting Checked to false raises CheckedChanged again, which calls this method once
            // more. That call sees Checked as false and does nothing, so the recursion stops.
            if (cbActivateCustomDic.Checked == true && cbCustDics.SelectedItem == null)
            {
                try
                {
                    cbActivateCustomDic.Checked = false;
                }
                catch
                {
                    cbActivateCustomDic.Checked = false;
                }
            }
        }






        private void panelLOVWaitAutoMatch_VisibleChanged(object sender, EventArgs e)
        {
            // Clears the match count every time the panel is shown or hidden.
            this.lbMatchesFound.Text = "";
        }



        #region Create CSV-file

        /// <summary>
        /// Shows the report and loading panels and reads the template from the Tag of the selected
        /// combo item. Then it calls CreateDatasetfromDefinition, which may write the CSV. A null
        /// result is reported as cancelled by the user. Otherwise the returned messages are logged
        /// and the errors are shown in tvReport.
        /// </summary>
        private void ExportCsv()
        {
            bool unmappedMandatoryFieldFound = false;
            bool wasError = false;
            panelReport.BringToFront();
            panelReport.Visible = true;

            pnLoading.BringToFront();
            pnLoading.Visible = true;

            btAddToProject.Enabled = false;
            this.Refresh();

            string templatePath = Form1.templateFilePath;
            string templateExtensionWithDot = Form1.templateFileExtension;


            ObjectXMLSerializer templateSerializer = new ObjectXMLSerializer();


            DBImport.Classes.c_ctlReaderTemplate ctlr = new c_ctlReaderTemplate();
            // **** Read settings for selected destinationtable*****
            DBImport.Classes.ComboBoxItem myItem = (DBImport.Classes.ComboBoxItem)this.cmbSelectExportTemplate.SelectedItem;
            ctlr = (c_ctlReaderTemplate)myItem.Tag;
            Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("templateFileLoaded", ctlr.name + " - " + ctlr.description + ":" + ctlr.fieldDefinitionFileName));
            this.Refresh();

            ArrayList messages;

            if (CreateDatasetfromDefinition(this.cmbSelectExportTemplate.SelectedItem.ToString(), ctlr, out messages, ref unmappedMandatoryFieldFound) != null)
            {
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("CreateDatasetfromDefinitionSuccess"));
                this.Refresh();

                this.tvReport.ImageList = this.ILReport;
                this.tvReport.ImageIndex = 0;
                this.tvReport.SelectedImageIndex = 0;
                this.tvReport.Nodes.Clear();
                pnLoading.Visible = false;
                this.Refresh();

                if (messages.Count > 0)
                {
                    foreach (c_messageItem item in messages)
                    {
                        // Skips messages tied to calculated fields and all ROW_COUNT messages.
                        if (item.relatedc_ctlReaderTemplateItem == null || (item.relatedc_ctlReaderTemplateItem != null && !item.relatedc_ctlReaderTemplateItem.IsCalculatedField))
                        {
                            if (item.messageType != c_messageItem.Messagetype.ROW_COUNT)
                            {
                                // Messages that are neither warnings nor errors are logged as Ok,
                                // and debugMsg stays empty for them.
                                c_log.logType logType = c_log.logType.Ok;
                                string debugMsg = "";
                                switch (item.messageType)
                                {
                                    case c_messageItem.Messagetype.warning:
                                        debugMsg = "warning";
                                        logType = c_log.logType.Warning;
                                        break;

                                    case c_messageItem.Messagetype.error:
                                        debugMsg = "error";
                                        logType = c_log.logType.Error;
                                        wasError = true;
                                        break;
                                }

                                System.Windows.Forms.TreeNode node5 = new System.Windows.Forms.TreeNode();
                                if (item.rowNumber >= 0)
                                    node5.Text = Form1.dm("Line") + string.Format(" {0}", item.rowNumber + 1) + " - " + item.messageText;
                                else
                                    node5.Text = item.messageText;

                                // The image index comes straight from the numeric value of the
                                // message type.
                                node5.ImageIndex = (int)item.messageType;
                                node5.SelectedImageIndex = (int)item.messageType;
                                Form1.CurrentProject.Log.WriteTolog(logType, node5.Text);


                                if (item.rowNumber >= 0)
                                    node5.Text = Form1.dm(debugMsg) + ": " + node5.Text;
                                else
                                    node5.Text = Form1.dm(debugMsg) + ": " + node5.Text;
                                
                                // Adds the template item's description, value-list flag, required
                                // flag and default values as child nodes, and logs each with a
                                // "--" prefix.
                                if (item.relatedc_ctlReaderTemplateItem != null)
                                {
                                    System.Windows.Forms.TreeNode newMessageNode = new System.Windows.Forms.TreeNode();
                                    newMessageNode.Text = Form1.dm("Description") + ": " + item.relatedc_ctlReaderTemplateItem.Description;
                                    node5.Nodes.Add(newMessageNode);
                                    Form1.CurrentProject.Log.WriteTolog(logType, "--"+newMessageNode.Text);

                                    System.Windows.Forms.TreeNode newMessageNode2 = new System.Windows.Forms.TreeNode();
                                    newMessageNode2.Text = Form1.dm("IsLovField") + ": " + item.relatedc_ctlReaderTemplateItem.IsLovField.ToString();
                                    node5.Nodes.Add(newMessageNode2);
                                    Form1.CurrentProject.Log.WriteTolog(logType, "--" + newMessageNode2.Text);

                                    System.Windows.Forms.TreeNode newMessageNode3 = new System.Windows.Forms.TreeNode();
                                    newMessageNode3.Text = Form1.dm("IsRequiredField") + ": " + item.relatedc_ctlReaderTemplateItem.IsRequiredField.ToString();
                                    node5.Nodes.Add(newMessageNode3);                                    
                                    Form1.CurrentProject.Log.WriteTolog(logType, "--" + newMessageNode3.Text);

                                    System.Windows.Forms.TreeNode newMessageNode4 = new System.Windows.Forms.TreeNode();
                                    newMessageNode4.Text = Form1.dm("DefaultValue") + ": " + item.relatedc_ctlReaderTemplateItem.DefaultValue;
                                    node5.Nodes.Add(newMessageNode4);
                                    Form1.CurrentProject.Log.WriteTolog(logType, "--" + newMessageNode4.Text);

                                    System.Windows.Forms.TreeNode newMessageNode5 = new System.Windows.Forms.TreeNode();
                                    newMessageNode5.Text = Form1.dm("secondLovDscrFieldDefaultValue") +" "+ item.relatedc_ctlReaderTemplateItem.secondLovDscrFieldDescription +": " +  item.relatedc_ctlReaderTemplateItem.secondLovDscrFieldDefaultValue;
                                    node5.Nodes.Add(newMessageNode5);
                                    Form1.CurrentProject.Log.WriteTolog(logType, "--" + newMessageNode5.Text);
                                }

                                // Only error nodes reach tvReport; warnings are only written to
                                // the log.
                                if (item.messageType == c_messageItem.Messagetype.error)
                                {
                                    this.tvReport.Nodes.Add(node5);
                                }
                                this.Refresh();
                            }
                        }
                    }

                    this.tvReport.ExpandAll();
                    this.Refresh();
                }

                // Only when no error message came back, project-tree nodes whose text equals the
                // item's Contents get image 3 and have their run status updated.
                if (!wasError)
                {
                    //After creating CSV-file nodes must be marked in Project Tree --> Green
                    foreach (System.Windows.Forms.TreeNode node in tvMappedTablesAndFields.Nodes)
                    {
                        if (node.Text == myItem.Contents)
                        {
                            node.ImageIndex = 3;
                            node.SelectedImageIndex = node.ImageIndex;
                            UpdateExecStatusOfEntityMapping(node, true);
                        }
                    }
                }



            }
            else
            {
                System.Windows.Forms.TreeNode report5 = new System.Windows.Forms.TreeNode();
                report5.Text = Form1.dm("ExportCanceledByUser");
                report5.ImageIndex = 1;
                report5.SelectedImageIndex = 1;
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Warning, report5.Text);
                this.tvReport.Nodes.Add(report5);
                tvReport.ExpandAll();
                this.Refresh();
            }

            // An empty report is closed through the same handler as the hide button.
            if (this.tvReport.Nodes.Count == 0)
            {
                btnHideReport_Click(this, null);
            }

            btAddToProject.Enabled = true;
            this.Refresh();

            // When a mandatory field is unmapped, no file is written. The schema-only dataset
            // still comes back non-null, so this message follows the normal report.
            if (unmappedMandatoryFieldFound)
            {
                MessageBox.Show(Form1.dm("NoCSVFileGeneratedDueToMandatoryFieldMissing"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Error, Form1.dm("NoCSVFileGeneratedDueToMandatoryFieldMissing"));
            }
        }

        /// <summary>
        /// Builds the schema and the schema messages first. Any error with rowNumber -1 on a field
        /// that is not calculated counts as an unmapped mandatory field, and then no dialog is
        /// shown. Returns the filled dataset after a save, null when the dialog is cancelled or an
        /// exception is caught, and the unfilled schema when a mandatory field is unmapped.
        /// </summary>
        private DataSet CreateDatasetfromDefinition(string DestinationTableName, DBImport.Classes.c_ctlReaderTemplate ctlr, out ArrayList messages, ref bool unmappedMandatoryFieldFound)
        {
            this.Refresh();

            messages = new ArrayList();

            DataSet myTableAsDataSet = CreateDatasetSchema(DestinationTableName, ctlr, ref messages, false);

            try
            {
                foreach (c_messageItem messageItem in messages)
                {
                    // The first matching message is enough, so the loop stops there.
                    if ((messageItem.messageType == c_messageItem.Messagetype.error) && (messageItem.rowNumber == -1) && (!messageItem.relatedc_ctlReaderTemplateItem.IsCalculatedField))
                    {
                        unmappedMandatoryFieldFound = true;
                        break;
                    }
                }

                if (!unmappedMandatoryFieldFound)
                {
                    string SourceTableName = FindSourceTableName(DestinationTableName);
                    Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("sourceTableNameFound", SourceTableName));
                    saveFileDialog1.Title = Form1.dm("SaveCSVFileAs");
                    saveFileDialog1.DefaultExt = "csv";
                    saveFileDialog1.Filter = "csv files (*.csv)|*.csv";
                    saveFileDialog1.AddExtension = true;

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        pnLoading.BringToFront();
                        pnLoading.Visible = true;
                        this.Refresh();

                        // The dataset is filled only after a file name has been chosen. It is then
                        // exported to that file.
                        FillDataset(ref myTableAsDataSet, SourceTableName,ref messages, ctlr, false);

                        cS_Data.ExportDataset2Csv(saveFileDialog1.FileName, myTableAsDataSet);

                        Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("ExportCompleted", saveFileDialog1.FileName));
                        pnLoading.Visible = false;
                        this.Refresh();
                        return myTableAsDataSet;
                    }
                    else
                    {
                        pnLoading.Visible = false;
                        this.Refresh();
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                pnLoading.Visible = false;
                this.Refresh();
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Error, ex.Message);
                MessageBox.Show(ex.Message);
                return null;
            }
            pnLoading.Visible = false;
            this.Refresh();
            return myTableAsDataSet;
        }


        /// <summary>
        /// Runs a command, optionally from another working directory, and blocks until the process
        /// exits. A failure to start shows an error message instead of throwing.
        /// </summary>
        private void ExecuteBatchCmdLine(string pathToCmd, string cmdToExec, string cmdArgs, bool createWindow)
        {
            string oldDir = null;
            if (pathToCmd != null && pathToCmd.Length > 0)
            {
                oldDir = System.IO.Directory.GetCurrentDirectory();
                // SetCurrentDirectory changes the working directory of the whole process, so the
                // finally block puts the old one back.
                System.IO.Directory.SetCurrentDirectory(pathToCmd);
            }

            Process myExec = new Process();
            try
            {

                // With UseShellExecute false, CreateNoWindow controls whether a console window
                // appears.
                myExec.StartInfo.UseShellExecute = false;
                myExec.StartInfo.FileName = cmdToExec;
                myExec.StartInfo.Arguments = cmdArgs;

                if (!createWindow)
                {
                    myExec.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    myExec.StartInfo.CreateNoWindow = true;
                }
                myExec.Start();
                myExec.WaitForExit();
            }
            catch
            {
                MessageBox.Show(Form1.dm("Failed_To_Exec_Batch_CmdLine", cmdToExec), Form1.dm("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Restores the directory only when it was changed and the old path was read.
                if (pathToCmd != null && pathToCmd.Length > 0 && oldDir != null && oldDir.Length > 0)
                {
                    System.IO.Directory.SetCurrentDirectory(oldDir);
                }
                myExec.Close();
            }
        }
        #endregion
    }
}
