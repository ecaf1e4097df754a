/*
 * Drives each import screen of the program end to end through its own handlers, called by name,
 * against input files and catalogs written into the program's folder for the test. The nested App
 * starts and shows the main window, creates the project and, on disposal, removes everything, that
 * folder included. Its Open selects a menu node and returns the screen then shown, and Table reads
 * a saved table back after checking that both the project file and the project panel list it.
 * Static helpers write the inputs, including .xlsx packages, BIFF2 records and SQLite files, and
 * fill the file dialogs' fields before calling their FileOk handlers. Each test then checks the
 * messages kept in App.Modal and the saved rows, compared as pipe-joined column strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DBImport.Classes;
using DBImport.Controls;
using Mono.Data.Sqlite;
using Xunit;
using static DBImport.Tests.TestApp;

namespace DBImport.Tests
{
    // Jobs 3 to 9: the import screens, opened from the menu of the shown main window after a project is created on
    // the project screen; their handlers read the files and catalogs (SQL Server stand-in) the tests make and save
    // the chosen data as a table of the project.
    [Collection("DBIMPORT_SQLSERVER_ROOT")]
    public class ImportJobsTests
    {
        #region the program, its dialogs, the screens' members and the input
        // The program started and shown with the project "Imports" created on the project screen; its messages are
        // answered and kept, and its file dialogs cancelled (the tests then set what the dialog would have set).
        sealed class App : IDisposable
        {
            /// <summary>
            /// The main window returned by TestApp.Start; Open and Menu reach the screens and the
            /// menu through it.
            /// </summary>
            public readonly Form1 Form;
            /// <summary>
            /// Folder the program runs from; Input and Catalog build paths under it, and Dispose
            /// deletes it with everything the test wrote there.
            /// </summary>
            public readonly string AppPath;
            /// <summary>
            /// A field initializer, so it exists before the constructor body starts the program;
            /// Dispose disposes it first.
            /// </summary>
            public readonly Modal Modal = new Modal();

            public App()
            {
                // Cleared before the start so that a project left in this static field by an
                // earlier test is not current when the window comes up.
                Form1.CurrentProject = null;
                Form = TestApp.Start(out AppPath);
                Form.Show();
                // Every test therefore works inside a project named Imports, to which the screens
                // add their tables.
                TestApp.CreateProject(Form, "Imports");
            }

            /// <summary>
            /// The menu is taken as the first control of the menu panel; the cast fails if another
            /// control sits there.
            /// </summary>
            public uc_Menu Menu { get { return (uc_Menu)Form.pnMenu.Controls[0]; } }

            // a click on the menu entry (after another one, so that the same screen opens anew)
            public uc_Base Open(string key)
            {
                var menu = F<TreeView>(Menu, "tvMenu");
                menu.SelectedNode = null;
                // The node is looked up in the static mainMenu by its key, such as ImportFromCSV,
                // and read from its Mnode.
                menu.SelectedNode = ((c_menuItem)Form1.mainMenu[key]).Mnode;
                // Whatever the window shows after the selection has been handled is returned, so
                // callers get the newly built screen object.
                return Form.CurrentControl;
            }

            /// <summary>
            /// Only a path is built; nothing exists until the test writes it, so a name never
            /// written, like missing.dat, stays absent.
            /// </summary>
            public string Input(string name) { return Path.Combine(AppPath, name); }

            // a catalog of the SQL Server stand-in: <root>/<server>/<catalog>.sqlite
            public void Catalog(string server, string catalog, string sql)
            {
                // Example: Catalog("SRV1", "payroll", ...) writes
                // <AppPath>/sqlserver/SRV1/payroll.sqlite, and renaming the SRV1 folder later is
                // how the SQL test makes the server stop answering.
                string folder = Path.Combine(AppPath, "sqlserver", server);
                Directory.CreateDirectory(folder);
                Sqlite(Path.Combine(folder, catalog + ".sqlite"), sql);
            }

            // the table saved to the project: listed in the project file and the menu's project panel, its dataset
            // file in the project folder
            public DataTable Table(string name)
            {
                var project = new XmlDocument();
                // The path is built by string concatenation of projectFilePath and the project's
                // file name, not with Path.Combine.
                project.Load(Form1.projectFilePath + Form1.CurrentProject.filename);
                // Both lists are checked by containment only, so tables saved earlier in the same
                // test do not disturb the check.
                Assert.Contains(name, project.SelectNodes("/c_projectItem/tables/table/name").Cast<XmlNode>().Select(n => n.InnerText));
                Assert.Contains(name, Menu.lvProject.Items.Cast<ListViewItem>().Select(i => i.Text));
                var ds = new DataSet();
                // The dataset file is named after the table with the program's dataset extension;
                // only its first table is returned.
                ds.ReadXml(Path.Combine(Form1.CurrentProject.projectFolder, name + "." + Form1.datasetFileExtension));
                return ds.Tables[0];
            }

            public void Dispose()
            {
                // Teardown runs in order: the message keeper, then the window, then the static
                // project is cleared as in the constructor, and last the whole folder is deleted
                // recursively.
                Modal.Dispose();
                Form.Dispose();
                Form1.CurrentProject = null;
                Directory.Delete(AppPath, true);
            }
        }

        /// <summary>
        /// Sets the text directly, so TextChanged handlers run but no key events are raised.
        /// </summary>
        static void Text(Control screen, string box, string text) { F<TextBox>(screen, box).Text = text; }

        static TreeNode Node(Control screen, string tree, string text)
        {
            // Only two levels are searched, the top nodes and their direct children, e.g. the
            // server SRV1 and its catalog payroll; First throws when no node has exactly that
            // text.
            var nodes = F<TreeView>(screen, tree).Nodes.Cast<TreeNode>();
            return nodes.Concat(nodes.SelectMany(n => n.Nodes.Cast<TreeNode>())).First(n => n.Text == text);
        }

        /// <summary>
        /// Assigning SelectedNode makes the tree raise its selection events as a click would, so
        /// the screen's handlers react to the choice.
        /// </summary>
        static void Select(Control screen, string tree, string text) { F<TreeView>(screen, tree).SelectedNode = Node(screen, tree, text); }

        // what the screen's open-file dialog would hand on
        static void Pick(Control screen, params string[] files)
        {
            // The screen's own dialog component, found by its field name; it is never shown.
            var dialog = F<OpenFileDialog>(screen, "openFileDialog1");
            // The private fileNames field of FileDialog is filled by reflection with the binding
            // flags in Members, so the handler finds the chosen files on the dialog.
            typeof(FileDialog).GetField("fileNames", Members).SetValue(dialog, files);
            // The FileOk handler is called directly with a fresh CancelEventArgs whose Cancel is
            // false; several files may be passed, as the Excel tests do.
            Call(screen, "openFileDialog1_FileOk", dialog, new CancelEventArgs());
        }

        static string Column(DataTable t, string column)
        {
            // Values of one column in row order joined by '|'; a DBNull prints as an empty string.
            // Example: the CSV rows with ids 1 and 3 give "1|3".
            return string.Join("|", t.Rows.Cast<DataRow>().Select(r => r[column].ToString()));
        }

        static void Sqlite(string file, string sql)
        {
            // Opening the connection creates the file when it does not exist yet, so neither
            // Catalog nor the Access test needs an empty file first.
            using (var cn = new SqliteConnection("Data Source=" + file))
            {
                cn.Open();
                // Every statement in the string runs through this one command, which is how each
                // catalog gets its tables and rows in a single call.
                using (var cmd = new SqliteCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns its params array unchanged, so jagged rows read as Row("id", "name"), Row(1,
        /// "Anna").
        /// </summary>
        static object[] Row(params object[] cells) { return cells; }

        // an .xlsx workbook: sheet name, rows, sheet name, rows, ... (text cells inline, numbers as values)
        static void Xlsx(string file, params object[] sheets)
        {
            using (var zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create))
            {
                string types = "", list = "", rels = "";
                // Arguments come in pairs, so sheet s takes its name from index 2s-2 and its rows
                // from 2s-1; for jan.xlsx the four arguments give s = 1 (Data) and s = 2 (Notes).
                // The loop also gathers the per-sheet entries that the package parts after it
                // need.
                for (int s = 1; s <= sheets.Length / 2; s++)
                {
                    types += "<Override PartName=\"/xl/worksheets/sheet" + s + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>";
                    // The sheetId and the relationship id share the sheet's number, which ties
                    // this entry to the rIdN entry in rels and to the part sheetN.xml.
                    list += "<sheet name=\"" + sheets[2 * s - 2] + "\" sheetId=\"" + s + "\" r:id=\"rId" + s + "\"/>";
                    rels += "<Relationship Id=\"rId" + s + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + s + ".xml\"/>";
                    var rows = (object[][])sheets[2 * s - 1];
                    var data = new StringBuilder();
                    for (int r = 0; r < rows.Length; r++)
                    {
                        data.Append("<row r=\"" + (r + 1) + "\">");
                        for (int c = 0; c < rows[r].Length; c++)
                        {
                            // The column letter is the offset from 'A' and rows count from one: c
                            // = 1, r = 2 gives B3.
                            string at = (char)('A' + c) + (r + 1).ToString();
                            // Strings go inline with t="inlineStr", so no shared-strings part is
                            // needed; any other value is written through its ToString inside <v>.
                            data.Append(rows[r][c] is string ? "<c r=\"" + at + "\" t=\"inlineStr\"><is><t>" + rows[r][c] + "</t></is></c>" : "<c r=\"" + at + "\"><v>" + rows[r][c] + "</v></c>");
                        }
                        data.Append("</row>");
                    }
                    // Each worksheet part is written as soon as its rows are built, while the
                    // parts that list all sheets wait until the loop has gathered them.
                    Part(zip, "xl/worksheets/sheet" + s + ".xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + data + "</sheetData></worksheet>");
                }
                // Declares rels and xml parts by default, then overrides the workbook and each
                // worksheet with their spreadsheet content types.
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" + types + "</Types>");
                // The package relationship points at xl/workbook.xml as the main document.
                Part(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId0\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" + list + "</sheets></workbook>");
                // Maps each rIdN of the workbook's sheet list to worksheets/sheetN.xml.
                Part(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + rels + "</Relationships>");
            }
        }

        static void Part(ZipArchive zip, string name, string xml)
        {
            // Each part is one zip entry written as text; disposing the writer closes the entry
            // before the next is created, since a ZipArchive in create mode allows one open entry
            // at a time.
            using (var w = new StreamWriter(zip.CreateEntry(name).Open()))
                w.Write(xml);
        }

        // an Excel 2.x .xls: one worksheet of BIFF2 records, text cells as LABEL, numbers as NUMBER
        static void Xls(string file, params object[][] rows)
        {
            using (var w = new BinaryWriter(File.Create(file)))
            {
                // A header record precedes all cells; the record with an empty body written after
                // the loops ends the stream.
                Record(w, 0x0009, new byte[] { 2, 0, 0x10, 0 });
                // Row and column counters are ushort, the width each cell record stores them in.
                for (ushort r = 0; r < rows.Length; r++)
                    for (ushort c = 0; c < rows[r].Length; c++)
                    {
                        var cell = new MemoryStream();
                        var b = new BinaryWriter(cell);
                        // A cell body starts with row and column, two bytes each, then three zero
                        // bytes before the value.
                        b.Write(r);
                        b.Write(c);
                        b.Write(new byte[3]);
                        if (rows[r][c] is string)
                        {
                            // Text is ASCII with a one-byte length in front: "name" gives 4 and
                            // then its four bytes, a body of 2+2+3+1+4 = 12 bytes.
                            byte[] text = Encoding.ASCII.GetBytes((string)rows[r][c]);
                            b.Write((byte)text.Length);
                            b.Write(text);
                            Record(w, 0x0004, cell.ToArray());
                        }
                        else
                        {
                            // Numbers such as the 4 of Row(4, "Dora") become an eight-byte double,
                            // making a body of 2+2+3+8 = 15 bytes.
                            b.Write(Convert.ToDouble(rows[r][c]));
                            Record(w, 0x0003, cell.ToArray());
                        }
                    }
                Record(w, 0x000A, new byte[0]);
            }
        }

        static void Record(BinaryWriter w, ushort id, byte[] data)
        {
            // Each record is its id, its body length and then the body, all little-endian as
            // BinaryWriter writes them.
            w.Write(id);
            w.Write((ushort)data.Length);
            w.Write(data);
        }

        // the file chosen and submitted on the fixed-length screen
        static void SubmitFixedLength(Control fl, string file)
        {
            // The select-file handler runs before the pick, as it would before the dialog appears,
            // and the submit after the pick reads the chosen file.
            Click(fl, "btnSelectFile_Click");
            Pick(fl, file);
            Click(fl, "btnSubmitASCIIFile_Click");
        }

        static void ShowSelectedFields(Control fl)
        {
            // The tests switch to this tab before reading results; the fixed-length test finds the
            // result grid filled right after the switch.
            F<TabControl>(fl, "dataGridsTabCtrl").SelectedTab = F<TabPage>(fl, "tabSelectedFields");
        }

        // the server typed in the selector, its login, then the catalog chosen
        static void ChooseSqlServer(uc_Base screen, string server, string user, string catalog)
        {
            // The selector is a nested control of the screen, and every step below goes through
            // its own handlers.
            var selector = F<uc_selectSqlServerDB>(screen, "ucSelectSQLServerDB");
            Text(selector, "txtbAddServer", server);
            Click(selector, "btnAddServer_Click");
            // The server node is looked up by the upper-cased name, as the tests expect the typed
            // srv1 to appear as SRV1.
            Select(selector, "tvSQLServers", server.ToUpper());
            // A null user means Windows security with blank credentials; any other user gets the
            // fixed password "secret".
            F<CheckBox>(selector, "cbWindowsSecurity").Checked = user == null;
            Text(selector, "txtBUserName", user ?? "");
            Text(selector, "txtBPassword", user == null ? "" : "secret");
            Click(selector, "btnConnect2SQLServer_Click");
            // With no catalog the helper stops after connecting, leaving the catalog list to the
            // caller, as the SQL test does before choosing payroll.
            if (catalog == null)
                return;
            Select(selector, "tvSQLServers", catalog);
            Click(selector, "btSelectServer_Click");
        }
        #endregion

        [Fact]
        public void Csv_ReadsTheFileWithItsEncodingSeparatorAndHeader_LeavingAMalformedLineOut()
        {
            using (var app = new App())
            {
                string file = app.Input("people.csv");
                File.WriteAllText(file, "id;name;city\n1;Άννα;Αθήνα\n2;Bob\n3;Γιώργος;\"Pa;tra\"\n", Encoding.GetEncoding("windows-1253"));
                var csv = app.Open("ImportFromCSV");
                Click(csv, "btnSelectFile_Click");
                // The encoding is chosen after the select-file click and before the submit reads
                // the file.
                Choose(csv, "cmbEncoding", Form1.dm("windows-1253"));
                Text(csv, "txtbSelectedFile", file);
                F<CheckBox>(csv, "cbFirstLine").Checked = true;
                Click(csv, "btnSubmitCSVFile_Click");
                // Exactly one message is expected: the error for the line with two values where
                // the header gives three, followed by that line's text.
                Assert.Equal(Form1.dm("error") + ": The line has 2 values; 3 are expected." + Environment.NewLine + Form1.dm("Line") + ": 2;Bob", Assert.Single(app.Modal.Texts));

                Text(csv, "txtbTableName", "People");
                Click(csv, "btAddToProject_Click");
                DataTable people = app.Table("People");
                // Id 2 is missing from every column, and Pa;tra comes back without its quotes but
                // with its semicolon.
                Assert.Equal("1|3", Column(people, "id"));
                Assert.Equal("Άννα|Γιώργος", Column(people, "name"));
                Assert.Equal("Αθήνα|Pa;tra", Column(people, "city"));
            }
        }

        [Fact]
        public void Csv_TabSeparatedWithoutHeader_NamesTheColumnsAndKeepsTheFirstLine()
        {
            using (var app = new App())
            {
                string file = app.Input("tabbed.txt");
                // The double tab leaves an empty field between b and c; the assertions expect c in
                // Col 3, so that empty field is not counted as a column.
                File.WriteAllText(file, "a\tb\t\tc\nx\ty\t\tz\n");
                var csv = app.Open("ImportFromCSV");
                Text(csv, "txtbSelectedFile", file);
                F<CheckBox>(csv, "cbTabbed").Checked = true;
                // With no header option the columns get generated names, Col 1, Col 2 and so on,
                // and the first line stays data.
                Click(csv, "btnSubmitCSVFile_Click");
                Text(csv, "txtbTableName", "Tabbed");
                Click(csv, "btAddToProject_Click");

                DataTable tabbed = app.Table("Tabbed");
                Assert.Equal("a|x", Column(tabbed, "Col 1"));
                Assert.Equal("c|z", Column(tabbed, "Col 3"));
            }
        }

        [Fact]
        public void FixedLength_ReadsFieldsByPosition_SavesAndLoadsTheLayout_AndReadsSeveralFiles()
        {
            using (var app = new App())
            {
                string first = app.Input("jan.txt"), second = app.Input("feb.txt"), third = app.Input("mar.txt"), layout = app.Input("layout.xml");
                File.WriteAllText(first, "0001Anna      Athens    \n0002Bob       Patra     \n");
                File.WriteAllText(second, "0003Chris     Volos     \n");
                File.WriteAllText(third, "0004Dora      Chania    \n");
                var fl = app.Open("ImportFromFixedLength");
                SubmitFixedLength(fl, first);
                Assert.Empty(app.Modal.Texts);
                var text = F<RichTextBox>(fl, "rtxtFileContents");
                // Each pair is a zero-based start and a length in the text box; the layout lists
                // them one-based and inclusive, so start 4, length 10 becomes Start 5, End 14.
                foreach (int[] selection in new[] { new[] { 0, 4 }, new[] { 4, 10 }, new[] { 14, 10 } })
                {
                    text.Select(selection[0], selection[1]);
                    Click(fl, "mnuAcceptSelection_Click");
                }
                DataTable fields = F<DataSet>(fl, "gramDataset").Tables[0];
                Assert.Equal("1|5|15", Column(fields, "Start"));
                Assert.Equal("4|14|24", Column(fields, "End"));
                string[] names = { "id", "name", "city" };
                for (int i = 0; i < names.Length; i++)
                    fields.Rows[i]["Name"] = names[i];
                F<CheckBox>(fl, "cbUseFileNameAsField").Checked = true;
                ShowSelectedFields(fl);
                Assert.Equal("Anna|Bob", Column((DataTable)F<DataGridView>(fl, "dgRes").DataSource, "name"));
                // Reading with the file-name field on leaves this temporary file in the program's
                // temp folder.
                Assert.True(File.Exists(Path.Combine(Form1.tmpPath, "MultipleFilesResults.tmp")));
                Click(fl, "btnSaveFixedLengthFormat_Click");
                // The save dialog's handler gets the layout path, so the XML layout exists before
                // the second screen loads it.
                Call(fl, "saveXMLFileDlg_FileOk", new SaveFileDialog { FileName = layout }, new CancelEventArgs());

                // a new screen: the saved layout, and two more files read with the first
                fl = app.Open("ImportFromFixedLength");
                SubmitFixedLength(fl, first);
                // Loading after the submit gives the new screen the three named fields of the
                // saved layout.
                Call(fl, "openXMLFileDlg_FileOk", new OpenFileDialog { FileName = layout }, new CancelEventArgs());
                Assert.Equal("id|name|city", Column(F<DataSet>(fl, "gramDataset").Tables[0], "Name"));
                ShowSelectedFields(fl);
                // The two further files are handed to the multiple-files click as one string of
                // quoted paths.
                app.Modal.SaveAs = "\"" + second + "\" \"" + third + "\"";
                Click(fl, "btnMultipleFiles_Click");
                Text(fl, "txtbTableName", "Staff");
                Click(fl, "btAddToProject_Click");

                DataTable staff = app.Table("Staff");
                Assert.Equal("0001|0002|0003|0004", Column(staff, "id"));
                Assert.Equal("Anna|Bob|Chris|Dora", Column(staff, "name"));
                Assert.Equal("Athens|Patra|Volos|Chania", Column(staff, "city"));
                // The file-name column holds each row's file name without extension: both January
                // rows carry jan, the later files one row each.
                Assert.Equal("jan|jan|feb|mar", Column(staff, Form1.dm("GramFile")));
            }
        }

        [Fact]
        public void FixedLength_ReadsFieldsByKeyword()
        {
            using (var app = new App())
            {
                string file = app.Input("keyed.txt");
                File.WriteAllText(file, "Payroll report\nKEY:0001 NAME:Anna\nKEY:0002 NAME:Bob\n");
                var fl = app.Open("ImportFromFixedLength");
                SubmitFixedLength(fl, file);
                Choose(fl, "cbGramType", Form1.dm("KeywordGram"));
                var text = F<RichTextBox>(fl, "rtxtFileContents");
                foreach (string keyword in new[] { "KEY:", "NAME:" })
                {
                    // Each keyword is selected at its first occurrence in the text and then
                    // accepted.
                    text.Select(text.Text.IndexOf(keyword), keyword.Length);
                    Click(fl, "mnuAcceptKeyword_Click");
                }
                DataTable fields = F<DataSet>(fl, "gramDataset").Tables[0];
                // A length counts the characters taken after the keyword: 4 yields 0001, and 10
                // for the name is expected to give just Anna and Bob.
                fields.Rows[0]["Length"] = 4;
                fields.Rows[0]["Name"] = "code";
                fields.Rows[1]["Length"] = 10;
                fields.Rows[1]["Name"] = "name";
                Text(fl, "txtKeywordStartLine", "2");
                // the keyword layout saved before any read, and loaded back
                string layout = app.Input("keyed.flt");
                // The same path answers the save prompt and, set again, the load prompt that
                // follows.
                app.Modal.SaveAs = layout;
                Click(fl, "btnSaveFixedLengthFormat_Click");
                app.Modal.SaveAs = layout;
                Click(fl, "btnLoadFixedLengthFormat_Click");
                // The keywords come back from the saved file in their original order.
                Assert.Equal("KEY:|NAME:", Column(F<DataSet>(fl, "gramDataset").Tables[0], "Keyword"));
                ShowSelectedFields(fl);
                Text(fl, "txtbTableName", "Keyed");
                Click(fl, "btAddToProject_Click");

                DataTable keyed = app.Table("Keyed");
                Assert.Equal("0001|0002", Column(keyed, "code"));
                Assert.Equal("Anna|Bob", Column(keyed, "name"));
            }
        }

        [Fact]
        public void Xml_ListsTheTablesOfTheFile_AndSavesTheChosenOne()
        {
            using (var app = new App())
            {
                string file = app.Input("shop.xml");
                File.WriteAllText(file, "<shop><customer><id>1</id><name>Anna</name></customer><customer><id>2</id><name>Bob</name></customer><order><no>10</no></order></shop>");
                var xml = app.Open("ImportFromXML");
                Pick(xml, file);
                // The combo lists customer and order, the two kinds of records under the root, in
                // document order.
                Assert.Equal(new object[] { "customer", "order" }, F<ComboBox>(xml, "cmbTables").Items.Cast<object>());
                Choose(xml, "cmbTables", "customer");
                Click(xml, "btnDisplayTable_Click");
                Text(xml, "txtbTableName", "Customers");
                Click(xml, "btAddToProject_Click");

                Assert.Equal("Anna|Bob", Column(app.Table("Customers"), "name"));
            }
        }

        [Fact]
        public void Excel_ListsTheSheetsOfSeveralWorkbooks_SavesTheirFirstSheetsTogetherOrOneSheet()
        {
            using (var app = new App())
            {
                string jan = app.Input("jan.xlsx"), feb = app.Input("feb.xlsx");
                // jan.xlsx has a second sheet, Notes, that feb.xlsx lacks; both have a Data sheet
                // with the same header.
                Xlsx(jan, "Data", new[] { Row("id", "name"), Row(1, "Anna"), Row(2, "Bob") }, "Notes", new[] { Row("note"), Row("x") });
                Xlsx(feb, "Data", new[] { Row("id", "name"), Row(3, "Chris") });
                var excel = app.Open("ImportFromExcel");
                F<CheckBox>(excel, "chFirstLinesHeader").Checked = true;
                F<CheckBox>(excel, "cbUseFileNameAsField").Checked = true;
                Pick(excel, jan, feb);
                Click(excel, "btnSubmitExcelFile_Click");
                // The second file's Data sheet is told apart by the %1 suffix, and a Results node
                // follows the sheets.
                Assert.Equal(new[] { "Data$", "Data$%1", "Notes$", Form1.dm("Results") },
                    F<TreeView>(excel, "tvDB").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Text(excel, "txtbTableName", "Staff");
                // Saved without choosing a sheet, the table holds both files' first sheets in file
                // order: Anna and Bob from jan, Chris from feb.
                Click(excel, "btAddToProject_Click");
                Assert.Equal("Anna|Bob|Chris", Column(app.Table("Staff"), "name"));
                Assert.Equal("jan|jan|feb", Column(app.Table("Staff"), Form1.dm("GramFile")));

                // the second file's sheet of the same name
                Select(excel, "tvDB", "Data$%1");
                // Choosing the sheet proposes its name without the $ as the table name, here
                // Data%1.
                Assert.Equal("Data%1", F<TextBox>(excel, "txtbTableName").Text);
                Click(excel, "btAddToProject_Click");
                Assert.Equal("Chris", Column(app.Table("Data%1"), "name"));

                // a file that cannot be read beside a good one; a sheet with fewer columns than the first one
                string narrow = app.Input("mar.xlsx");
                Xlsx(narrow, "Data", new[] { Row("id"), Row(4) });
                app.Modal.Texts.Clear();
                // missing.xlsx was never written, so it draws fileDoesNotExist; the second
                // expected message is excelFileNotValid, and the working data still holds feb's
                // row.
                Pick(excel, app.Input("missing.xlsx"), feb);
                Click(excel, "btnSubmitExcelFile_Click");
                Assert.Equal(new[] { Form1.dm("fileDoesNotExist"), Form1.dm("excelFileNotValid") }, app.Modal.Texts);
                Assert.Equal("Chris", Column(excel.WorkingDataset.Tables[0], "name"));
                app.Modal.Texts.Clear();
                // mar.xlsx has only the id column, one fewer than jan's Data sheet, so reading
                // them together is refused with TableColumnsNumDifferent.
                Pick(excel, jan, narrow);
                Click(excel, "btnSubmitExcelFile_Click");
                Assert.Equal(new[] { Form1.dm("TableColumnsNumDifferent") }, app.Modal.Texts);
            }
        }

        [Theory]
        [InlineData(".xls", true)]
        [InlineData(".xls", false)]
        [InlineData(".xlsx", false)]
        public void Excel_TakesTheFirstRowAsColumnNamesOrAsData(string extension, bool header)
        {
            using (var app = new App())
            {
                string file = app.Input("mar" + extension);
                // Both formats hold the same two rows; Xls writes no sheet name, yet the tree is
                // expected to offer Sheet$ for it just as for the .xlsx sheet named Sheet.
                object[][] rows = { Row("id", "name"), Row(4, "Dora") };
                if (extension == ".xls")
                    Xls(file, rows);
                else
                    Xlsx(file, "Sheet", rows);
                var excel = app.Open("ImportFromExcel");
                F<CheckBox>(excel, "chFirstLinesHeader").Checked = header;
                Pick(excel, file);
                Click(excel, "btnSubmitExcelFile_Click");
                Select(excel, "tvDB", "Sheet$");
                Click(excel, "btAddToProject_Click");

                DataTable sheet = app.Table("Sheet");
                // With the header option the first row names the columns and only Dora is data;
                // without it the columns are named F1, F2 and so on, and name becomes the first
                // data row.
                Assert.Equal(header ? "Dora" : "name|Dora", Column(sheet, header ? "name" : "F2"));
            }
        }

        [Fact]
        public void Access_ListsTheTables_SavesATableAndACustomQuery()
        {
            using (var app = new App())
            {
                string file = app.Input("shop.mdb");
                // The .mdb file is written with the Sqlite helper; the second table's name has a
                // space and is bracketed in every statement.
                Sqlite(file, "create table customers(id integer, name text); insert into customers values (1, 'Anna'), (2, 'Bob');" +
                    "create table [order lines](no integer, customer integer, amount real); insert into [order lines] values (10, 2, 7.5);");
                var access = app.Open("ImportFromAccess");
                Text(access, "txtbSelectedFile", file);
                Click(access, "btnSubmitAccessFile_Click");
                // The tables appear as nodes of tvDB, customers before order lines.
                Assert.Equal(new[] { "customers", "order lines" }, F<TreeView>(access, "tvDB").Nodes.Cast<TreeNode>().Select(n => n.Text));

                Select(access, "tvDB", "order lines");
                Text(access, "txtbTableName", "Lines");
                Click(access, "btAddToProject_Click");
                // The alias o stands for the bracketed table, so the rest of the select needs no
                // brackets.
                Text(access, "txtbSQL", "select o.no, c.name from [order lines] o join customers c on c.id = o.customer");
                Click(access, "btnSelectSQL_Click");
                Text(access, "txtbTableName", "Orders");
                Click(access, "btAddToProject_Click");

                // The real amount keeps its fraction in the saved table, and the join finds Bob as
                // customer 2.
                Assert.Equal("7.5", Column(app.Table("Lines"), "amount"));
                Assert.Equal("Bob", Column(app.Table("Orders"), "name"));
            }
        }

        [Fact]
        public void Sql_ChoosesServerAndCatalog_SavesATableAndAQuery_AndKeepsTheQueriesInTheProject()
        {
            using (var app = new App())
            {
                app.Catalog("SRV1", "payroll", "create table employees(code integer, surname text, salary decimal(10, 2));" +
                    "insert into employees values (1, 'Papas', 1200.5), (2, 'Nikou', 980); create table departments(id integer);");
                app.Catalog("SRV1", "archive", "create table old(x integer);");
                var sql = app.Open("ImportFromSQL");
                // no SQL Server Browser answers here: the list is empty and the user types the server
                var selector = F<uc_selectSqlServerDB>(sql, "ucSelectSQLServerDB");
                // The server tree starts empty, so the server has to be typed.
                Assert.Empty(F<TreeView>(selector, "tvSQLServers").Nodes);
                ChooseSqlServer(sql, "srv1", "sa", null);
                // Connecting lists the server's catalogs, one per .sqlite file in its folder,
                // sorted by name.
                Assert.Equal(new[] { "archive", "payroll" }, Node(selector, "tvSQLServers", "SRV1").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Select(selector, "tvSQLServers", "payroll");
                Click(selector, "btSelectServer_Click");
                // Choosing the catalog sets the project's source connection, whose server and
                // catalog read back as SRV1/payroll.
                Assert.Equal("SRV1/payroll", Form1.GetServerDBName(Form1.CurrentProject.sourceDBConnString));
                Assert.Equal(new[] { "departments", "employees" }, F<TreeView>(sql, "tvDB").Nodes.Cast<TreeNode>().Select(n => n.Text));

                Select(sql, "tvDB", "employees");
                Text(sql, "txtbTableName", "Employees");
                Click(sql, "btAddToProject_Click");
                // a computed column whose first value is whole keeps the later fractions
                Text(sql, "txtbSQL", "select surname, sum(salary) as total from employees group by surname");
                Click(sql, "btnSelectSQL_Click");
                Text(sql, "txtbTableName", "Totals");
                Click(sql, "btAddToProject_Click");
                Assert.Equal("Papas|Nikou", Column(app.Table("Employees"), "surname"));
                // Totals lists Nikou first; her whole 980 does not make the column drop Papas's
                // .5.
                Assert.Equal("980|1200.5", Column(app.Table("Totals"), "total"));

                // opened again: the project's source and its saved queries, one of them run again
                sql = app.Open("ImportFromSQL");
                var queries = F<DataGridView>(sql, "dgQueries");
                // Reopening shows the project's saved queries, one per table added from SQL, by
                // destination table.
                Assert.Equal(new[] { "Employees", "Totals" }, queries.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Form1.dm("colDestinationTable")].Value));
                queries.ClearSelection();
                queries.Rows[1].Selected = true;
                // Running the selected second row repeats the Totals query into the working data.
                Click(sql, "btnExecuteFromQueryList_Click");
                Assert.Equal("Nikou|Papas", Column(sql.WorkingDataset.Tables[0], "surname"));

                // a third query; the first two moved down together, then the database chosen again
                Text(sql, "txtbTableName", "Totals2");
                Click(sql, "btAddToProject_Click");
                queries.ClearSelection();
                // Moving both selected rows down together turns Employees, Totals, Totals2 into
                // Totals2, Employees, Totals.
                queries.Rows[0].Selected = queries.Rows[1].Selected = true;
                Click(sql, "btnMoveDown_Click");
                // Choosing the database again must keep the new order, both in the grid and in the
                // project's own query list.
                Click(sql, "btnSQLChangeDB_Click");
                ChooseSqlServer(sql, "srv1", "sa", "payroll");
                var order = new[] { "Totals2", "Employees", "Totals" };
                Assert.Equal(order, queries.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Form1.dm("colDestinationTable")].Value));
                Assert.Equal(order, Form1.CurrentProject.queries.Cast<c_query>().Select(q => q.DestinationTable));

                // the server stops answering: the query is refused and the wait window closes
                Directory.Move(Path.Combine(app.AppPath, "sqlserver", "SRV1"), Path.Combine(app.AppPath, "sqlserver", "SRV1.off"));
                app.Modal.Texts.Clear();
                Click(sql, "btnSelectSQL_Click");
                Assert.StartsWith(Form1.dm("cannotExecuteSelectQuery"), app.Modal.Texts.Single());
                // The wait window runs on its own thread; the test waits up to ten seconds for it
                // to end after the refused query.
                Assert.True(F<System.Threading.Thread>(sql, "waitWndThread").Join(10000));
            }
        }

        [Fact]
        public void SqlAutomated_RunsTheProductsReadyMadeQueries()
        {
            using (var app = new App())
            {
                app.Catalog("SRV2", "oldpay", "create table employer(code integer, name text, vat text);" +
                    "insert into employer values (2, 'Beta SA', '094000002'), (1, 'Alpha EPE', '094000001');" +
                    "create table shift(code text, hours text, break_minutes integer, rest_minutes integer);" +
                    "insert into shift values ('M', '08:00-16:00', 30, 0);");
                var auto = app.Open("ImportFromSQLAutomated");
                // A null user chooses Windows security for the connection.
                ChooseSqlServer(auto, "srv2", null, "oldpay");
                Choose(auto, "cbQueryProduct", "Sample payroll source");
                // The product offers a placeholder "-" followed by its two ready-made queries.
                Assert.Equal(new object[] { "-", "Companies", "ShiftLegends" }, F<ComboBox>(auto, "cbQueryTable").Items.Cast<object>());
                foreach (string query in new[] { "Companies", "ShiftLegends" })
                {
                    Choose(auto, "cbQueryTable", query);
                    // Each add runs the chosen ready-made query and saves the result under the
                    // query's name.
                    Click(auto, "btAddToProject_Click");
                }

                DataTable companies = app.Table("Companies");
                // Alpha EPE is expected before Beta SA, the reverse of their insert order, and the
                // vat text keeps its leading zero.
                Assert.Equal("Alpha EPE|Beta SA", Column(companies, "name"));
                Assert.Equal("094000001|094000002", Column(companies, "vat"));
                // The shift's code M comes back in a column named legend.
                Assert.Equal("M", Column(app.Table("ShiftLegends"), "legend"));
            }
        }

        // One harmless mistake per screen: the screen shows its own message, saves nothing and stays open.
        [Theory]
        [InlineData("ImportFromCSV", "fileDoesNotExist")]
        [InlineData("ImportFromFixedLength", "fileDoesNotExist")]
        [InlineData("ImportFromXML", "fileDoesNotExist")]
        [InlineData("ImportFromExcel", "fileDoesNotExist|excelFileNotValid")]
        [InlineData("ImportFromAccess", "fileDoesNotExist")]
        [InlineData("ImportFromSQL", "cannotConnect2Server")]
        [InlineData("ImportFromSQLAutomated", "CannotAddTableNoNameIsGiven")]
        public void Mistake_ShowsTheScreensOwnMessage(string key, string messages)
        {
            using (var app = new App())
            {
                string missing = app.Input("missing.dat");
                if (key == "ImportFromSQLAutomated")
                {
                    app.Catalog("SRV3", "hr", "create table t(x integer);");
                    Form1.CurrentProject.ChangeProjectSourceDatabase("Provider=sqloledb;Data Source=SRV3;Initial Catalog=hr;Integrated Security=SSPI;");
                }
                var screen = app.Open(key);
                switch (key)
                {
                    case "ImportFromCSV":
                        Text(screen, "txtbSelectedFile", missing);
                        Click(screen, "btnSubmitCSVFile_Click");
                        break;
                    case "ImportFromFixedLength":
                        SubmitFixedLength(screen, missing);
                        break;
                    case "ImportFromXML":
                        Pick(screen, missing);
                        break;
                    case "ImportFromExcel":
                        Pick(screen, missing);
                        Click(screen, "btnSubmitExcelFile_Click");
                        break;
                    case "ImportFromAccess":
                        Text(screen, "txtbSelectedFile", missing);
                        Click(screen, "btnSubmitAccessFile_Click");
                        break;
                    case "ImportFromSQL":
                        // No catalog folder exists for nosuch, so connecting fails with the
                        // screen's message.
                        ChooseSqlServer(screen, "nosuch", "sa", null);
                        break;
                    case "ImportFromSQLAutomated":
                        // The query runs, but the add has no table name, which is the mistake this
                        // case checks.
                        Text(screen, "txtbSQL", "select x from t");
                        Click(screen, "btnSelectSQL_Click");
                        Click(screen, "btAddToProject_Click");
                        break;
                }

                // The messages are compared in order with every text the program showed; the Excel
                // case expects two.
                Assert.Equal(messages.Split('|').Select(m => Form1.dm(m)), app.Modal.Texts);
                // No table reached the project, and the same screen object is still the window's
                // current control.
                Assert.Empty(Form1.CurrentProject.tables);
                Assert.Same(screen, app.Form.CurrentControl);
            }
        }
    }
}
