/*
 * Lets the user pick one or more spreadsheet files, lists each file's sheets in a tree, previews a
 * picked sheet as all-text rows in a grid, and merges the first sheet of every file into one
 * "Results" table. btnSelectFile_Click opens the dialog, and btnSubmitExcelFile_Click validates
 * each chosen file, sets _connectionString, fills the tree through LoadDatabase and reads sheets
 * with LoadSpecifiedSheet. Each sheet node's Tag holds its file path while the merged node's Tag
 * is null, which is how tvDB_AfterSelect decides between rereading a file and showing
 * WorkingDataset. btAddToProject_Click passes a copy of whatever the grid shows to UpdateDataset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Resources;

using System.IO;

namespace DBImport.Controls
{
    /// <summary>
    /// Summary description for uc_excel.
    /// </summary>
    public partial class uc_excel : uc_Base
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList ILFields;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnTitle;
        private System.Windows.Forms.Panel pnSelectFile;
        private System.Windows.Forms.Panel paneldm1;
        private System.Windows.Forms.Label lbSelectFileTitle;
        private System.Windows.Forms.TextBox txtbSelectedFile;
        private System.Windows.Forms.Label lbSelectFile;
        private System.Windows.Forms.Button btnSubmitExcelFile;
        private System.Windows.Forms.CheckBox chFirstLinesHeader;
        private System.Windows.Forms.Panel pnDataLoaded;
        private System.Windows.Forms.TextBox txtbSearch;
        private System.Windows.Forms.Label lbSelectTable;
        private System.Windows.Forms.Panel pn_res;
        private System.Windows.Forms.Label lb_ResTitile;
        private System.Windows.Forms.Button btAddToProject;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel pnAddTable;
        private System.Windows.Forms.TextBox txtbTableName;
        private System.Windows.Forms.TreeView tvDB;
        private System.Windows.Forms.Label lbAddTable;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.DataGridView dgRes;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbSelTable;
        private System.Windows.Forms.Button btnSelectFile;
        private CheckBox cbUseFileNameAsField;

        /// <summary>
        /// The wait form and the thread that shows it; both are created anew for every valid file
        /// in the submit loop.
        /// </summary>
        private PleaseWaitForm plswaitFrm = null;
        private Thread waitWndThread = null;
        
        /// <summary>
        /// LoadDatabase connects with this value rather than its own argument, so it must hold the
        /// connection string of the same file before each call; it is also handed to UpdateDataset.
        /// </summary>
        public string _connectionString;
        public uc_excel()
        {
            // InitializeComponent must run first because InitLabels writes to the controls it
            // creates.
            InitializeComponent();
            InitLabels();
        }

        /// <summary>
        /// Inits the text of all the Labels and ToolTips
        /// </summary>
        private void InitLabels()
        {
            // Overwrites the designer texts of labels, buttons and check boxes and sets the
            // balloon help, each from Form1.dm with a key string.
            lbTitle.Text = Form1.dm("ImportFromExcel");
            lbSelectFileTitle.Text = Form1.dm("fileandparamChoice");
            lbSelectFile.Text = Form1.dm("selectFile");
            balloonToolTip1.SetBalloonText(txtbSelectedFile, Form1.dm("selectExcelFileHelp"));
            balloonToolTip1.SetBalloonText(btnSelectFile, Form1.dm("selectExcelFileHelp"));

            balloonToolTip1.SetBalloonText(txtbTableName, Form1.dm("lbAddTableHelp"));
            lbSelectTable.Text = Form1.dm("selectSheet");
            balloonToolTip1.SetBalloonText(txtbSearch, Form1.dm("serachInTables"));
            lb_ResTitile.Text = Form1.dm("insertDataFromExcel");
            btAddToProject.Text = Form1.dm("add2project");
            balloonToolTip1.SetBalloonText(btAddToProject, Form1.dm("add2projectHelp"));

            lbAddTable.Text = Form1.dm("lbAddTable");
            balloonToolTip1.SetBalloonText(txtbTableName, Form1.dm("lbAddTableHelp"));
            btnSubmitExcelFile.Text = Form1.dm("submit");
            balloonToolTip1.SetBalloonText(btnSubmitExcelFile, Form1.dm("LoadAccessFileHelp"));
            chFirstLinesHeader.Text = Form1.dm("firstLineContainsHeader");
            cbUseFileNameAsField.Text = Form1.dm("CbUseFileNameAsLastField");
            balloonToolTip1.SetBalloonText(cbUseFileNameAsField, Form1.dm("CbUseFileNameAsLastField"));
        }

        /// <summary>
        /// Checks if the Excel file exists, and if it's an Excel file
        /// </summary>
        /// <param name="excelFile">The Excel file location and name</param>
        /// <returns>True or false depending on the result</returns>
        private bool ValidateExcelInput(string excelFile)
        {
            // Both checks always run, even after the first fails; each failure shows its own
            // message, and the result is false if either fails.
            bool ret = true;

            if (!DBImport.Classes.cS_Data.FileExists(excelFile))
            {
                ret = false;
                MessageBox.Show(Form1.dm("fileDoesNotExist"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (!TestExcelConnection(excelFile))
            {
                ret = false;
                MessageBox.Show(Form1.dm("excelFileNotValid"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Test the connection string
        /// </summary>
        /// <param name="excelFile">The Excel file location and name</param>
        /// <returns>True or false depending on the connection</returns>
        private bool TestExcelConnection(string excelFile)
        {
            // Opening the connection is the test itself: any exception while building or opening
            // it yields false instead of reaching the caller.
            try
            {
                OleDbConnection sqlConnection = new OleDbConnection(ReturnConnectionString(excelFile));
                sqlConnection.Open();
                sqlConnection.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void PleaseWaitFormThreadProc()
        {
            // Runs on waitWndThread; ShowDialog blocks that thread until the form is closed,
            // leaving the UI thread free to load the sheets.
            plswaitFrm.ShowDialog();
        }

        private void ClosePleaseWaitForm()
        {
            // Reached through myDelegate and this.Invoke from the submit handler.
            plswaitFrm.Close();
        }

        public override object Step1Completed(object input, string catalog)
        {
            // The `as` cast leaves null for any input that is not a string; the same value is
            // returned.
            _connectionString = input as string;
            pnDataLoaded.Visible = true;
            return _connectionString;
        }

        /// <summary>
        /// Parameterless delegate used to pass ClosePleaseWaitForm to Invoke.
        /// </summary>
        private delegate void myDelegate();

        /// <summary>
        /// Loads the tables to the treeview
        /// </summary>
        /// <param name="excelFile">The Excel file stored in each added node</param>
        public void LoadDatabase(string excelFile)
        {
            OleDbConnection sqlConnection = new OleDbConnection(_connectionString);
            try
            {
                bool isNameDoubled = false;
                int sameNamesCounter = 0;
                sqlConnection.Open();
                // Each schema row describes one sheet or named range; its TABLE_NAME becomes a
                // node text.
                DataTable userTables = sqlConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null });
                if (userTables.Rows.Count > 0)
                {
                    foreach (DataRow rowUserTable in userTables.Rows)
                    {
                        isNameDoubled = false;
                        TreeNode node = new TreeNode();
                        if (tvDB != null && tvDB.Nodes != null)
                        {
                            for (int i = 0; i < tvDB.Nodes.Count; i++)
                            {
                                // The comparison is trimmed and case-insensitive and runs against
                                // every node already in the tree, including nodes added for
                                // earlier files in the same submit.
                                if (tvDB.Nodes[i].Text.Trim().ToUpper() == rowUserTable["TABLE_NAME"].ToString().Trim().ToUpper())
                                {
                                    isNameDoubled = true;
                                    break;
                                }
                            }
                            if (isNameDoubled)
                            {
                                // The counter starts at zero on each call and grows with every
                                // duplicate in that call. Example: the first file adds "Sheet1$",
                                // a second file with a "Sheet1$" sheet adds "Sheet1$%1";
                                // LoadSpecifiedSheet and tvDB_AfterSelect cut the text at the last
                                // '%' to get the real sheet name back.
                                node.Text = $"{rowUserTable["TABLE_NAME"].ToString()}%{++sameNamesCounter}";
                            }
                            else
                            {
                                node.Text = rowUserTable["TABLE_NAME"].ToString();
                            }
                        }
                        node.ImageIndex = 0;
                        // The file path in Tag is what later lets a selected node be read from the
                        // right file and lets the submit loop find a file's sheets.
                        node.Tag = excelFile;
                        tvDB.Nodes.Add(node);
                    }
                }
            }
            catch
            {
                
            }
            finally
            {
                // Any exception is swallowed, so nodes added before the failure stay in the tree;
                // the connection is closed only if it reached the open state.
                if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Short method to return the Connection string for an Excel source
        /// It uses as chFirstLinesHeader.checked value te set the HRD extended property of the excel
        /// </summary>
        /// <param name="fileName">The path and the name of the file</param>
        /// <returns>the Connection string</returns>
        private string ReturnConnectionString(string fileName)
        {
            // The header flag is read on every call, so the check box state at the moment of each
            // read decides whether the first row becomes column names (HDR=YES) or ordinary data.
            if(chFirstLinesHeader.Checked)
            {
                // A name ending in "x", such as "book.xlsx", gets the ACE 12.0 provider with Excel
                // 12.0; anything else, such as "book.xls", gets Jet 4.0 with Excel 8.0.
                if (fileName.EndsWith("x"))
                    return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + @";Extended Properties=""Excel 12.0;HDR=YES;""";
                else
                    return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @"; Jet OLEDB:Engine Type=5;Extended Properties=""Excel 8.0;HDR=YES;""";
            }
            else
            {
                if (fileName.EndsWith("x"))
                    return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + @";Extended Properties=""Excel 12.0;HDR=NO;""";
                else
                    return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @"; Jet OLEDB:Engine Type=5;Extended Properties=""Excel 8.0;HDR=NO;""";
            }
        }

        /// <summary>
        /// Loads the specified Excel sheet and returns its data as text
        /// </summary>
        /// <param name="fileName">The Excel file to read</param>
        /// <param name="sheetName">the name of the sheet to load</param>
        private DataTable LoadSpecifiedSheet(string fileName, string sheetName)
        {
            OleDbConnection sqlConnection = new OleDbConnection(ReturnConnectionString(fileName));
            DataTable retDt = null;
            DataTable result = null;
            try
            {
                // Drops the duplicate suffix from the last '%': "Sheet1$%1" becomes "Sheet1$".
                int endMarkPos = sheetName.LastIndexOf('%');
                if (endMarkPos > -1)
                    sheetName = sheetName.Substring(0, endMarkPos);

                sqlConnection.Open();
                // The sheet name is bracket-quoted with every ']' doubled, so "a]b$" is queried as
                // "[a]]b$]".
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter("select * from [" + sheetName.Replace("]", "]]") + "]", sqlConnection);

                result = new DataTable();
                dataAdapter.Fill(result);
                // The copy keeps the column names but types every column as string, so a cell
                // holding 3.5 becomes the text from Convert.ToString while DBNull cells stay
                // DBNull.
                retDt = new DataTable(result.TableName);
                for (int j = 0; j < result.Columns.Count; j++)
                {
                    retDt.Columns.Add(result.Columns[j].ColumnName, typeof(string));
                }
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    DataRow row;
                    row = retDt.NewRow();
                    if (result.Rows[i] != null)
                    {
                        for (int j = 0; j < result.Columns.Count; j++)
                        {
                            if (result.Rows[i][j] != DBNull.Value)
                                row[j] = Convert.ToString(result.Rows[i][j]);
                            else
                                row[j] = result.Rows[i][j];
                        }
                    }
                    retDt.Rows.Add(row);
                }
            }
            catch
            {
                
            }
            finally
            {
                if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
            // Null when opening or querying fails, because retDt is only created after Fill
            // succeeds.
            return retDt;
        }

        private void btAddToProject_Click(object sender, System.EventArgs e)
        {
            // dgRes sits inside panelData, which stays hidden until a sheet is selected or a
            // submit produces results, so this is false until then.
            if (dgRes.Visible)
            {
                WorkingDataset.Tables.Clear();
                // Clearing first leaves exactly one table; a copy is added because the grid's
                // table already belongs to another DataSet and a DataTable can belong to only one.
                WorkingDataset.Tables.Add(((DataTable)dgRes.DataSource).Copy());
                // The table name comes from txtbTableName, which tvDB_AfterSelect fills and the
                // user may edit (at most 50 characters).
                UpdateDataset(txtbTableName.Text, _connectionString, "ImportFromExcel");
            }
            else
                MessageBox.Show(Form1.dm("Nothing2Save"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Gets the sheet names and loads the one the user selected
        /// </summary>
        private void tvDB_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The displayed text may carry a "%n" duplicate suffix; it is cut off here to get the
            // sheet name.
            string sheetName = e.Node.Text;
            int endMarkPos = e.Node.Text.LastIndexOf('%');
            if (endMarkPos > -1)
                sheetName = e.Node.Text.Substring(0, endMarkPos);
            // Only the merged "Results" node has a null Tag, so it shows WorkingDataset instead of
            // rereading a file.
            if (e.Node.Tag == null)
            {
                dgRes.DataSource = WorkingDataset.Tables[0];
                
            }
            else
            {
                DataTable retDt = LoadSpecifiedSheet(e.Node.Tag.ToString(), sheetName);
                DataSet Ds2 = new DataSet();
                // When the sheet cannot be read, the grid keeps its previous data while the label
                // and table name below still change to the new node.
                if (retDt != null)
                {
                    Ds2.Tables.Add(retDt);
                    dgRes.DataSource = Ds2.Tables[0];
                }
            }
            Refresh();
            panelData.Visible = true;
            lbSelTable.Text = e.Node.Text;
            // Every '$' is removed for the proposed table name: "Sheet1$" gives "Sheet1" and
            // "Sheet1$%1" gives "Sheet1%1".
            txtbTableName.Text = e.Node.Text.Replace("$", "");

        }

        /// <summary>
        /// Searches in the treeview for what the user searched
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Case-insensitive substring search; the first match in tree order, which is
            // alphabetical since the tree is sorted, is selected, and setting SelectedNode raises
            // AfterSelect, which loads that sheet. An empty search text matches the first node
            // because IndexOf of an empty string is 0; no match changes nothing.
            foreach (TreeNode node in tvDB.Nodes)
            {
                if (node.Text.ToLower().IndexOf(txtbSearch.Text.ToLower()) > -1)
                {
                    tvDB.SelectedNode = node;
                    lbSelTable.Text = node.Text;
                    tvDB.Focus();
                    return;
                }
            }
        }

        private void btnSelectFile_Click(object sender, System.EventArgs e)
        {
            // Several files may be chosen; the submit handler reads them from
            // openFileDialog1.FileNames, never from txtbSelectedFile.
            openFileDialog1.Title = Form1.dm("selectExcelFileHelp");
            openFileDialog1.Filter =  "Excel|*.xlsx|Excel 97-2003|*.xls|All Files|*.*";
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog(this);
        }

        /// <summary>
        /// Validates the input (parameters) of the user to go and act upon them
        /// </summary>
        private void btnSubmitExcelFile_Click(object sender, System.EventArgs e)
        {
            DataSet Ds3 = new DataSet();
            string nomFichier = null;
            try
            {
                // The tree is cleared on every submit, so duplicate-name detection in LoadDatabase
                // only sees sheets from this run.
                tvDB.Nodes.Clear();
                Refresh();
                // ILFields supplies the node icons; every node uses image 0.
                tvDB.ImageList = ILFields;
                tvDB.ImageIndex = 0;

                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {

                    // Panel visibility doubles as the validity flag for this file; after the loop
                    // it reflects the last file only, and invalid files are skipped.
                    pnDataLoaded.Visible = ValidateExcelInput(openFileDialog1.FileNames[i]);

                    if (pnDataLoaded.Visible)
                    {
                        // Must be set before LoadDatabase, which connects with this field.
                        _connectionString = ReturnConnectionString(openFileDialog1.FileNames[i]);

                        // The control is disabled while the wait form runs on its own thread; the
                        // short sleep, Refresh and DoEvents let that thread start and pending
                        // paint messages run before the blocking load.
                        this.Enabled = false;
                        plswaitFrm = new PleaseWaitForm();
                        waitWndThread = new Thread(new ThreadStart(PleaseWaitFormThreadProc));
                        waitWndThread.Start();

                        Thread.Sleep(50);
                        this.Refresh(); //if you don't use a thread, then you must use an Application.DoEvents() there
                        Application.DoEvents();
                     

                        LoadDatabase(openFileDialog1.FileNames[i]);


                        // The wait form is closed only when InvokeRequired reports true, through
                        // Invoke on this control.
                        if (plswaitFrm.InvokeRequired)
                        {
                            myDelegate cd = new myDelegate(ClosePleaseWaitForm);
                            this.Invoke(cd);
                        }
                        Application.DoEvents();
                        this.Enabled = true;

                        // Looks for the first node tagged with this file; because tvDB is sorted,
                        // that is the alphabetically first sheet of the file, and only that sheet
                        // is merged (for "Data$" and "Summary$", "Data$" is used).
                        if (tvDB.Nodes.Count > 0)
                        {
                            bool foundIt = false;
                            int i2 = 0;
                            do
                            {
                                if (tvDB.Nodes[i2].Tag.ToString() == openFileDialog1.FileNames[i])
                                    foundIt = true;
                                else
                                    i2++;
                            } while (foundIt == false);
                            if (foundIt)
                            {
                                DataTable dt3 = LoadSpecifiedSheet(openFileDialog1.FileNames[i], tvDB.Nodes[i2].Text);
                                // A later file whose sheet has another number of columns than the
                                // first merged sheet (its file-name column aside) stops the whole
                                // submit; the exception is caught below, nothing is merged and
                                // WorkingDataset stays as it was.
                                if (Ds3.Tables.Count > 0 && dt3.Columns.Count != Ds3.Tables[0].Columns.Count - (cbUseFileNameAsField.Checked ? 1 : 0))
                                    throw new ApplicationException(Form1.dm("TableColumnsNumDifferent"));
                                if (cbUseFileNameAsField.Checked)
                                {
                                    // The file-name column is appended last and filled with the
                                    // path between the last directory separator and the last '.':
                                    // "C:\data\jan.xlsx" gives "jan", "C:\d.v\jan" gives "jan"
                                    // because the dot lies before the separator, and a name
                                    // without a separator is used whole.
                                    dt3.Columns.Add(Form1.dm("GramFile"), typeof(string));
                                    int startMarkPos = openFileDialog1.FileNames[i].LastIndexOf(Path.DirectorySeparatorChar);
                                    if (startMarkPos > -1)
                                    {
                                        int endMarkPos = openFileDialog1.FileNames[i].LastIndexOf('.');
                                        if (endMarkPos > startMarkPos)
                                            nomFichier = openFileDialog1.FileNames[i].Substring(startMarkPos + 1, endMarkPos - startMarkPos - 1);
                                        else
                                            nomFichier = openFileDialog1.FileNames[i].Substring(startMarkPos + 1, openFileDialog1.FileNames[i].Length - startMarkPos - 1);
                                    }
                                    else
                                        nomFichier = openFileDialog1.FileNames[i];

                                    for (int kk = 0; kk < dt3.Rows.Count; kk++)
                                    {
                                        dt3.Rows[kk][dt3.Columns.Count - 1] = nomFichier;
                                    }
                                }

                                // Ds3 now owns dt3; table 0 becomes the merge target.
                                Ds3.Tables.Add(dt3);
                            }
                        }

                    }
                }
                //mettre tous les resultats dans le 1er resultat
                for (int i = 1; i < Ds3.Tables.Count; i++)
                {
                    // Rows of every later table are appended to table 0 by column position, up to
                    // table 0's column count, ignoring column names; 10 rows plus 5 rows give 15.
                    for (int j = 0; j < Ds3.Tables[i].Rows.Count; j++)
                    {
                        DataRow row = Ds3.Tables[0].NewRow();
                        for (int k = 0; k < Ds3.Tables[0].Columns.Count; k++)
                        {
                            row[k] = Ds3.Tables[i].Rows[j][k];
                        }
                        Ds3.Tables[0].Rows.Add(row);
                    }
                }
                // Table 0 is copied into a new DataSet because it already belongs to Ds3.
                if (Ds3.Tables != null && Ds3.Tables.Count > 0)
                {
                    DataSet Ds2 = new DataSet();
                    Ds2.Tables.Add(Ds3.Tables[0].Copy());
                    WorkingDataset = Ds2;
                    TreeNode node = new TreeNode();
                    node.Text = Form1.dm("Results");
                    node.ImageIndex = 0;
                    // The null Tag is what tvDB_AfterSelect uses to show WorkingDataset for this
                    // node.
                    node.Tag = null;
                    tvDB.Nodes.Add(node);
                    dgRes.DataSource = WorkingDataset.Tables[0];
                    panelData.Visible = true;
                    lbSelTable.Text = Form1.dm("Results");
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the submit with a message; nodes already added for earlier
                // files stay in the tree.
                MessageBox.Show(ex.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the File selected to the textbox
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // Shows the first chosen name before the reordering below; the text box is for display
            // only.
            txtbSelectedFile.Text = openFileDialog1.FileNames[0];

            // Copies the names, then writes them back by reversed index into the array returned by
            // FileNames: for a, b, c it writes c, b, a.
            string[] sAllfiles = new string[openFileDialog1.FileNames.Length];
            openFileDialog1.FileNames.CopyTo(sAllfiles, 0);
            int ki = 0;
            for (int kdi = sAllfiles.Length - 1; kdi >= 0; kdi--)
            { openFileDialog1.FileNames[ki] = sAllfiles[kdi]; ki++; }
        }
    }
}
