/*
 * Drives the project and table screens through their own event handlers on a shown main window,
 * then checks the files they write. App starts and shows the program, and can create project Demo
 * and save given tables to it through uc_main.UpdateDataset. Modal records the dialog texts and
 * captions the screens raise. Tests reach a screen by menu entry or project-list click, set
 * private controls through F, and call handlers through Click. Saved tables are read back with
 * ReadXml, and disposing App resets Form1.CurrentProject and deletes the application folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBImport.Classes;
using DBImport.Controls;
using Xunit;
using static DBImport.Tests.TestApp;

namespace DBImport.Tests
{
    // Jobs 2, 10, 11, 12 and 17: ManageProjects, ProcessTable, RenameColumnInDataset, MergeTables, log and help,
    // driven through the screens' own handlers on the shown main window, as the menu joins them.
    public class ProjectAndTableJobsTests
    {
        #region the program, its dialogs and the screens' members
        // The program started and shown; with tables, a project "Demo" created on the project screen and the
        // tables saved to it through uc_Base's save path, as the import screens save theirs.
        sealed class App : IDisposable
        {
            public readonly Form1 Form;
            public readonly Modal Modal;
            /// <summary>
            /// The folder TestApp.Start hands back; Dispose deletes it with everything the test
            /// created.
            /// </summary>
            readonly string appPath;

            public App(params DataTable[] tables)
            {
                // CurrentProject is static, so it is cleared before starting to keep a project
                // left by another test out of this window.
                Form1.CurrentProject = null;
                Form = TestApp.Start(out appPath);
                Form.Show();
                // Kept for the whole test: it records every dialog text and caption, and its
                // SaveAs value answers the next save dialog.
                Modal = new Modal();
                // With no tables no project is created, which the ManageProjects test needs to
                // start from an empty projects folder.
                if (tables.Length == 0)
                    return;
                TestApp.CreateProject(Form, "Demo");
                var main = (uc_main)Form.CurrentControl;
                foreach (DataTable t in tables)
                {
                    // A fresh DataSet for each table, so each UpdateDataset call saves only that
                    // table under its own name, with arguments shaped as a CSV import.
                    main.WorkingDataset = new DataSet();
                    main.WorkingDataset.Tables.Add(t);
                    Assert.True(main.UpdateDataset(t.TableName, t.TableName + ".csv", "ImportFromCSV"));
                }
                // Dialogs raised while saving are dropped, so tests see only the texts their own
                // actions produce.
                Modal.Texts.Clear();
                Modal.Captions.Clear();
            }

            /// <summary>
            /// Read from pnMenu's first control on every access, so it follows whatever menu the
            /// window shows now.
            /// </summary>
            public uc_Menu Menu { get { return (uc_Menu)Form.pnMenu.Controls[0]; } }

            // selects the menu entry, then enters the screen as the user's first click into it does
            public T Open<T>(string key) where T : uc_Base
            {
                // Setting SelectedNode on the shown tree raises its selection handler, which puts
                // the screen for that menu key into Form.CurrentControl. The IsType check fails if
                // it did not.
                F<TreeView>(Menu, "tvMenu").SelectedNode = ((c_menuItem)Form1.mainMenu[key]).Mnode;
                var screen = Assert.IsType<T>(Form.CurrentControl);
                // The Enter handler is named after the screen type, e.g. uc_filterDataset_Enter,
                // and is called directly because no real focus change takes place.
                Call(screen, typeof(T).Name + "_Enter", screen, EventArgs.Empty);
                return screen;
            }

            // a click on a table of the project's list opens it on the ProcessTable screen
            public uc_filterDataset ClickProjectTable(string table)
            {
                // Every item is set, so only the matching one stays selected when the click
                // handler reads the selection.
                foreach (ListViewItem i in Menu.lvProject.Items)
                    i.Selected = i.Text == table;
                Call(Menu, "lvProject_Click", Menu.lvProject, EventArgs.Empty);
                return Assert.IsType<uc_filterDataset>(Form.CurrentControl);
            }

            public string TableFile(string table)
            {
                // One file per table in the project folder, named after the table with
                // datasetFileExtension; ReadTable reads it as DataSet XML.
                return Path.Combine(Form1.CurrentProject.projectFolder, table + "." + Form1.datasetFileExtension);
            }

            public void Dispose()
            {
                Modal.Dispose();
                Form.Dispose();
                Form1.CurrentProject = null;
                // Removes the whole application folder, projects and logs included.
                Directory.Delete(appPath, true);
            }
        }

        /// <summary>
        /// A trailing # marks an int column, so "Id#,Name" gives an int Id and a string Name. Rows
        /// are added in column order, and null becomes DBNull.
        /// </summary>
        static DataTable Table(string name, string columns, params object[][] rows)
        {
            var t = new DataTable(name);
            foreach (string c in columns.Split(','))
                t.Columns.Add(c.TrimEnd('#'), c.EndsWith("#") ? typeof(int) : typeof(string));
            foreach (object[] r in rows)
                t.Rows.Add(r);
            return t;
        }

        static DataTable People()
        {
            // Names containing o are nikos and giorgos, rows 0 and 2. Note is empty in those rows
            // and x in maria's, which the filter tests rely on.
            return Table("People", "Id#,Name,City,Note",
                new object[] { 1, "nikos", "ATHINA", null }, new object[] { 2, "maria", "NEA", "x" }, new object[] { 3, "giorgos", "KOZANI", null });
        }

        static DataTable Salaries()
        {
            // Id 1 appears twice and Id 2 not at all, which makes the merge types give different
            // rows.
            return Table("Salaries", "Id#,Amount", new object[] { 1, "100" }, new object[] { 1, "150" }, new object[] { 3, "300" });
        }

        static DataTable ReadTable(string file)
        {
            var ds = new DataSet();
            ds.ReadXml(file);
            return ds.Tables[0];
        }

        static string Column(DataTable t, string column)
        {
            // Joins one column's values with |, DBNull giving an empty string, so "N|x|N"
            // describes three rows.
            return string.Join("|", t.Rows.Cast<DataRow>().Select(r => r[column].ToString()));
        }

        static void Filter(uc_filterDataset screen, string column, string text)
        {
            var grid = F<DevExpress.XtraGrid.GridControl>(screen, "filterableDataGrid1");
            // Each column's filter box is tagged with its column name; its text filters the grid's
            // rows.
            F<List<TextBox>>(grid, "filterBoxes").First(b => (string)b.Tag == column).Text = text;
        }
        #endregion

        #region ManageProjects
        [Fact]
        public void ManageProjects_RefusesAnEmptyName_CreatesLoadsUnloadsAndDeletesAProject()
        {
            using (var app = new App())
            {
                var main = (uc_main)app.Form.CurrentControl;
                var product = F<ComboBox>(main, "cbProduct");
                // Sorted before comparing, so the order of the combo items does not matter.
                Assert.Equal(new[] { "Accounting v1.0", "Payroll v1.0" }, product.Items.Cast<object>().Select(i => i.ToString()).OrderBy(i => i));

                Choose(main, "cbProduct", "Payroll v1.0");
                // Clicked with the name box still empty: only the fill-in-name message appears, no
                // project is set and nothing is written to the projects folder.
                Click(main, "btNewProject_Click");
                Assert.Equal(new[] { Form1.dm("YouFillTheNewProjectName") }, app.Modal.Texts);
                Assert.Null(Form1.CurrentProject);
                Assert.Empty(Directory.GetFileSystemEntries(Form1.projectFilePath));

                F<TextBox>(main, "txtNewProjectName").Text = "Demo";
                F<TextBox>(main, "txtNewProjectDescr").Text = "first";
                Click(main, "btNewProject_Click");
                // A project is a .dbi file beside a folder of the same name that holds its log.
                string folder = Path.Combine(Form1.projectFilePath, "Demo");
                Assert.Equal("Demo", Form1.CurrentProject.name);
                Assert.True(File.Exists(folder + ".dbi"));
                Assert.True(File.Exists(Path.Combine(folder, "Demo.log")));
                Assert.True(app.Menu.btnShowLog.Visible);

                Click(main, "btnUnloadProject_Click");
                Assert.Null(Form1.CurrentProject);

                var projects = F<ListView>(main, "lvProjects");
                // The unloaded project is the only entry in the list, at index 0.
                projects.Items[0].Selected = true;
                Click(main, "btLoadProject_Click");
                Assert.Equal("first", Form1.CurrentProject.description);
                // The Payroll v1.0 choice made before creation comes back as
                // Product_Tag.Misthodosia, with the description, after loading from disk.
                Assert.Equal(Product_Tag.Misthodosia, Form1.CurrentProject.productTag);
                // Loading appends the opened entry to the project's log.
                Assert.Contains(Form1.dm("ProjectOpened"), File.ReadAllText(Path.Combine(folder, "Demo.log")));
                Click(main, "btnUnloadProject_Click");

                projects.Items[0].Selected = true;
                Click(main, "btDeleteProject_Click");
                // The question joins name and description. Deletion then goes ahead, emptying the
                // projects folder and the list.
                Assert.Equal(Form1.dm("doYouWantToDeleteProject", "Demo first"), app.Modal.Texts.Last());
                Assert.Empty(Directory.GetFileSystemEntries(Form1.projectFilePath));
                Assert.Empty(projects.Items);
            }
        }
        #endregion

        #region ProcessTable
        [Fact]
        public void ProcessTable_FromTheMenu_ChangesOnlyTheFilteredRowsAndSavesThem()
        {
            using (var app = new App(People()))
            {
                var screen = app.Open<uc_filterDataset>("ProcessTable");
                // Picking the first and only table loads People into the grid.
                F<ComboBox>(screen, "cmbTables").SelectedIndex = 0;
                Filter(screen, "Name", "o");
                // Filter o leaves nikos and giorgos, 2 visible rows.
                Assert.Equal(2, F<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gridView1").DataRowCount);

                F<ComboBox>(screen, "cbColumns").SelectedItem = "Note";
                F<TextBox>(screen, "txtbValue").Text = "N";
                // Sets Note to N in the two filtered rows; maria keeps x.
                Click(screen, "button1_Click");
                F<ComboBox>(screen, "cbColumns").SelectedItem = "Name";
                F<TextBox>(screen, "txtbSource").Text = "i";
                F<TextBox>(screen, "txtbDestination").Text = "1";
                // Replaces i with 1 inside the names of the filtered rows, so maria is untouched.
                Click(screen, "btnReplaceString_Click");
                F<ComboBox>(screen, "cbColumns").SelectedItem = "City";
                // Only the filtered rows' City values are converted; NEA, in maria's row, stays as
                // typed.
                Click(screen, "btnConv2Greek_Click");
                // The assertions read the saved file, so all three edits must have reached the
                // working dataset and been written by this save.
                Click(screen, "btUpdateTable_Click");

                Assert.DoesNotContain(Form1.dm("anErrorHasOccured"), string.Join(" ", app.Modal.Texts));
                // No wait window may be left open once the save returns.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is PleaseWaitForm);
                DataTable saved = ReadTable(app.TableFile("People"));
                Assert.Equal("N|x|N", Column(saved, "Note"));
                Assert.Equal("n1kos|maria|g1orgos", Column(saved, "Name"));
                Assert.Equal("\u0391\u03a4\u0397\u0399\u039d\u0391|NEA|\u039a\u039f\u0396\u0391\u039d\u0399", Column(saved, "City"));
            }
        }

        // set value (all or only empty values) and find/replace (part, whole value, empty values) on the filtered rows
        [Theory]
        [InlineData("o", "set", "Note", null, "N", "N|x|N")]
        [InlineData("", "set", "Note", null, "N", "N|N|N")]
        [InlineData("", "setEmpty", "Note", null, "N", "N|x|N")]
        [InlineData("o", "replace", "Name", "i", "1", "n1kos|maria|g1orgos")]
        [InlineData("", "replaceWhole", "Name", "NIKOS", "Nick", "Nick|maria|giorgos")]
        [InlineData("", "replace", "Note", "", "-", "-|x|-")]
        public void ProcessTable_SetAndReplace_WorkOnTheRowsThatPassTheFilter(string nameFilter, string action, string column, string from, string to, string expected)
        {
            using (var app = new App(People()))
            {
                var screen = app.Open<uc_filterDataset>("ProcessTable");
                F<ComboBox>(screen, "cmbTables").SelectedIndex = 0;
                Filter(screen, "Name", nameFilter);
                F<ComboBox>(screen, "cbColumns").SelectedItem = column;
                // The edit targets rows whose Name contains nameFilter; an empty filter targets
                // all three.
                if (action.StartsWith("set"))
                {
                    // setEmpty fills only empty Note cells, so maria's x survives even with no
                    // name filter.
                    F<CheckBox>(screen, "cbOnlyNullValues").Checked = action == "setEmpty";
                    F<TextBox>(screen, "txtbValue").Text = to;
                    Click(screen, "button1_Click");
                }
                else
                {
                    // Switches replace to whole-value matching; NIKOS still replaces nikos, so the
                    // match ignores case.
                    if (action == "replaceWhole")
                        Click(screen, "btnChangeReplaceFlag_Click");
                    F<TextBox>(screen, "txtbSource").Text = from;
                    F<TextBox>(screen, "txtbDestination").Text = to;
                    // With an empty source the replace fills empty values, which gives "-|x|-" in
                    // the last case.
                    Click(screen, "btnReplaceString_Click");
                }
                // Checked on the screen's working dataset, since nothing here saves.
                Assert.Equal(expected, Column(screen.WorkingDataset.Tables[0], column));
            }
        }

        [Fact]
        public void ProcessTable_FromAProjectTableClick_ExportsTheFilteredRowsCopiesAndDeletesTheTable()
        {
            using (var app = new App(People()))
            {
                var list = app.Menu.lvProject;
                // A project-list click opens ProcessTable already showing that table.
                var screen = app.ClickProjectTable("People");
                Assert.Equal("People", F<ComboBox>(screen, "cmbTables").SelectedItem.ToString());

                Filter(screen, "Name", "o");
                // Trimming the trailing separator first makes GetDirectoryName return the parent
                // of the projects folder, not the projects folder itself.
                string csv = Path.Combine(Path.GetDirectoryName(Form1.projectFilePath.TrimEnd('/', '\\')), "people.csv");
                app.Modal.SaveAs = csv;
                Click(screen, "btCSVExport_Click");
                // Each exported line ends with an extra field holding this localized text. Only
                // the two filtered rows are written, an empty Note giving an empty field.
                string all = Form1.dm("DBImport.Controls.uc_Base.SaveDatasetToFile.TableColAllEntries");
                Assert.Equal(new[] { "Id,Name,City,Note," + all, "1,nikos,ATHINA,," + all, "3,giorgos,KOZANI,," + all }, File.ReadAllLines(csv));

                // Opens the copy panel first; the name box and the copy button act inside it.
                Click(screen, "btnCreateTableCopy_Click");
                F<TextBox>(screen, "txtbTableCopyNewName").Text = "PeopleCopy";
                Click(screen, "btnDoCopyTable_Click");
                // The copy holds all three rows, not only the two that passed the filter.
                Assert.Equal(3, ReadTable(app.TableFile("PeopleCopy")).Rows.Count);
                Assert.Contains("PeopleCopy", list.Items.Cast<ListViewItem>().Select(i => i.Text));

                screen = app.ClickProjectTable("PeopleCopy");
                // Cleared so only the delete question is counted.
                app.Modal.Texts.Clear();
                Click(screen, "btnDeleteData_Click");
                Assert.Equal(new[] { Form1.dm("DeleteTableQuestion", "PeopleCopy") }, app.Modal.Texts);
                Assert.False(File.Exists(app.TableFile("PeopleCopy")));
                // Once the table is gone the screen hides its data panel.
                Assert.False(F<Control>(screen, "pnDataLoaded").Visible);
                Assert.Equal(new[] { "People" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Reloading the .dbi from disk shows the deletion also reached the saved project's
                // table list.
                var reloaded = new c_projectItem();
                reloaded.LoadProjectFromFile(Form1.projectFilePath + Form1.CurrentProject.filename, false);
                Assert.Equal(new[] { "People" }, reloaded.tables.Cast<c_projectTable>().Select(t => t.name));
            }
        }
        #endregion

        #region RenameColumnInDataset
        /// <summary>
        /// Loads the first table's columns into the rename screen.
        /// </summary>
        static uc_renameColumnsInDataset OpenColumns(App app)
        {
            var screen = app.Open<uc_renameColumnsInDataset>("RenameColumnInDataset");
            F<ComboBox>(screen, "cmbTables").SelectedIndex = 0;
            Click(screen, "btnLoadData_Click");
            return screen;
        }

        /// <summary>
        /// Opens the add-column panel, fills in name and expression and confirms.
        /// </summary>
        static void AddColumn(uc_renameColumnsInDataset screen, string name, string expression)
        {
            Click(screen, "btnAddColumn_Click");
            F<TextBox>(screen, "txtbColumnName").Text = name;
            F<TextBox>(screen, "txtbColumnValue").Text = expression;
            Click(screen, "btnDoAddColumn_Click");
        }

        [Fact]
        public void RenameColumnInDataset_RenamesDeletesAndAddsAColumn_AndSavesTheTable()
        {
            using (var app = new App(People()))
            {
                var screen = OpenColumns(app);
                var columns = F<ListBox>(screen, "lvColumns");
                columns.SelectedItem = "Note";
                F<TextBox>(screen, "txtbClmnName").Text = "Remark";
                Click(screen, "btnSetClmnName_Click");
                // A rename is saved at once: Remark keeps Note's values, empty for nikos and
                // giorgos.
                Assert.Equal("|x|", Column(ReadTable(app.TableFile("People")), "Remark"));

                columns.SelectedItem = "Remark";
                Click(screen, "btnDeleteSelectedColumn_Click");
                Assert.False(ReadTable(app.TableFile("People")).Columns.Contains("Remark"));

                // A(01,1) counts from 01 in steps of 1 and keeps the two-digit width.
                // C('Name',1,2) takes two characters of Name from position 1, so row one gives
                // 01-ni.
                AddColumn(screen, "Code", "A(01,1)-C('Name',1,2)");
                Assert.Equal("01-ni|02-ma|03-gi", Column(ReadTable(app.TableFile("People")), "Code"));
                Assert.Contains("Code", columns.Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        // computed columns as the screen adds them: values, the warning for slices that do not fit, the error for a bad expression
        [Theory]
        [InlineData("A(9,1)", "9|10|11", null)]
        [InlineData("C('Id' * 2)", "2|4|6", null)]
        [InlineData("C('Name',5,3)", "{?}|{?}|gos", "FoundNonMatchingEntries")]
        [InlineData("C(Name)", null, "ExpressionError")]
        [InlineData("A(x,1)", null, "ExpressionError")]
        [InlineData("C('Nobody')", null, "ExpressionError")]
        [InlineData("C('Id' * 'Nobody')", null, "ExpressionError")]
        public void RenameColumnInDataset_AddsAComputedColumnOrSaysWhyNot(string expression, string expected, string message)
        {
            // Traced values: A(9,1) gives 9, 10, 11. C('Id' * 2) doubles Id. C('Name',5,3) fits
            // only giorgos, giving gos, while nikos and maria become {?}. An unquoted or unknown
            // column, or a bad count start, is an expression error.
            using (var app = new App(People()))
            {
                var screen = OpenColumns(app);
                AddColumn(screen, "New", expression);
                DataTable saved = ReadTable(app.TableFile("People"));
                // On failure the column must be absent from the saved file, so nothing is added.
                if (expected != null)
                    Assert.Equal(expected, Column(saved, "New"));
                else
                    Assert.False(saved.Columns.Contains("New"));
                if (message == "FoundNonMatchingEntries")
                    Assert.Contains(Form1.dm("DBImport.Classes.uc_renameColumnsInDataset.FoundNonMatchingEntriesMsg", "2"), app.Modal.Texts);
                else if (message == "ExpressionError")
                    Assert.Equal(new[] { Form1.dm("DBImport.Classes.TblExprEvaluator.ExceptionTitle") }, app.Modal.Captions);
                else
                    Assert.Equal(new[] { Form1.dm("File Save") }, app.Modal.Captions);
            }
        }
        #endregion

        #region MergeTables
        /// <summary>
        /// Key columns are chosen only when given. A refused merge shows one message and leaves
        /// dtMergedTable null.
        /// </summary>
        static uc_mergeTables OpenMerge(App app, string second, int mergeType, string firstKey, string secondKey)
        {
            var screen = app.Open<uc_mergeTables>("MergeTables");
            Choose(screen, "cmbFirstTable", "People");
            Choose(screen, "cmbSecondTable", second);
            F<ComboBox>(screen, "cmbMergeType").SelectedIndex = mergeType;
            if (firstKey != null)
                Choose(screen, "cmbFirstTableKeyCol", firstKey);
            if (secondKey != null)
                Choose(screen, "cmbSecondTableKeyCol", secondKey);
            Click(screen, "btnMergeTables_Click");
            return screen;
        }

        [Fact]
        public void MergeTables_FromTheMenu_AddsTheMergedTableToTheProject()
        {
            using (var app = new App(People(), Salaries()))
            {
                var screen = OpenMerge(app, "Salaries", 2, "Id", "Id");
                F<TextBox>(screen, "txtbTableName").Text = "Paid";
                Click(screen, "btnAddToProject_Click");
                DataTable saved = ReadTable(app.TableFile("Paid"));
                // One to many on Id: nikos matches both Id 1 salaries, maria has no match and
                // keeps an empty Amount, and giorgos matches Id 3.
                Assert.Equal("nikos|nikos|maria|giorgos", Column(saved, "Name"));
                Assert.Equal("100|150||300", Column(saved, "Amount"));
                Assert.Contains("Paid", app.Menu.lvProject.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Contains("Paid", Form1.CurrentProject.tables.Cast<c_projectTable>().Select(t => t.name));
            }
        }

        // the four merge types: no rule appends the second table's rows, one to one takes the first match,
        // one to many every match, same schema appends rows of a table with the same columns
        [Theory]
        [InlineData(0, "Salaries", "1 nikos |2 maria |3 giorgos |1  100|1  150|3  300")]
        [InlineData(1, "Salaries", "1 nikos 100|2 maria |3 giorgos 300")]
        [InlineData(2, "Salaries", "1 nikos 100|1 nikos 150|2 maria |3 giorgos 300")]
        [InlineData(3, "People", "1 nikos |2 maria |3 giorgos |1 nikos |2 maria |3 giorgos ")]
        public void MergeTables_MergesByType(int mergeType, string second, string expected)
        {
            using (var app = new App(People(), Salaries()))
            {
                // Only one to one and one to many use key columns.
                var screen = OpenMerge(app, second, mergeType, mergeType == 1 || mergeType == 2 ? "Id" : null, mergeType == 1 || mergeType == 2 ? "Id" : null);
                DataTable merged = F<DataTable>(screen, "dtMergedTable");
                Assert.Empty(app.Modal.Texts);
                // Each row reads as Id, Name and Amount joined by spaces. A missing Amount column
                // adds nothing, and a missing value leaves the trailing space, as in "2 maria ".
                Assert.Equal(expected, string.Join("|", merged.Rows.Cast<DataRow>().Select(r =>
                    r["Id"] + " " + r["Name"] + " " + (merged.Columns.Contains("Amount") ? r["Amount"] : ""))));
            }
        }

        [Theory]
        [InlineData(1, "Salaries", null, null, "TableColNotSelectedError")]
        [InlineData(2, "Salaries", "Id", "Amount", "TableColsNameMismatchError")]
        [InlineData(1, "Codes", "Id", "Id", "TableColsTypeMismatchError")]
        [InlineData(3, "Salaries", null, null, "DifferentTableSchemaError")]
        public void MergeTables_SaysWhatIsWrongWithTheChosenTablesAndColumns(int mergeType, string second, string firstKey, string secondKey, string error)
        {
            // Codes has a string Id, unlike People's int Id, which gives the type mismatch.
            // Salaries lacks Name and City, which gives the schema error for type 3.
            using (var app = new App(People(), Salaries(), Table("Codes", "Id,Label", new object[] { "1", "one" })))
            {
                var screen = OpenMerge(app, second, mergeType, firstKey, secondKey);
                Assert.Equal(new[] { Form1.dm("DBImport.Controls.uc_mergeTables." + error) }, app.Modal.Texts);
                Assert.Null(F<DataTable>(screen, "dtMergedTable"));
                // Add to project, still on the screen, adds nothing
                F<TextBox>(screen, "txtbTableName").Text = "Merged";
                Click(screen, "btnAddToProject_Click");
                Assert.DoesNotContain("Merged", Form1.CurrentProject.tables.Cast<c_projectTable>().Select(t => t.name));
            }
        }
        #endregion

        #region Show log, show help
        // an xdg-open first on the PATH that copies the file it is handed into its own folder
        [Fact]
        public void ShowLogAndShowHelp_HandTheFilesToXdgOpen_OrSayTheFileIsMissing()
        {
            using (var app = new App(People()))
            {
                // The script's folder goes first on PATH, so opening the log and the help runs
                // this script.
                string opened = Path.Combine(Data.VB.Vars.defaultAppPath, "opened"), path = Environment.GetEnvironmentVariable("PATH");
                string script = Path.Combine(opened, "xdg-open"), help = Path.Combine(Data.VB.Vars.defaultAppPath, "service", "help.chm");
                Directory.CreateDirectory(opened);
                // Copies to a name taken from $$, the shell's process id, then renames, so the
                // polling loop never finds a half-written file.
                File.WriteAllText(script, "#!/bin/sh\ncp \"$1\" \"" + opened + "/$$\" && mv \"" + opened + "/$$\" \"" + opened + "/${1##*/}\"\n");
                // The script must be executable to be run from PATH.
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                Environment.SetEnvironmentVariable("PATH", opened + ":" + path);
                try
                {
                    Click(app.Menu, "btnShowLog_Click");
                    Click(app.Menu, "btnShowHelp_Click");
                    // Polls up to 100 times at 100 ms, about ten seconds, until both copies
                    // appear.
                    for (int i = 0; i < 100 && !(File.Exists(Path.Combine(opened, "Demo.log")) && File.Exists(Path.Combine(opened, "help.chm"))); i++)
                        System.Threading.Thread.Sleep(100);
                    string log = File.ReadAllText(Path.Combine(Form1.CurrentProject.projectFolder, "Demo.log"));
                    Assert.NotEmpty(log);
                    Assert.Equal(log, File.ReadAllText(Path.Combine(opened, "Demo.log")));
                    Assert.Equal(File.ReadAllBytes(help), File.ReadAllBytes(Path.Combine(opened, "help.chm")));
                    Assert.Empty(app.Modal.Texts);

                    // With help.chm gone, the help button raises a single error message that ends
                    // with the file name.
                    File.Delete(help);
                    Click(app.Menu, "btnShowHelp_Click");
                    string text = Assert.Single(app.Modal.Texts);
                    Assert.StartsWith(Form1.dm("anErrorHasOccured"), text);
                    Assert.EndsWith("help.chm", text);
                }
                finally
                {
                    // PATH is restored even when an assertion fails.
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }
        #endregion
    }
}
