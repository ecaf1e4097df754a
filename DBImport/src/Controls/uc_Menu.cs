/*
 * Builds the application's left-hand navigation panel: a step tree read from the "steps" table, a
 * list of the current project's tables, a help text box and buttons that open the help and log
 * files. Each tree node carries a TreeMenuItem in its Tag, and its mGroup is compared with a
 * progress level passed to ReloadMenu to decide which steps can be selected. Selecting an enabled
 * leaf builds the matching screen, hands it to the parent Form1 as CurrentControl and calls
 * InitialiseMainControl. Adding project tables raises the level, so later steps open up as the
 * project fills in. The control must sit on a Form1, since most handlers cast ParentForm to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DBImport.Classes;

namespace DBImport.Controls
{
    public partial class uc_Menu : System.Windows.Forms.UserControl
    {

        //THE DECLARATIONS
        #region "decs"
        public struct TreeMenuItem
        {
            /// <summary>
            /// Text used both as the switch key in ActivateMenuItem and as the mainMenu key: a
            /// step's own "key" column, or a ParentMenuNames resource name for a group heading.
            /// </summary>
            public string key;
            /// <summary>
            /// Checked by tvMenu_BeforeSelect; false cancels selection of the node.
            /// </summary>
            public bool IsActive;
            /// <summary>
            /// Copied from the step's "sorder" column.
            /// </summary>
            public long order;
            /// <summary>
            /// Step group from the "mGroup" column; a node is enabled when this is not above the
            /// level given to ReloadMenu.
            /// </summary>
            public long mGroup;
        }


        /// <summary>
        /// Values 0, 1 and 2 are used as node image indexes, so their order matters.
        /// </summary>
        private enum imgList
        {
            inactive,
            current,
            active
        }


        #endregion
        //------------------------------------------

        #region "construct-reload-dispose"
        public uc_Menu(System.Data.DataSet menuDataset)
        {
            //This call is required by the Windows.Forms Designer
            InitializeComponent();

            //initialize the menu
            ProjectMenu = new System.Collections.Hashtable();

            //add items to menu
            loadMenu();

            //set up labels translation
            SetUpLabels();

            //load the logo image
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(Path.Combine(DBImport.Data.VB.Vars.defaultAppPath, "service", "res", "DBImport.jpg"));
            // Replaces the designer's embedded logo with the image file under
            // defaultAppPath\service\res; a missing file makes the constructor throw.
            this.pictureBoxLogo.Image = (System.Drawing.Image)img;
        }

        /// <summary>
        /// reload the menu from the given treelevel
        /// </summary>
        public void ReloadMenu(int level)
        {

            // Level 0 hides the tree, the functionality title and the project panel; any positive
            // level shows all three.
            this.tvMenu.Visible = (level > 0);
            panel1.Visible = (level > 0);
            pnProject.Visible = (level > 0);

            // Only top-level nodes are checked; their children always take the parent's state.
            foreach (TreeNode node in this.tvMenu.Nodes)
            {
                // Nodes already active are skipped, so this overload only switches groups on;
                // after ReloadMenu(3), a call to ReloadMenu(1) leaves groups 2 and 3 enabled.
                if (node.ImageIndex != (int)imgList.active)
                {
                    // Example: at level 2, groups 0, 1 and 2 become active and expanded, groups 3
                    // and above inactive.
                    if (((TreeMenuItem)node.Tag).mGroup <= level)
                    {
                        node.ImageIndex = (int)imgList.active;
                        // TreeMenuItem is a struct boxed in Tag, so the changed copy must be
                        // written back or the node keeps its old IsActive.
                        TreeMenuItem tmi = (TreeMenuItem)node.Tag;
                        tmi.IsActive = true;
                        node.Tag = tmi;

                        foreach (TreeNode childNode in node.Nodes)
                        {
                            // Children are enabled together with their heading regardless of their
                            // own values.
                            childNode.ImageIndex = (int)imgList.active;
                            TreeMenuItem ctmi = (TreeMenuItem)childNode.Tag;
                            ctmi.IsActive = true;
                            childNode.Tag = ctmi;
                            if (childNode.Parent != null)
                            {
                                childNode.Parent.ExpandAll();
                            }
                            else
                            {
                                childNode.ExpandAll();
                            }
                        }
                    }
                    else
                    {
                        // Groups above the level are greyed out and collapsed so their children
                        // cannot be reached.
                        node.ImageIndex = (int)imgList.inactive;
                        TreeMenuItem tmi = (TreeMenuItem)node.Tag;
                        tmi.IsActive = false;
                        node.Tag = tmi;

                        // Each child is also marked inactive so BeforeSelect blocks it even when
                        // it is reached directly.
                        foreach (TreeNode childNode in node.Nodes)
                        {
                            childNode.ImageIndex = (int)imgList.inactive;
                            TreeMenuItem ctmi = (TreeMenuItem)childNode.Tag;
                            ctmi.IsActive = false;
                            childNode.Tag = ctmi;
                            if (childNode.Parent != null)
                            {
                                childNode.Parent.Collapse();
                            }
                            else
                            {
                                childNode.Collapse();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// reload the menu from the given treelevel
        /// </summary>
        public void ReloadMenu(int level, bool forceLevel)
        {

            // Same visibility rule as the one-argument overload: shown only for a positive level.
            this.tvMenu.Visible = (level > 0);
            panel1.Visible = (level > 0);
            pnProject.Visible = (level > 0);

            // With forceLevel every top node is re-evaluated, including active ones, so the level
            // can also go down: after level 4, ReloadMenu(1, true) disables and collapses groups 2
            // to 4.
            if (forceLevel)
            {
                foreach (TreeNode node in this.tvMenu.Nodes)
                {
                    if (((TreeMenuItem)node.Tag).mGroup <= level)
                    {
                        node.ImageIndex = (int)imgList.active;
                        // Written back into Tag for the same struct-copy reason as in the
                        // one-argument overload.
                        TreeMenuItem tmi = (TreeMenuItem)node.Tag;
                        tmi.IsActive = true;
                        node.Tag = tmi;

                        foreach (TreeNode childNode in node.Nodes)
                        {
                            childNode.ImageIndex = (int)imgList.active;
                            TreeMenuItem ctmi = (TreeMenuItem)childNode.Tag;
                            ctmi.IsActive = true;
                            childNode.Tag = ctmi;
                            if (childNode.Parent != null)
                            {
                                childNode.Parent.ExpandAll();
                            }
                            else
                            {
                                childNode.ExpandAll();
                            }
                        }
                    }
                    else
                    {
                        node.ImageIndex = (int)imgList.inactive;
                        TreeMenuItem tmi = (TreeMenuItem)node.Tag;
                        tmi.IsActive = false;
                        node.Tag = tmi;

                        foreach (TreeNode childNode in node.Nodes)
                        {
                            childNode.ImageIndex = (int)imgList.inactive;
                            TreeMenuItem ctmi = (TreeMenuItem)childNode.Tag;
                            ctmi.IsActive = false;
                            childNode.Tag = ctmi;
                            if (childNode.Parent != null)
                            {
                                childNode.Parent.Collapse();
                            }
                            else
                            {
                                childNode.Collapse();
                            }
                        }
                    }

                }
            }
            else
            {
                // Without forceLevel this is the enable-only behaviour of ReloadMenu(int).
                ReloadMenu(level);
            }
        }
        #endregion

        #region "general project functionality"
        /// <summary>
        /// return true if the given name is found in the list of project tables
        /// </summary>
        public bool ExistsItemWithSameName(string name)
        {
            // Compares case-insensitively through ToLower, so "Orders" matches "ORDERS"; every
            // item is scanned and an empty list gives false.
            bool toReturn = false;
            foreach (ListViewItem li in this.lvProject.Items)
                if (li.Text.ToLower() == name.ToLower())
                    toReturn = true;
            return toReturn;
        }

        /// <summary>
        /// add an element to the project' table collection
        /// </summary>
        public void AddElementToProjectTables(string name, string filename)
        {
            // The table's display name goes into Text and its source file path into Tag.
            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
            lvi.ImageIndex = 0;
            lvi.Text = name;
            lvi.Tag = filename;
            this.lvProject.Items.Add(lvi);
            // Each added table raises the menu to level 3; groups already enabled beyond that stay
            // enabled.
            ReloadMenu(3); //item added. enable "filter" options.
        }
        /// <summary>
        /// update project tables names
        /// used after reload back from yellow tables step
        /// </summary>
        public void loadprojectTablesInListView(c_projectItem cp)
        {
            // Clearing first keeps the list from accumulating entries across repeated loads of a
            // project.
            this.lvProject.Items.Clear();

            System.Collections.IEnumerator tablesEnumerator = cp.tables.GetEnumerator();
            int tblCount = cp.tables.Count;
            while (tablesEnumerator.MoveNext())
            {
                // Every table goes through AddElementToProjectTables, so each one also calls
                // ReloadMenu(3).
                this.AddElementToProjectTables(((c_projectTable)tablesEnumerator.Current).name, ((c_projectTable)tablesEnumerator.Current).sourceFilePath);
            }

            // A project with at least one table opens one more group, level 4, on the menu held at
            // pnMenu.Controls[0] of the parent Form1; an empty project stays at whatever level the
            // adds left.
            if (tblCount > 0)
            {
                ((uc_Menu)((Form1)this.ParentForm).pnMenu.Controls[0]).ReloadMenu(4);
            }
        }


        /// <summary>
        /// show filter controls with selected table in project collection
        /// </summary>
        /// <param name="tableNameWithPath">full path of the table file</param>
        public void LoadTableIn_uc_filterDataset(string tableNameWithPath)
        {

            // Built outside the try, so an exception from the uc_filterDataset constructor is not
            // caught here.
            uc_Base ucb = null;
            ucb = new uc_filterDataset(tableNameWithPath);

            // The screen must be installed and initialised before its table combo box is filled;
            // errors in these steps are shown in a message box.
            try
            {
                ((Form1)this.ParentForm).CurrentControl = ucb;
                ((Form1)this.ParentForm).InitialiseMainControl();

                // The combo is matched by file name without folder or extension, e.g.
                // "C:\p\Orders.dat" gives "Orders".
                string tableName = System.IO.Path.GetFileNameWithoutExtension(tableNameWithPath);
                ((uc_filterDataset)ucb).PopulateTablesCmbWithSelectedItem(tableName);
            }
            catch (Exception ex)
            {
                //show the error to the user
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region "menu building"

        /// <summary>
        /// create the treemenu to be shown
        /// </summary>
        private void loadMenu()
        {

            // Headings are picked by mGroup, so index 0 is group 0; any group with more than one
            // step needs an mGroup inside this array's range.
            string[] parentName = new string[6] {
                "DBImport.Controls.uc_Menu.ParentMenuNames.ManageProjects",
                "DBImport.Controls.uc_Menu.ParentMenuNames.ImportData",
                "DBImport.Controls.uc_Menu.ParentMenuNames.ProcessData",
                "DBImport.Controls.uc_Menu.ParentMenuNames.DestinationDB",
                "DBImport.Controls.uc_Menu.ParentMenuNames.FieldMapping",
                "DBImport.Controls.uc_Menu.ParentMenuNames.Template"
            };

            // These carry state from one row to the next: whether the row opens a new group, the
            // last group seen, and the index of the latest top-level node.
            bool isParent = false;
            int lastParentId = -1;
            int currentNode = -1;

            // Selected nodes show image 1, imgList.current.
            this.tvMenu.SelectedImageIndex = 1;
            // Rows are walked in sorder order, and a group is detected when mGroup changes between
            // neighbouring rows, so the steps of one group must follow each other in sorder.
            string strSqlq = "select * from steps order by sorder asc";

            System.Data.OleDb.OleDbConnection conn = cS_Data.OpenConn(Form1.AppConString);
            System.Data.DataSet ds = (DataSet)cS_Data.loadDataset(conn,"steps",  strSqlq);

            int i = 0;
            // The view is used only to count rows per group through RowFilter; the loop still
            // reads the table in query order.
            DataView dv = new DataView(ds.Tables["steps"]);
            dv.Sort = "mGroup ASC";
            DataRow p = null;
            for (int rowIndex = 0; rowIndex < ds.Tables["steps"].Rows.Count; rowIndex++)
            {
                p = ds.Tables["steps"].Rows[rowIndex];
                System.Windows.Forms.TreeNode n = new System.Windows.Forms.TreeNode();
                TreeMenuItem tmi =new TreeMenuItem();

                c_menuItem mi = null;
                string labelText = null;

                // A changed mGroup starts a new top-level entry.
                if (lastParentId != (int)p["mGroup"])
                {
                    isParent = true;
                    lastParentId = (int)p["mGroup"];

                    // currentNode counts top-level entries and later tells children which root
                    // node to join.
                    currentNode++;

                    dv.RowFilter = string.Format("mGroup = {0}", (int)p["mGroup"]);

                    // Example: group 1 has steps A and B. Row A first creates heading
                    // ParentMenuNames.ImportData; the index is stepped back so row A is read
                    // again, now with lastParentId equal to 1, and added as a child, then B is
                    // added as a child too.
                    if (dv.Count > 1)
                    {
                        labelText = parentName[(int)p["mGroup"]];
                        rowIndex--;
                    }
                    else
                    {
                        // A group with a single step gets no heading; the step itself becomes a
                        // top-level leaf.
                        labelText = p["key"].ToString();
                    }
                }
                else
                {
                    isParent = false;
                    labelText = p["key"].ToString();
                }

                mi = new c_menuItem(labelText);
                // The tree shows the text translated by Form1.dm, while the untranslated label is
                // kept as the key used for lookups.
                n.Text = Form1.dm(labelText);
                tmi.key = labelText;

                tmi.mGroup = (int)p["mGroup"];

                // Only group 0 starts enabled; the others wait for ReloadMenu.
                if ((int)p["mGroup"] == 0)
                {
                    n.ImageIndex = (int)imgList.active;
                }
                else
                {
                    n.ImageIndex = (int)imgList.inactive;
                }

                tmi.IsActive = ((int)p["mGroup"] == 0);
                mi.IsActive = ((int)p["mGroup"] == 0);

                // Rows with mGroup -1 get no tree node and no mainMenu entry.
                if ((int)p["mGroup"] != -1)
                {
                    mi.Order = (int)p["sorder"];

                    tmi.order = (int)p["sorder"];

                    n.Tag = tmi;

                    mi.Mnode = n;
                    // Each added node is also registered in Form1.mainMenu under its label, with
                    // the node attached through Mnode.
                    Form1.mainMenu.Add(labelText, mi);

                    if (isParent)
                    {
                        this.tvMenu.Nodes.Add(n);
                    }
                    else
                    {
                        // Children go under the latest top-level entry found by currentNode.
                        this.tvMenu.Nodes[currentNode].Nodes.Add(n);
                    }
                }
                i += 1;
            }
            // The dataset and connection are released only after all rows have been turned into
            // nodes.
            ds.Dispose();
            conn.Close();
            conn.Dispose();
        }
        #endregion

        #region "generic form behaviors"
        /// <summary>
        /// SET UP THE LABELS TRANSLATIONS
        /// </summary>
        private void SetUpLabels()
        {
            // Replaces the designer's placeholder texts with translated ones.
            this.cbHelp.Text = Form1.dm("helpActive");
            this.lbProjectTitle.Text = Form1.dm("TablesInProject");
            this.lbFunctionalities.Text = Form1.dm("Functionalities");
        }

        /// <summary>
        /// Maps a step key to a new screen instance and its translated help text, then installs
        /// that screen in the parent form.
        /// </summary>
        private void ActivateMenuItem(TreeMenuItem tmi)
        {
            //create current control
            uc_Base control = null;

            // Keys without a case, such as group headings, leave control null and the help text
            // unchanged.
            switch (tmi.key)
            {
                case "ManageProjects":
                    control = new uc_main();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_main");
                    break;

                case "ImportFromSQLAutomated":
                    control = new uc_SQLAutomated();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_SQLAutomated");
                    break;

                case "ImportFromSQL":
                    control = new uc_SQL();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_SQL");
                    break;

                case "ImportFromAccess":
                    control = new uc_Access();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_Access");
                    break;

                case "ImportFromCSV":
                    control = new uc_csv();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_csv");
                    break;

                case "ImportFromFixedLength":
                    control = new uc_fixedLength();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_fixedLength");
                    break;

                case "ImportFromExcel":
                    control = new uc_excel();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_excel");
                    break;

                case "ImportFromXML":
                    control = new uc_xml();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_xml");
                    break;

                case "ProcessTable":
                    control = new uc_filterDataset();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_filterDataset");
                    break;

                case "FieldMapping":
                    control = new uc_map2template();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_map2template");
                    break;

                case "RenameColumnInDataset":
                    control = new uc_renameColumnsInDataset();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_renameColumnsInDataset");
                    break;

                case "selectDestinationDB":
                    control = new uc_selectDestDB();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_selectDestDB");
                    break;
                case "MergeTables":
                    control = new uc_mergeTables();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_mergeTables");
                    break;
                case "EditTemplate":
                    control = new uc_template();
                    this.txtHelp.Text = Form1.dm("DBImport.Help.Controls.uc_template");
                    break;
            }

            // Failures while installing or initialising the screen are shown as a message box
            // rather than raised.
            try
            {
                ((Form1)this.ParentForm).CurrentControl = control;
                ((Form1)this.ParentForm).InitialiseMainControl();
            }
            catch (Exception ex)
            {
                //show the error to the user
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region "menu events" //menu event

        /// <summary>
        /// THE SELCTION OF A MENU ITEM
        /// </summary>
        private void tvMenu_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // A node with children only expands; leaves open their screen.
            if (e.Node.Nodes.Count > 0)
            {
                e.Node.ExpandAll();
            }
            else
            {
                // If the first activation throws, it is tried once more; an exception from that
                // second call is not caught here.
                try
                {
                    ActivateMenuItem((TreeMenuItem)e.Node.Tag);
                }
                catch
                {
                    ActivateMenuItem((TreeMenuItem)e.Node.Tag);
                }
            }
        }
        #endregion
        #region "project behaviors events" //project behaviors
        /// <summary>
        /// SHOW HELP CONTENT INTO THE TEXTBOX
        /// </summary>
        private void cbHelp_CheckedChanged(object sender, System.EventArgs e)
        {
            // The flag is stored on Form1, and the tooltip of the screen at pnMain.Controls[0]
            // follows it, so a screen must already be loaded.
            Form1.ShowHelp = cbHelp.Checked;
            this.txtHelp.Visible = cbHelp.Checked;
            ((uc_Base)((Form1)this.ParentForm).pnMain.Controls[0]).balloonToolTip1.Enabled = cbHelp.Checked;

            // The list shrinks or grows by the help box height so the two don't overlap; with the
            // designer sizes, unchecking takes the list from 51 to 140 and checking brings it back
            // to 51.
            if (cbHelp.Checked)
            {
                this.lvProject.Height = this.lvProject.Height - this.txtHelp.Height;
            }
            else
            {
                this.lvProject.Height = this.lvProject.Height + this.txtHelp.Height;
            }
        }

        /// <summary>
        /// before a menu item is selected, check if it is active
        /// </summary>
        private void tvMenu_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Every node built by loadMenu carries a TreeMenuItem, so the cast holds; inactive
            // steps cannot be selected.
            if (((TreeMenuItem)e.Node.Tag).IsActive == false)
            {
                e.Cancel = true; //item is not right now selectable, disable the click event
            }
        }

        /// <summary>
        /// click on the project table collectin label
        /// open the filter dataset form with the selceted table
        /// yje table has to be in memory (if openProject function was called before, event filterDataSet...)
        /// </summary>
        private void lvProject_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when the click lands on no item.
            if (this.lvProject.SelectedItems.Count > 0)
            {
                // Example: item "Orders" gives projectFolder\Orders.<datasetFileExtension>.
                string tableFileName = Form1.CurrentProject.projectFolder + "\\" + this.lvProject.SelectedItems[0].Text + "." + Form1.datasetFileExtension;
                // Clearing the tree selection lets a later click on the previously selected step
                // count as a new selection and raise AfterSelect.
                this.tvMenu.SelectedNode = null;

                //clean the current menu item
                LoadTableIn_uc_filterDataset(tableFileName);
            }
        }
        #endregion
        #region "help events" //help

        /// <summary>
        /// opens the hlep file
        /// </summary>
        private void btnShowHelp_Click(object sender, System.EventArgs e)
        {
            // The help file is expected under defaultAppPath\service.
            string helpFile = DBImport.Data.VB.Vars.defaultAppPath + "\\service\\help.chm";
            try
            {
                // Unix goes through xdg-open; elsewhere the .chm path itself is started as the
                // process.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    XdgOpen(helpFile);
                else
                (new System.Diagnostics.Process
                {
                    EnableRaisingEvents = false,
                    StartInfo =
                    {
                        FileName = helpFile,
                        Arguments = ""
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                // no help file, or nothing on this machine opens it
                MessageBox.Show(Form1.dm("anErrorHasOccured") + Environment.NewLine + ex.Message + ": " + helpFile, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// open the log file of the selcted project
        /// </summary>
        private void btnShowLog_Click(object sender, System.EventArgs e)
        {
            // The log file lives in the current project's folder under the project's logFileName.
            string logFile = Form1.CurrentProject.projectFolder + "\\" + Form1.CurrentProject.logFileName;

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = logFile;
            try
            {
                // Both routes report a failure through the same translated error box, which also
                // shows the path.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    XdgOpen(logFile);
                else
                p.Start();
            }
            catch (Exception ex)
            {
                // nothing on this machine opens the log file
                MessageBox.Show(Form1.dm("anErrorHasOccured") + Environment.NewLine + ex.Message + ": " + logFile, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mono's shell execute on Unix never reaches xdg-open: hand it the file, with '/' paths
        /// </summary>
        private static void XdgOpen(string file)
        {
            // Windows-style separators built by the callers become '/' so the path resolves on
            // Unix.
            file = file.Replace('\\', '/');
            // Win32 error 2 is "file not found", so a missing file is reported like the Windows
            // branch would report it, and the caller's catch shows it.
            if (!File.Exists(file))
                throw new Win32Exception(2);
            // xdg-open is run directly with the path quoted, so spaces in it stay one argument.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false });
        }
        #endregion
    }
}
