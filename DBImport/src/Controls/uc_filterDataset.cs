/*
 * Lets the user pick a project table, load its dataset file into a DevExpress grid, edit values in
 * bulk, export, save, copy or delete it. The table combo is filled from
 * Form1.CurrentProject.tables on the first Enter or through PopulateTablesCmbWithSelectedItem.
 * Choosing a table raises cmbTables_SelectedValueChanged, which runs LoadTable and then bindGrid;
 * bindGrid reads the file into WorkingDataset, records its path in _filename and binds the first
 * DataTable through a DataView, and FillColumnsCombo lists that table's columns. The bulk edits
 * (set value, find and replace, Greek conversion) act on the rows the grid view currently holds,
 * and Update Table writes WorkingDataset back to _filename. Longer edits show a PleaseWaitForm on
 * its own thread, held in plswaitFrm and waitWndThread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DBImport.Data.VB;
using DBImport.Classes;


namespace DBImport.Controls
{
    public partial class uc_filterDataset : uc_Base
    {
        /// <summary>
        /// Builds an empty control that loads no table until it is entered. The Greek conversion
        /// checkbox and button are shown only when Form1.grVersion is true.
        /// </summary>
        public uc_filterDataset()
        {
            InitializeComponent();
            InitLabels();
            chkAllColumns.Visible = Form1.grVersion;
            btnConv2Greek.Visible = Form1.grVersion;
        }
        /// <summary>
        /// Binds the given dataset file straight away through LoadTable(string), bypassing the
        /// table combo. The title is then taken from the dataset's first table name.
        /// </summary>
        public uc_filterDataset(string tableNameWithPath)
        {
            InitializeComponent();
            InitLabels();
            chkAllColumns.Visible = Form1.grVersion;
            btnConv2Greek.Visible = Form1.grVersion;
            LoadTable(tableNameWithPath);
        }

        /// <summary>
        /// Sets every caption and balloon tip from Form1.dm, passing a fixed key for each control.
        /// </summary>
        private void InitLabels()
        {
            lbTitle.Text = Form1.dm("ProcessTable");
            lbSelectTable.Text =  Form1.dm("selectTable");
            lb_ProcessTableTitile.Text = Form1.dm("processTable");
            lbSelectedTable.Text = Form1.dm("selectedTable");
            btUpdateTable.Text = Form1.dm("updateTable");
            balloonToolTip1.SetBalloonText(btUpdateTable, Form1.dm("updateTableHelp"));
            btnDeleteData.Text = Form1.dm("DBImport.Controls.uc_filterDataset.DeleteData");
            balloonToolTip1.SetBalloonText(btnDeleteData, Form1.dm("deleteDataHelp"));
            balloonToolTip1.SetBalloonText(cmbTables, Form1.dm("selectTableHelp"));
            lbColumns.Text = Form1.dm("ChangeSelectedColumnValues");
            balloonToolTip1.SetBalloonText(cbColumns, Form1.dm("ChangeSelectedColumnValuesHelp"));
            balloonToolTip1.SetBalloonText(txtbValue, Form1.dm("ChangeSelectedColumnValuesHelp"));
            balloonToolTip1.SetBalloonText(btnSetValue, Form1.dm("ChangeSelectedColumnValuesHelp"));
            cbOnlyNullValues.Text = Form1.dm("OnlyNullValues");
            balloonToolTip1.SetBalloonText(cbOnlyNullValues, Form1.dm("OnlyNullValuesHelp"));
            lbSelectColumn.Text = Form1.dm("SelectColumn");
            lbReplace.Text = Form1.dm("ReplaceString");
            lbFrom.Text = Form1.dm("from");
            lbTo.Text = Form1.dm("to");
            balloonToolTip1.SetBalloonText(txtbSource, Form1.dm("string2findHelp"));
            balloonToolTip1.SetBalloonText(txtbDestination, Form1.dm("string2ReplaceHelp"));
            balloonToolTip1.SetBalloonText(btnReplaceString, Form1.dm("ReplaceHelp"));
            btCSVExport.Text = Form1.dm("Export2CSV");
            btnCreateTableCopy.Text = Form1.dm("duplicateTable");
            lbTableCopy.Text = Form1.dm("duplicateTable");
            btnDoCopyTable.Text = Form1.dm("copyTable");
            balloonToolTip1.SetBalloonText(btnDoCopyTable, Form1.dm("copyTableHelp"));
            btnCancelCopyTable.Text = Form1.dm("cancelCopyTable");
            lbCopyTableNewName.Text =  Form1.dm("CopyTableNewName");
            balloonToolTip1.SetBalloonText(btnChangeReplaceFlag, Form1.dm("patrialTotalFlagChangerHelp"));
            chkAllColumns.Text = Form1.dm("Conv2GreekAllColumns");
            balloonToolTip1.SetBalloonText(chkAllColumns, Form1.dm("Conv2GreekAllColumnsHelp"));
            balloonToolTip1.SetBalloonText(btnConv2Greek, Form1.dm("Conv2GreekColumnHelp"));

        }

        /// <summary>
        /// Clears the combo, then adds one ComboBoxItem per project table, with the table name as
        /// its text and the c_projectTable itself as its Tag. Later code reads the name back from
        /// that Tag.
        /// </summary>
        private void LoadTablesinCombo()
        {
            System.Collections.IEnumerator myEnumerator = Form1.CurrentProject.tables.GetEnumerator();
            
            cmbTables.Items.Clear();
            while (myEnumerator.MoveNext())
            {
                
                ComboBoxItem item = new ComboBoxItem(((c_projectTable)myEnumerator.Current).name, ((c_projectTable)myEnumerator.Current));
                cmbTables.Items.Add(item);
            }
        }
        /// <summary>
        /// Reloads the combo and sets initialized first, so a later Enter does not reload the list
        /// and lose the selection made here. Selecting the matching item raises
        /// SelectedValueChanged, which loads the table. If no name matches, nothing is selected and
        /// no table is loaded.
        /// </summary>
        public void PopulateTablesCmbWithSelectedItem(string tableName)
        {
            this.LoadTablesinCombo();
            initialized = true;
            for (int i = 0; i < cmbTables.Items.Count; i++)
            {
                ComboBoxItem item = cmbTables.Items[i] as ComboBoxItem; ;
                if (item != null && ((c_projectTable)item.Tag).name == tableName)
                {
                    cmbTables.SelectedItem = item;
                    break;
                }

            }
        }

        /// <summary>
        /// Fills the table list only on the first Enter, so returning to the control keeps the
        /// current selection and the grid.
        /// </summary>
        private void uc_filterDataset_Enter(object sender, EventArgs e)
        {
            if (!initialized)
            {
                LoadTablesinCombo();
                initialized = true;
            }
        }

        private bool IsAnyTableItemSelected()
        {
            bool value = false;

            // A SelectedIndex of -1 means no item is selected.
            if (cmbTables.SelectedIndex >= 0)
            {
                value = true;
            }
            return value;
        }


        /// <summary>
        /// Loads the table chosen in the combo, or shows an error when none is chosen.
        /// </summary>
        private void LoadTable()
        {
            if (IsAnyTableItemSelected())
            {
                pnDataLoaded.Visible = true;
                bindGrid();
                FillColumnsCombo();
                // Widens the row indicator by 10 pixels per digit of the row count. For example,
                // 1234 rows give 4 digits, so the width is 30 + 40 = 70, enough for the numbers
                // drawn by gridView1_CustomDrawRowIndicator.
                gridView1.IndicatorWidth = 30 + gridView1.DataRowCount.ToString().Length * 10;
                return;
            }
            else
            {
                MessageBox.Show(Form1.dm("selectatablefromlist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as LoadTable(), but binds a file path given by the caller and does not check
        /// the combo.
        /// </summary>
        private void LoadTable(string TableName)
        {
            pnDataLoaded.Visible = true;
            bindGrid(TableName);
            FillColumnsCombo();
            gridView1.IndicatorWidth = 30 + gridView1.DataRowCount.ToString().Length * 10;
        }
        /// <summary>
        /// Runs on waitWndThread; ShowDialog blocks that thread until ClosePleaseWaitForm closes
        /// the form.
        /// </summary>
        private void PleaseWaitFormThreadProc()
        {
            plswaitFrm.ShowDialog();
        }

        private void ClosePleaseWaitForm()
        {
            plswaitFrm.Close();
        }


        /// <summary>
        /// Builds the path as projectFolder\name.extension from the selected item's Tag, then reads
        /// it into WorkingDataset. Only Tables[0] is shown.
        /// </summary>
        private void bindGrid()
        {
            ComboBoxItem selItem =  cmbTables.SelectedItem as ComboBoxItem; ;
            _filename = Form1.CurrentProject.projectFolder +"\\"+ ((c_projectTable)selItem.Tag).name + "." + Form1.datasetFileExtension;
               WorkingDataset = ReadDatasetFromFile(_filename);

            DataView dv = new DataView(WorkingDataset.Tables[0]);
            // The data source is cleared and the columns are dropped before rebinding, so the
            // columns of a previously shown table do not remain and the view builds new ones for
            // this schema.
            filterableDataGrid1.DataSource = null;
            gridView1.Columns.Clear();
                       filterableDataGrid1.DataSource = dv;
            lb_ProcessTableTitile.Text = cmbTables.SelectedItem.ToString();
        }


        /// <summary>
        /// Binds a dataset read from an explicit path. The title comes from the first table's
        /// TableName, and the value first put in s is overwritten.
        /// </summary>
        private void bindGrid(string fileName)
        {
            _filename = fileName;
            WorkingDataset = ReadDatasetFromFile(_filename);

            DataView dv = new DataView(WorkingDataset.Tables[0]);
            filterableDataGrid1.DataSource = null;
            gridView1.Columns.Clear();
            filterableDataGrid1.DataSource = dv;
            string s = _filename;
            s = WorkingDataset.Tables[0].TableName;
            lb_ProcessTableTitile.Text = s;
        }

        /// <summary>
        /// Lists every column of Tables[0], including any the user has hidden in the grid. The
        /// Greek conversion of all columns walks this list.
        /// </summary>
        private void FillColumnsCombo()
        {

            cbColumns.Items.Clear();
            foreach (DataColumn col in this.WorkingDataset.Tables[0].Columns)
            {
                string s = col.ColumnName;
                cbColumns.Items.Add(s);
            }
        }
        /// <summary>
        /// Sets newValue in one column, or in every visible column when chkAllColumns is checked,
        /// for each row the view holds. With only2nullvalues, only cells equal to DBNull.Value
        /// change; empty strings are left as they are. Returns false after showing a message if an
        /// exception escapes.
        /// </summary>
        private bool ChangeColumnValues(string columnName, string newValue, bool only2nullvalues)
        {
            bool result = true;
            plswaitFrm = new PleaseWaitForm();
            this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
            this.waitWndThread.Start();
            // The short pause gives the wait-form thread time to show its dialog before this
            // thread starts the loop.
            Thread.Sleep(50);
            this.Refresh();
            try
            {

                int i;
                // DataRow references are collected before any change. An edit can move a row
                // within a sorted or filtered view, which would shift what a row handle points to
                // during the loop.
                System.Collections.ArrayList rowList = new System.Collections.ArrayList();
                // GetDataRow is given handles 0 to DataRowCount-1, so only the rows the view
                // currently holds are used. Rows hidden by the auto-filter row are not changed.
                for (i = 0; i < gridView1.DataRowCount; i++)
                {
                    rowList.Add(gridView1.GetDataRow(i));
                }
                if (rowList.Count > 0)
                {
                    for (i = 0; i < rowList.Count; i++)
                    {
                        if (chkAllColumns.Checked)
                        {
                            for (int j = 0; j < gridView1.VisibleColumns.Count; j++)
                            {
                                // the shown columns, by name: a hidden one is left alone
                                string field = gridView1.VisibleColumns[j].FieldName;
                                // A cell that rejects the value, for example text in a numeric
                                // column, is skipped, and the loop moves on to the next column.
                                try
                                {
                                    if (only2nullvalues)
                                    {
                                        if (((DataRow)rowList[i])[field] == DBNull.Value)
                                            ((DataRow)rowList[i])[field] = newValue;
                                    }
                                    else
                                    {
                                        ((DataRow)rowList[i])[field] = newValue;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                            if (only2nullvalues)
                            {
                                // In single-column mode there is no inner catch. A rejected value
                                // ends the loop through the outer catch, and the rows already
                                // changed stay changed.
                                if (((DataRow)rowList[i])[columnName] == DBNull.Value)
                                    ((DataRow)rowList[i])[columnName] = newValue;
                            }
                        else
                            {
                                
                                ((DataRow)rowList[i])[columnName] = newValue;
                            }


                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(Form1.dm("anErrorHasOccured") + Environment.NewLine + ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            finally
            {
                // The wait form is closed through Invoke, on the thread that created it, and only
                // when InvokeRequired reports that this code runs on another thread.
                if (this.plswaitFrm.InvokeRequired)
                {
                    myDelegate _myDelegate = new myDelegate(ClosePleaseWaitForm);
                    // Invoke.
                    this.Invoke(_myDelegate);
                }

                Application.DoEvents();
            }
            return result;
        }

        /// <summary>
        /// Replaces text in one column, or in each visible column when chkAllColumns is checked,
        /// over the rows the view holds. It returns false after showing a message if an exception
        /// escapes the single-column path.
        /// </summary>
        private bool FindAndReplaceColumnValues(string columnName, string oldValue, string newValue)
        {
            bool result = true;
            try
            {

                int i;
                System.Collections.ArrayList rowList = new System.Collections.ArrayList();
                for (i = 0; i < gridView1.DataRowCount; i++)
                {
                    rowList.Add(gridView1.GetDataRow(i));
                }
                if (rowList.Count > 0)
                {
                    for (i = 0; i < rowList.Count; i++)
                    {
                        if (chkAllColumns.Checked)
                        {
                            for (int j = 0; j < gridView1.VisibleColumns.Count; j++)
                            {
                                // the shown columns, by name: a hidden one is left alone
                                string field = gridView1.VisibleColumns[j].FieldName;
                                try
                                {
                                    // An empty oldValue fills only cells whose text is empty.
                                    // DBNull gives an empty string through ToString, so both null
                                    // and empty cells get newValue.
                                    if (oldValue == "")
                                    {
                                        if (((DataRow)rowList[i])[field].ToString() == "")
                                            ((DataRow)rowList[i])[field] = newValue;
                                    }
                                    else
                                        if (replaceFlagIsPartial)
                                        ((DataRow)rowList[i])[field] = ((DataRow)rowList[i])[field].ToString().Replace(oldValue, newValue);
                                    else
                                        if (((DataRow)rowList[i])[field].ToString().ToLower() == oldValue.ToLower())
                                        ((DataRow)rowList[i])[field] = newValue;

                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            // Same three cases as above for the single chosen column. Here, a
                            // failure ends the loop through the outer catch.
                            if (oldValue == "")
                            {
                                if (((DataRow)rowList[i])[columnName].ToString() == "")
                                    ((DataRow)rowList[i])[columnName] = newValue;
                            }
                            else
                                if (replaceFlagIsPartial)
                                ((DataRow)rowList[i])[columnName] = ((DataRow)rowList[i])[columnName].ToString().Replace(oldValue, newValue);
                            else
                                if (((DataRow)rowList[i])[columnName].ToString().ToLower() == oldValue.ToLower())
                                ((DataRow)rowList[i])[columnName] = newValue;

                        }
                    }
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(Form1.dm("anErrorHasOccured") + Environment.NewLine + ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            return result;
        }

        #region information tables control
        /// <summary>
        /// Shows the copy overlay over the disabled data panel. BringToFront is needed because both
        /// panels sit in the same parent. The message and the suggested new name are built from the
        /// current table title.
        /// </summary>
        private void InitTableCopy()
        {
            this.pnDataLoaded.Enabled = false;
            this.pnConfirmTableCopy.BringToFront();
            pnConfirmTableCopy.Visible = true;
            lbTableCopyMsg.Text = Form1.dm("TableCopyConfirmMessage", lb_ProcessTableTitile.Text);
            txtbTableCopyNewName.Text = Form1.dm("TableCopyTableName", lb_ProcessTableTitile.Text); ;
        }
        /// <summary>
        /// Re-enables the data panel and hides the overlay again.
        /// </summary>
        private void CancelTableCopy()
        {
            this.pnDataLoaded.Enabled = true; 
            pnConfirmTableCopy.SendToBack();
            pnConfirmTableCopy.Visible = false;
        }
        /// <summary>
        /// Passes the typed new name, the current table title and the "InternalCopy" marker to
        /// UpdateDataset.
        /// </summary>
        private void DoTableCopy()
        {

            UpdateDataset(txtbTableCopyNewName.Text, lb_ProcessTableTitile.Text, "InternalCopy");
        }

        #endregion


        #region convert 2 gr
        /// <summary>
        /// Converts every column listed in cbColumns and adds up the counts from each column. It
        /// returns true only when the total error count is zero. The wait form opens here once for
        /// the whole run, and a summary line is logged at the end.
        /// </summary>
        private bool Convert2Greek(ref int wordCount, ref int counter_records, ref int errors)
        {
            plswaitFrm = new PleaseWaitForm();
            this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
            this.waitWndThread.Start();
            Thread.Sleep(50);
            this.Refresh();


            wordCount = 0;
            counter_records = 0;
            errors = 0;
            foreach (Object obj in cbColumns.Items)
            {
                int wc = 0;
                int ct = 0;
                int err = 0;
                Convert2Greek(obj.ToString(), ref wc, ref ct, ref err);
               
                wordCount = wordCount + wc;
                counter_records = counter_records + ct;
                errors = errors + err;
            }
            Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("ReplaceValuesComnpleted") + " "
                 + Form1.dm("Convertion2GreekTotalWords") + " " + wordCount
                 + " " + Form1.dm("Convertion2GreekTotalRecords") + ":" + counter_records
                 + " " + Form1.dm("Convertion2GreekTotalErrors") + ":" + errors);
            bool retVal = (errors == 0);
            if (this.plswaitFrm.InvokeRequired)
            {
                myDelegate _myDelegate = new myDelegate(ClosePleaseWaitForm);
                // Invoke.
                this.Invoke(_myDelegate);
            }
            Application.DoEvents();
            return  retVal;

        }
        /// <summary>
        /// Converts one column for each row the view holds. GenericFunctions.Convert_Field_to_Greek
        /// returns the new text and reports word and record counts through wc and ct. The caller's
        /// counters are reset to zero first, so each call returns counts for this column only.
        /// </summary>
        private bool Convert2Greek(string columnName, ref int wordCount, ref int counter_records, ref int errors)
        {
            bool result = true;
            wordCount = 0;
            counter_records = 0;
            errors = 0;
            int wc = 0;
            int ct = 0;
            try
            {
                this.Refresh();
                int i;
                System.Collections.ArrayList rowList = new System.Collections.ArrayList();
                for (i = 0; i < gridView1.DataRowCount; i++)
                {
                    rowList.Add(gridView1.GetDataRow(i));
                }
                if (rowList.Count > 0)
                {
                    for (i = 0; i < rowList.Count; i++)
                    {

                        // A row that fails adds one to errors and sets the result to false, but
                        // the loop goes on with the next row.
                        try
                        {
                            wc = 0;
                            ct = 0;
                            ((DataRow)rowList[i])[columnName] = GenericFunctions.Convert_Field_to_Greek(((DataRow)rowList[i])[columnName].ToString(),ref wc, ref ct);
                            wordCount = wordCount + wc;
                            counter_records = counter_records + ct;
                        }
                        catch
                        {
                            errors = errors +1;
                            result = false;
                        }
                    }
                }
                // Writes one log line per column, with its word, record and error totals.
                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("selectedTable") + ":" + columnName.ToString() + " "
                     + Form1.dm("Convertion2GreekTotalWords") + " " + wordCount
                     + " " + Form1.dm("Convertion2GreekTotalRecords") + ":" + counter_records
                     + " " + Form1.dm("Convertion2GreekTotalErrors") + ":" + errors);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Form1.dm("anErrorHasOccured") + Environment.NewLine + ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            return result;
        }
        #endregion

        #region buttons
        /// <summary>
        /// Calls UpdateDataset, then saves WorkingDataset to _filename, the path it was read from
        /// in bindGrid.
        /// </summary>
        private void btUpdateTable_Click(object sender, EventArgs e)
        {
            UpdateDataset();
            SaveDatasetToFile(WorkingDataset, _filename, true, true);
        }

        private void btnLoadData_Click(object sender, EventArgs e)
        {
            LoadTable();
        }
        
        /// <summary>
        /// Handler for the "&gt;" button next to the value box. When chkAllColumns is checked, the
        /// column combo has been cleared, so SelectedItem?.ToString() passes null, and
        /// ChangeColumnValues then uses the visible columns instead of the name.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (cbColumns.SelectedIndex >= 0 || chkAllColumns.Checked)
            {
                DialogResult result = MessageBox.Show(Form1.dm("ReplaceValuesQuestion"), Form1.dm("ReplaceValuesQuestionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    if (ChangeColumnValues(cbColumns.SelectedItem?.ToString(), this.txtbValue.Text, cbOnlyNullValues.Checked))
                    {
                        MessageBox.Show(Form1.dm("ReplaceValuesComnpleted"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
            }
            else
                MessageBox.Show(Form1.dm("YouMustSelectaColumn"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Opens the wait form before asking the question. The current replaceFlagIsPartial setting
        /// decides partial or whole-cell matching.
        /// </summary>
        private void btnReplaceString_Click(object sender, EventArgs e)
        {
            if (cbColumns.SelectedIndex >= 0 || chkAllColumns.Checked)
            {
                plswaitFrm = new PleaseWaitForm();
                this.waitWndThread = new Thread(new ThreadStart(this.PleaseWaitFormThreadProc));
                this.waitWndThread.Start();
                Thread.Sleep(50);
                this.Refresh();
                DialogResult result = MessageBox.Show(Form1.dm("FindReplaceValuesQuestion"), Form1.dm("FindReplaceValuesQuestionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    if (FindAndReplaceColumnValues(cbColumns.SelectedItem?.ToString(), this.txtbSource.Text, this.txtbDestination.Text))
                    {
                        MessageBox.Show(Form1.dm("FindReplaceValuesComnpleted"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                if (this.plswaitFrm.InvokeRequired)
                {
                    myDelegate _myDelegate = new myDelegate(ClosePleaseWaitForm);
                    // Invoke.
                    this.Invoke(_myDelegate);
                }
                Application.DoEvents();
            }
            else
                MessageBox.Show(Form1.dm("YouMustSelectaColumn"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Chooses the format from the file name. A name ending in "xlsx" (case-sensitive) is
        /// exported as Excel; every other name, including one ending in ".XLSX", is exported as
        /// CSV. UpdateDataset runs before the export.
        /// </summary>
        private void btCSVExport_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Title = Form1.dm("SaveCSVFileAs");
            saveFileDialog1.Filter = "Excel|*.xlsx|CSV|*.csv|All Files|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                UpdateDataset();
                if (saveFileDialog1.FileName.EndsWith("xlsx"))
                    filterableDataGrid1.ExportToXlsx(saveFileDialog1.FileName);
                else
                    filterableDataGrid1.ExportToCsv(saveFileDialog1.FileName);
                MessageBox.Show(Form1.dm("ExportCompleted", saveFileDialog1.FileName), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCreateTableCopy_Click(object sender, EventArgs e)
        {
            this.InitTableCopy();
        }

        private void btnCancelCopyTable_Click(object sender, EventArgs e)
        {
            this.CancelTableCopy();
        }

        /// <summary>
        /// The overlay is closed after the copy in every case.
        /// </summary>
        private void btnDoCopyTable_Click(object sender, EventArgs e)
        {

            this.DoTableCopy();
            this.CancelTableCopy();
        }

        /// <summary>
        /// Toggles between partial replacement and whole-cell matching, and shows the matching
        /// caption so the user can see the current mode.
        /// </summary>
        private void btnChangeReplaceFlag_Click(object sender, EventArgs e)
        {
            replaceFlagIsPartial = !replaceFlagIsPartial;
            if (replaceFlagIsPartial)
                this.lbReplace.Text = Form1.dm("ReplaceString");
            else
                this.lbReplace.Text = Form1.dm("ReplaceStringAll");
        }
        /// <summary>
        /// With chkAllColumns checked, converts every listed column, and logging happens inside
        /// Convert2Greek. Otherwise it needs a selected column and logs the totals here. The
        /// completion message is shown whatever the conversion returns.
        /// </summary>
        private void btnConv2Greek_Click(object sender, EventArgs e)
        {
            int wordCount = 0;
            int counter_records = 0;
            int errors = 0;

            if (chkAllColumns.Checked)
            {
                if (DialogResult.Yes == MessageBox.Show(Form1.dm ("Replace2GreekAllValuesQuestion"), Form1.dm("Replace2GreekQuestionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Convert2Greek(ref wordCount, ref counter_records, ref errors);
                    MessageBox.Show(Form1.dm("ReplaceValuesComnpleted"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                if (this.cbColumns.SelectedIndex >= 0)
                {
                    if (DialogResult.Yes == MessageBox.Show(Form1.dm("Replace2GreekValuesQuestion"), Form1.dm("Replace2GreekQuestionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        Convert2Greek(this.cbColumns.SelectedItem.ToString(),ref wordCount,ref counter_records,ref errors);
                        MessageBox.Show(Form1.dm("ReplaceValuesComnpleted"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show(Form1.dm("YouMustSelectaColumn"), Form1.dm("info"), MessageBoxButtons.OK, MessageBoxIcon.Error);


                Form1.CurrentProject.Log.WriteTolog(c_log.logType.Info, Form1.dm("Convertion2GreekCompleted") +"  " + Form1.dm("Convertion2GreekTotalWords") + " " + wordCount
                    + " " + Form1.dm("Convertion2GreekTotalRecords") + ":" + counter_records
                    + " " + Form1.dm("Convertion2GreekTotalErrors") + ":" + errors);
            }
        }
        /// <summary>
        /// After confirmation, deletes the table's dataset file and every mapping whose SourceTable
        /// matches, together with the file of each such LOV mapping. It then removes the table from
        /// the project, rewrites the project XML and refreshes the menu's table list.
        /// </summary>
        private void btnDeleteData_Click(object sender, EventArgs e)
        {
            if (IsAnyTableItemSelected())
            {
                DBImport.Classes.ComboBoxItem cmbbItem = cmbTables.SelectedItem as ComboBoxItem;
                if (cmbbItem != null && DialogResult.Yes == MessageBox.Show(Form1.dm("DeleteTableQuestion", cmbbItem.Contents), Form1.dm("question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    _filename = Form1.CurrentProject.projectFolder + "\\" + ((c_projectTable)cmbbItem.Tag).name + "." + Form1.datasetFileExtension;
                    if (System.IO.File.Exists(_filename))
                        System.IO.File.Delete(_filename);
                    // Mappings are gathered first and removed afterwards, because removing items
                    // from a collection while enumerating it with foreach throws.
                    System.Collections.ArrayList markForDeleteMappings = new System.Collections.ArrayList();
                    foreach (c_mapping map in Form1.CurrentProject.mappings)
                    {
                        if (map.SourceTable == ((c_projectTable)cmbbItem.Tag).name)
                        {
                            markForDeleteMappings.Add(map); 
                            if (map.IsLovMapping)
                            {
                                if (System.IO.File.Exists(map.MappingFileName))
                                    System.IO.File.Delete(map.MappingFileName);

                            }
                        }
                    }
                    foreach (c_mapping map in markForDeleteMappings)
                    {
                        Form1.CurrentProject.mappings.Remove(map);
                    }
                     c_projectTable t = null;
                    foreach (c_projectTable t1 in Form1.CurrentProject.tables)
                    {
                        if (t1.name == ((c_projectTable)cmbbItem.Tag).name)
                        {
                            t = t1;
                            break;
                        }
                    }
                     // Removing the combo item clears the selection, so the grid panel is hidden
                     // and the table list in the uc_Menu at pnMenu.Controls[0] is reloaded.
                     Form1.CurrentProject.tables.Remove(t);
                    Form1.CurrentProject.CreateProjectXmlFile(Form1.projectFilePath + "\\" + Form1.CurrentProject.filename);
                    cmbTables.Items.Remove(cmbTables.SelectedItem);
                    pnDataLoaded.Visible = false;
                    ((DBImport.Controls.uc_Menu)(((Form1)this.ParentForm).pnMenu.Controls[0])).loadprojectTablesInListView(Form1.CurrentProject);
                    
                }

            }
            else
            {
                MessageBox.Show(Form1.dm("selectatablefromlist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Parameterless delegate used to run ClosePleaseWaitForm through Invoke.
        /// </summary>
        private delegate void myDelegate();

        /// <summary>
        /// Delete removes every selected grid row, since MultiSelect is on. The change is written
        /// to the file only by Update Table.
        /// </summary>
        private void filterableDataGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                gridView1.DeleteSelectedRows();
        }

        /// <summary>
        /// Checking "All Columns" clears and disables the column combo, so bulk edits go to the
        /// visible columns instead. Unchecking it enables the combo again, without a selection.
        /// </summary>
        private void chkAllColumns_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllColumns.Checked)
            {
                cbColumns.SelectedItem = null;
                cbColumns.Enabled = false;
            }
            else
            {
                cbColumns.Enabled = true;
            }

        }

        /// <summary>
        /// Numbers data rows from 1. For example, handle 0 shows "1". Negative handles, such as the
        /// new-item row and the auto-filter row, keep their default text.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        private void cmbTables_SelectedValueChanged(object sender, EventArgs e)
        {
            // Mono raises this too when Delete data removes the selected table from the list
            if (IsAnyTableItemSelected())
                LoadTable();
        }
    }
}
