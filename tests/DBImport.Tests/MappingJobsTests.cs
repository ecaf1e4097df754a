/*
 * Drives the program's mapping, export and import screens end to end and checks what they leave in
 * a SQLite catalog file, in CSV output or in the screens' trees. Each screen test builds an App,
 * which does four things in order: it starts and shows the main window, runs the product's sample
 * script into the catalog, creates a project holding the given source tables, and sets the catalog
 * as the destination. The tests then select screens, set tree nodes and press handlers through
 * reflection helpers from TestApp. The static Form1.CurrentProject is cleared when an App starts
 * and when it is disposed, so a project does not carry from one test into the next. The last
 * region checks statement building and literal formatting without the screens.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DBImport.Classes;
using DBImport.Controls;
using DBImport.Data.Csharp;
using DBImport.Data.VB;
using Mono.Data.Sqlite;
using Xunit;
using static DBImport.Tests.TestApp;

namespace DBImport.Tests
{
    // Jobs 13 to 16 and 18: the destination database, field and value-list mapping, CSV export, import into the
    // destination with the plug-in's validation, and the template view, driven through the screens' handlers on
    // the shown main window. The destination is the shipped sample catalog (service/samples/PayrollSample.sql)
    // on the SQL Server stand-in; the product's templates are the shipped ones (Companies = table cmp).
    [Collection("DBIMPORT_SQLSERVER_ROOT")]
    public class MappingJobsTests
    {
        /// <summary>
        /// Server HOST\SQL corresponds to the HOST_SQL folder App opens under the program's
        /// sqlserver directory. The status bar is expected to read it back as HOST\SQL/ followed by
        /// the catalog name. App swaps PayrollSample in this string for whichever sample it loads.
        /// </summary>
        const string Destination = @"Provider=sqloledb;Data Source=HOST\SQL;Initial Catalog=PayrollSample;User Id=sa;Password=pw;";

        #region the program, the sample catalog and the screens' members
        // The program started and shown, the product's sample catalog created from its script, a project "Demo" of
        // the product created on the project screen with the tables saved to it as the import screens save theirs, and
        // the catalog chosen as the destination on the selectDestinationDB screen.
        sealed class App : IDisposable
        {
            public readonly Form1 Form;
            /// <summary>
            /// Path of the SQLite file that the sample script is run into, and that Sql and Rows
            /// open: sqlserver/HOST_SQL/&lt;sample&gt;.sqlite under the program folder.
            /// </summary>
            readonly string catalog;

            /// <summary>
            /// Tables after the first source arrive through the params array, and each is saved to
            /// the project under its own name.
            /// </summary>
            public App(DataTable source, string product = "Payroll v1.0", string sample = "PayrollSample", params DataTable[] more)
            {
                // Cleared before starting so the new window begins with no project, whatever an
                // earlier test left in the static.
                Form1.CurrentProject = null;
                string appPath;
                Form = TestApp.Start(out appPath);
                Form.Show();
                catalog = Path.Combine(appPath, "sqlserver", "HOST_SQL", sample + ".sqlite");
                // The folder is created first so that the connection opened in Sql can create the
                // catalog file inside it.
                Directory.CreateDirectory(Path.GetDirectoryName(catalog));
                Sql(File.ReadAllText(Path.Combine(appPath, "service", "samples", sample + ".sql")));

                TestApp.CreateProject(Form, "Demo", product);
                // CreateProject leaves the project screen current, so this cast reaches the
                // AddDatasetToTables the import screens use.
                var main = (uc_main)Form.CurrentControl;
                foreach (DataTable table in new[] { source }.Concat(more))
                {
                    // Each table gets a DataSet of its own, since a DataTable can belong to only
                    // one DataSet at a time.
                    var ds = new DataSet();
                    ds.Tables.Add(table);
                    // Saved with the table's name as its source name and that name plus .csv as
                    // its file name.
                    Call(main, "AddDatasetToTables", ds, table.TableName, true, false, table.TableName + ".csv", "");
                }

                // what the server selector hands on, then Update project (its closing message answered)
                var dest = Open<uc_selectDestDB>("selectDestinationDB");
                dest.Step1Completed(Destination.Replace("PayrollSample", sample), sample);
                using (new Modal())
                    Click(dest, "btUpdateProject_Click");
                // The status bar label shows the chosen server and catalog only after Update
                // project has run.
                Assert.Equal(Form1.dm("destinationDB") + ": HOST\\SQL/" + sample, F<ToolStripStatusLabel>(Form, "sbDestinationDB").Text);
            }

            /// <summary>
            /// The menu control is the first child of the window's menu panel.
            /// </summary>
            public uc_Menu Menu { get { return (uc_Menu)Form.pnMenu.Controls[0]; } }

            public T Open<T>(string key) where T : uc_Base
            {
                // Selecting the screen's node in the menu tree is what switches screens; the node
                // comes from the static mainMenu table under the screen's key.
                F<TreeView>(Menu, "tvMenu").SelectedNode = ((c_menuItem)Form1.mainMenu[key]).Mnode;
                // IsType fails the test if another screen became current, and otherwise returns
                // that screen typed.
                return Assert.IsType<T>(Form.CurrentControl);
            }

            // the FieldMapping screen with the source tables and the templates loaded
            public uc_map2template OpenMapping()
            {
                var map = Open<uc_map2template>("FieldMapping");
                // Loading the schema fills the source and template trees that Select later
                // searches.
                Click(map, "btnLoadDBSchema_Click");
                return map;
            }

            public void Sql(string sql)
            {
                using (var cn = new SqliteConnection("Data Source=" + catalog))
                {
                    cn.Open();
                    using (var cmd = new SqliteCommand(sql, cn))
                        cmd.ExecuteNonQuery();
                }
            }

            public string[] Rows(string query)
            {
                using (var cn = new SqliteConnection("Data Source=" + catalog))
                {
                    cn.Open();
                    using (var cmd = new SqliteCommand(query, cn))
                    using (var r = cmd.ExecuteReader())
                    {
                        var rows = new System.Collections.Generic.List<string>();
                        while (r.Read())
                            rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r[i].ToString())));
                        return rows.ToArray();
                    }
                }
            }

            public void Dispose()
            {
                Form.Dispose();
                // Cleared again so the next test's App starts without this project.
                Form1.CurrentProject = null;
            }
        }

        static TreeNode Node(TreeView tv, string text)
        {
            // Searches only the root nodes and their direct children; First throws when no node
            // has exactly this text, which fails the test.
            return tv.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == text);
        }

        static void Select(uc_map2template map, string tree, string node)
        {
            var tv = F<TreeView>(map, tree);
            // Setting SelectedNode raises the tree's selection events, which is how the screen
            // picks up the choice.
            tv.SelectedNode = Node(tv, node);
        }

        // the chosen source field and template field, then Map fields
        static void MapField(uc_map2template map, string sourceField, string templateField)
        {
            Select(map, "tvSourceTable", sourceField);
            Select(map, "tvDestinationTable", templateField);
            // Both trees must be selected before the button is pressed, source field first, then
            // template field.
            Click(map, "btnMapFieldsDirect_Click");
        }

        static DataTable Companies(params string[] rows)
        {
            // Column order matches the '|' parts of each row passed in.
            return Source("companies", "eponymia,afm,kentriko,kodikos,perigrafi,morfi", rows);
        }

        // the mapped template in the export combo, as the user picks it
        static c_ctlReaderTemplate ChooseTemplate(uc_map2template map, string template)
        {
            var combo = F<ComboBox>(map, "cmbSelectExportTemplate");
            // First throws if the template is not in the combo, for example when the schema was
            // never loaded.
            combo.SelectedItem = combo.Items.Cast<ComboBoxItem>().First(i => i.Contents == template);
            // The combo item's Tag carries the template object that the export and import code
            // read.
            return (c_ctlReaderTemplate)((ComboBoxItem)combo.SelectedItem).Tag;
        }

        // the source table mapped onto the template with its "sourceField=templateField" pairs, saved, chosen and
        // imported in the database; the report's lines
        static string[] MapAndImport(uc_map2template map, string source, string template, params string[] fields)
        {
            Select(map, "tvSource", source);
            Select(map, "tvDestination", template);
            Click(map, "btnMapTables_Click");
            // Each pair is split at '='. For example, "afm=VAT number" maps source field afm onto
            // template field "VAT number", so neither name may contain '='.
            foreach (var m in fields)
                MapField(map, m.Split('=')[0], m.Split('=')[1]);
            Click(map, "btnSaveChanges_Click");
            ChooseTemplate(map, template);
            Click(map, "bntImportIndb_Click");
            // Only the report's root node texts are returned.
            return F<TreeView>(map, "tvReport").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }
        #endregion

        [Fact]
        public void FieldMapping_MapsTablesFieldsAndAValueListByHand_AndTheMappingSurvivesReloadingTheProject()
        {
            // Both rows carry the same legal form Α.Ε., so the source value list is expected to
            // hold it once.
            using (var app = new App(Companies("Alpha AE|094019245|1|0000||Α.Ε.", "Alpha AE|094019245|0|0001|ΘΕΣΣΑΛΟΝΙΚΗ|Α.Ε.")))
            {
                var map = app.OpenMapping();
                Select(map, "tvSource", "companies");
                Select(map, "tvDestination", "Companies");
                Click(map, "btnMapTables_Click");
                MapField(map, "eponymia", "Company name");
                MapField(map, "afm", "VAT number");
                MapField(map, "morfi", "Legal form");

                // the value-list panel: the destination's values from its LOV table, the source's distinct values
                var values = F<TreeView>(map, "tvMap");
                var sourceValues = F<TreeView>(map, "tvMapSource");
                // Each destination value shows its description as text and keeps its key in Tag,
                // for example AE.
                Assert.Equal(new[] { "ΑΝΩΝΥΜΗ ΕΤΑΙΡΕΙΑ=AE", "ΕΤΑΙΡΕΙΑ ΠΕΡΙΟΡΙΣΜΕΝΗΣ ΕΥΘΥΝΗΣ=EPE", "ΕΤΕΡΟΡΡΥΘΜΗ ΕΤΑΙΡΕΙΑ=EE", "ΟΜΟΡΡΥΘΜΗ ΕΤΑΙΡΕΙΑ=OE" },
                    values.Nodes.Cast<TreeNode>().Select(n => n.Text + "=" + n.Tag));
                Assert.Equal(new[] { "Α.Ε." }, sourceValues.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // A destination value is chosen and a source value checked before the move button
                // links them.
                values.SelectedNode = Node(values, "ΑΝΩΝΥΜΗ ΕΤΑΙΡΕΙΑ");
                Node(sourceValues, "Α.Ε.").Checked = true;
                Click(map, "btnLOVSource2Dest_Click");
                Click(map, "btnSaveLOV_Click");
                Click(map, "btnSaveChanges_Click");

                // Unloading and reloading the project checks that the mappings were written to the
                // project's files, not only held in memory.
                var main = app.Open<uc_main>("ManageProjects");
                Click(main, "btnUnloadProject_Click");
                Assert.Null(Form1.CurrentProject);
                // The only project created in this test is Demo, so the first list item is that
                // project.
                F<ListView>(main, "lvProjects").Items[0].Selected = true;
                Click(main, "btLoadProject_Click");

                // The destination chosen in App's constructor must come back with the reloaded
                // project.
                Assert.Equal(Destination, Form1.CurrentProject.destinationDBConnString);
                map = app.OpenMapping();
                TreeNode mapped = F<TreeView>(map, "tvMappedTablesAndFields").Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Companies", mapped.Text);
                // Each field node's first child is the source field mapped onto it.
                Assert.Equal(new[] { "Company name <- eponymia", "VAT number <- afm", "Legal form <- morfi" },
                    mapped.Nodes.Cast<TreeNode>().Select(n => n.Text + " <- " + n.Nodes[0].Text));
                c_mapping lovMapping = Form1.CurrentProject.mappings.Cast<c_mapping>().Single(m => m.IsLovMapping);
                // The value-list mapping lives in its own XML file, named by the project's
                // mapping, and is read back with the same serializer the program uses.
                var lov = (c_LOV)new ObjectXMLSerializer().Load(new c_LOV(), lovMapping.MappingFileName);
                Assert.Equal("AE", lov.Mappings.Cast<c_LOVmapping>().Single(m => m.mappedValues.Contains("Α.Ε.")).LOVid);
            }
        }

        // the extended mapping window over the value-list trees: a destination value chosen in its list, then filter
        // text typed that nothing matches; Match takes the chosen value
        [Fact]
        public void ExtendedMapping_MatchesWithTheListsValue_WhenTheFilterListHasNoChoice()
        {
            using (var app = new App(Companies("Alpha AE|094019245|1|0000||Α.Ε.")))
            {
                var map = app.OpenMapping();
                Select(map, "tvSource", "companies");
                Select(map, "tvDestination", "Companies");
                Click(map, "btnMapTables_Click");
                MapField(map, "morfi", "Legal form");
                var values = F<TreeView>(map, "tvMap");
                // The form is handed the screen's own trees, so a match it makes lands in tvMap,
                // which is read after the form has been disposed.
                using (var form = new frmExtendedMapping(F<TreeView>(map, "tvMapSource"), values, null, null))
                {
                    form.Show();
                    F<ListBox>(form, "lbSource").SelectedIndex = 0;
                    var destination = F<ListBox>(form, "lbDestination");
                    destination.SelectedItem = destination.Items.Cast<ComboBoxItem>().First(i => i.Contents == "ΑΝΩΝΥΜΗ ΕΤΑΙΡΕΙΑ");
                    // Text that matches nothing, so the filter offers no choice of its own.
                    F<TextBox>(form, "txtFilterDestination").Text = "xyz";
                    Click(form, "btnExecMatch_Click");
                }
                Assert.Equal(new[] { "Α.Ε." }, Node(values, "ΑΝΩΝΥΜΗ ΕΤΑΙΡΕΙΑ").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void ExportCsv_WritesTheTemplatesColumnsWithMappedValuesDefaultsAndValueListKeys()
        {
            // The first row leaves kentriko empty; the second leaves kodikos empty, has a ';' in
            // its name, quotes around its description and a legal form outside the value list.
            using (var app = new App(Companies("Alpha AE|094019245||0000|ΚΕΝΤΡΙΚΟ|Α.Ε.", "Beta; EPE|090000045|1||\"Κέντρο\"|άγνωστη")))
            {
                var map = app.Open<uc_map2template>("FieldMapping");
                // The value list and the field mappings are written directly, without the screen's
                // panels.
                string lovFile = Path.Combine(Form1.CurrentProject.projectFolder, "companies_code_Companies.xml");
                var lov = new c_LOV { dataSourceTable = "companies", dataSourceField = "morfi", dataDestinationTable = "Companies", dataDestinationField = "Legal form" };
                var ae = new c_LOVmapping { ExistsInLOVtable = true, LOVid = "AE", LOVdescription = "ΑΝΩΝΥΜΗ ΕΤΑΙΡΕΙΑ" };
                ae.mappedValues.Add("Α.Ε.");
                lov.Mappings.Add(ae);
                new ObjectXMLSerializer().Save(lov, lovFile);
                foreach (var m in new[] { "eponymia=Company name", "afm=VAT number", "kentriko=Main branch (1 or 0)", "kodikos=Branch code", "perigrafi=Branch description" })
                    map.AddMappingInfoToProjectFile("companies", m.Split('=')[0], "Companies", m.Split('=')[1], "System.String", false, false, "", "", false);
                // morfi is the one mapping flagged as a value-list field, pointing at the file
                // saved above.
                map.AddMappingInfoToProjectFile("companies", "morfi", "Companies", "Legal form", "", true, false, lovFile, "companies_code_Companies", false);
                Click(map, "btnLoadDBSchema_Click");
                c_ctlReaderTemplate template = ChooseTemplate(map, "Companies");

                // CreateDatasetfromDefinition's steps below its save-file dialog
                var args = new object[] { "Companies", template, new ArrayList(), false };
                var ds = (DataSet)Call(map, "CreateDatasetSchema", args);
                // FindSourceTableName supplies the source table mapped onto Companies, here
                // companies.
                var fill = new object[] { ds, Call(map, "FindSourceTableName", "Companies"), args[2], template, false };
                Call(map, "FillDataset", fill);
                string csv = Path.Combine(Form1.CurrentProject.projectFolder, "companies.csv");
                cS_Data.ExportDataset2Csv(csv, (DataSet)fill[0]);

                // The header uses the template's database column names. Alpha's empty kentriko
                // comes out as 1, and Beta's empty kodikos as 0000. Beta's ';' becomes a space so
                // it cannot split the field, and the quotes around Κέντρο become spaces too.
                // cmp_kind has no mapping and stays empty. nomikh_morfh takes the key AE for Α.Ε.
                // and stays empty for άγνωστη.
                Assert.Equal(new[] {
                    "name;vat;is_main;cod_ypokat;descr;cmp_kind;nomikh_morfh",
                    "Alpha AE;094019245;1;0000;ΚΕΝΤΡΙΚΟ;;AE",
                    "Beta  EPE;090000045;1;0000; Κέντρο ;;" },
                    File.ReadAllLines(csv, Encoding.GetEncoding(1253)));
                var warning = ((ArrayList)fill[2]).Cast<c_messageItem>().Single(m => m.messageType == c_messageItem.Messagetype.warning);
                // rowNumber counts from zero, so 1 is the second source row, the one with άγνωστη.
                Assert.Equal(1, warning.rowNumber);
                Assert.Equal(Form1.dm("IsLovField") + ": Legal form = άγνωστη", warning.messageText);
            }
        }

        [Fact]
        public void ImportInDb_WritesTheRowsThePlugInAccepts_WithTheTemplatesDDLs_AndReportsTheRejectedOne()
        {
            using (var app = new App(Companies("Alpha AE|094019245|1|0000||", "Alpha AE|094019245|0|0001|ΘΕΣΣΑΛΟΝΙΚΗ|", "Delta IKE|998877665|1|0000|ΚΕΝΤΡΙΚΟ|")))
            {
                var map = app.Open<uc_map2template>("FieldMapping");
                // Only the five branch and company fields are mapped; the legal form is left out.
                foreach (var m in new[] { "eponymia=Company name", "afm=VAT number", "kentriko=Main branch (1 or 0)", "kodikos=Branch code", "perigrafi=Branch description" })
                    map.AddMappingInfoToProjectFile("companies", m.Split('=')[0], "Companies", m.Split('=')[1], "System.String", false, false, "", "", false);
                Click(map, "btnLoadDBSchema_Click");
                ChooseTemplate(map, "Companies");

                Click(map, "bntImportIndb_Click");

                // the plug-in gave the main branch its description; its AfterDDL recorded each branch, Pre/PostDDL the counter
                Assert.Equal(new[] { "1|Alpha AE|94019245|1|0000|ΚΕΝΤΡΙΚΟ||", "2|Alpha AE|94019245|0|0001|ΘΕΣΣΑΛΟΝΙΚΗ||" }, app.Rows("select * from cmp"));
                Assert.Equal(new[] { "1|0000|ΚΕΝΤΡΙΚΟ", "2|0001|ΘΕΣΣΑΛΟΝΙΚΗ" }, app.Rows("select * from cmp_ypokat"));
                // The counter row records table cmp with the last id given, 2.
                Assert.Equal(new[] { "cmp|2" }, app.Rows("select * from counters"));
                string[] report = F<TreeView>(map, "tvReport").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                Assert.Contains(Form1.dm("error") + ": " + Form1.dm("Line") + " 3 - Βρέθηκε μη έγκυρο ΑΦΜ. Η εγγραφή θα καταχωρηθεί στη βάση με κενό ΑΦΜ.", report);
                // The last report line is the result with the count of rows written.
                Assert.Equal(Form1.dm("uc_map2template.ImportIndb.Result", "2"), report.Last());
            }
        }

        [Fact]
        public void ImportInDb_OfTheAccountingProduct_LeavesOutAVatAlreadyInCust_AndNumbersTheNewCustomersFromTheCounter()
        {
            var customers = Source("customers", "eponymia,afm", "Alpha AE|094019245", "Beta EE|090000045", "Gamma OE|123456789");
            using (var app = new App(customers, "Accounting v1.0", "AccountingSample"))
            {
                string[] report = MapAndImport(app.OpenMapping(), "customers", "Customers", "eponymia=Customer name", "afm=VAT number");

                // the accounting plug-in numbered the new customers from GCNT; the template's PostDDL moved the counter on
                Assert.Equal(new[] { "1|ALPHA AE|94019245", "2|EPSILON OE|87654320", "3|Beta EE|90000045", "4|Gamma OE|0" },
                    app.Rows("select custid, name, vat from cust order by custid"));
                Assert.Equal(new[] { "CUSTID|4" }, app.Rows("select * from gcnt"));
                Assert.Contains(Form1.dm("error") + ": " + Form1.dm("Line") + " 1 - Το ΑΦΜ υπάρχει ήδη στον σχετικό πίνακα στη βάση.", report);
                Assert.Contains(Form1.dm("warning") + ": " + Form1.dm("Line") + " 3 - Έγινε αλλαγή λανθασμένου ΑΦΜ σε μηδενικό ΑΦΜ.", report);
                Assert.Equal(Form1.dm("uc_map2template.ImportIndb.Result", "2"), report.Last());
            }
        }

        // a source table of the given columns, one row per "a|b|..."
        static DataTable Source(string name, string columns, params string[] rows)
        {
            // Every column is a string column with no type given.
            var t = new DataTable(name);
            foreach (string c in columns.Split(','))
                t.Columns.Add(c);
            foreach (string r in rows)
                t.Rows.Add(r.Split('|'));
            return t;
        }

        [Fact]
        public void ImportInDb_OfEmployeesThenOfTheirPeriods_RegistersTheEmployees_AndFindsThemByCodeForTheirPeriods()
        {
            // Row 102 has an invalid VAT, row 103 names company 9, and row 104 has month 13. Both
            // 103 and 104 are expected to be rejected.
            var employees = Source("employees", "kodikos,eponymo,onoma,afm,etaireia,proslipsi",
                "101|PAPADOPOULOS|GIORGOS|094019245|1|2010-03-15", "102|NIKOLAOU|MARIA|123456789|1|2011-01-10",
                "103|GEORGIOU|ELENI|090000045|9|2012-05-02", "104|ANTONIOU|NIKOS|090000045|1|2010-13-45");
            // Employee 101 has two March 2010 rows, and code 999 belongs to no employee.
            var periods = Source("periods", "kodikos,etaireia,etos,minas,imerominia,mikta,kratiseis,fmy,eisfora,pliroteo,imeres",
                "101|1|2010|3|2010-03-31|1000|160|50|0|790|25", "101|1|2010|3|2010-03-20|0|40|0.5|0|0|0",
                "102|1|2011|1|2011-01-31|900|144|40|0|716|25", "999|1|2011|1|2011-01-31|800|128|30|0|642|25");
            using (var app = new App(employees, "Payroll v1.0", "PayrollSample", periods))
            {
                // Company 1 and its main branch 0000 are inserted first, because the employees
                // refer to id_cmp 1 and are expected to be placed in that branch.
                app.Sql("insert into cmp (id_cmp, name, vat, is_main, cod_ypokat) values (1, 'Alpha AE', 94019245, 1, '0000');" +
                    "insert into cmp_ypokat (id_cmp, cod_ypokat, descr) values (1, '0000', 'ΚΕΝΤΡΙΚΟ');");
                var map = app.OpenMapping();
                string[] report = MapAndImport(map, "employees", "Employees", "kodikos=Employee code", "eponymo=Surname", "onoma=First name",
                    "afm=VAT number", "etaireia=Company number (id_cmp)", "proslipsi=Hire date");

                // the invalid VAT number written empty, the employees of an unknown company or an invalid hire date left out;
                // AfterDDL registered the others
                Assert.Equal(new[] { "1|101|PAPADOPOULOS|094019245|1|0000|2010-03-15|1", "2|102|NIKOLAOU||1|0000|2011-01-10|1" },
                    app.Rows("select id_emp, code, surname, vat, id_cmp, cod_ypokat, date(hrdate), isactive from employee"));
                // One registration row per employee, with xrisi and id_periodos at 0.
                Assert.Equal(new[] { "1|1|0000|0|0", "2|1|0000|0|0" }, app.Rows("select id_emp, id_cmp, cod_ypokat, xrisi, id_periodos from periodoi_data"));
                Assert.Contains(Form1.dm("warning") + ": " + Form1.dm("Line") + " 2 - Βρέθηκε μη έγκυρο ΑΦΜ. Η εγγραφή θα καταχωρηθεί στη βάση με κενό ΑΦΜ.", report);
                Assert.Contains(Form1.dm("error") + ": " + Form1.dm("Line") + " 3 - Η εταιρία που αντιστοιχίστηκε στην εγγραφή δεν υπάρχει στη βάση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.", report);
                Assert.Contains(Form1.dm("error") + ": " + Form1.dm("Line") + " 4 - Βρέθηκε μη αποδεκτή ημερομηνία '2010-13-45' για το υποχρεωτικό πεδίο 'ΗΜ.ΠΡΟΣΛΗΨΗΣ'. Η εγγραφή δεν θα καταχωρηθεί στη βάση.", report);
                Assert.Equal(Form1.dm("uc_map2template.ImportIndb.Result", "2"), report.Last());

                // The second import runs on the same screen after the first, so the periods can
                // find the employees it wrote.
                report = MapAndImport(map, "periods", "Payroll periods", "kodikos=Employee code", "etaireia=Company number (id_cmp)", "etos=Year",
                    "minas=Period (1 to 12 for the months)", "imerominia=Payroll date", "mikta=Gross earnings",
                    "kratiseis=Employee social insurance deductions", "fmy=Income tax withheld", "eisfora=Solidarity contribution",
                    "pliroteo=Net pay", "imeres=Insurance days");

                // each period written with its employee's id_emp and marked imported (AfterDDL); the unknown code left out
                Assert.Equal(new[] { "1|2010|3|2010-03-31|1000|790|1", "2|2011|1|2011-01-31|900|716|1" },
                    app.Rows("select id_emp, xrisi, id_periodos, date(periodos_date), m_apodoxes, pliroteo, ek_met from periodoi_data where xrisi > 0"));
                // the plug-in joined 101's two March rows into the later one, adding up the deductions, a fraction too;
                // its messages moved with the rows, so the unknown code, now the table's third row, is still left out
                Assert.Equal(new[] { "200|50.5", "144|40" }, app.Rows("select skratiseis_ergaz, fmy from periodoi_data where xrisi > 0"));
                Assert.Contains(Form1.dm("error") + ": " + Form1.dm("Line") + " 3 - Ο εργαζόμενος με κωδικό '999' δεν εργάζεται στο υποκατάστημα με κωδικό '0000' της εταιρίας που δόθηκε. Η περίοδος δεν θα καταχωρηθεί στη βάση.", report);
                Assert.Equal(Form1.dm("uc_map2template.ImportIndb.Result", "2"), report.Last());
            }
        }

        [Fact]
        public void EditTemplate_ListsTheProductsTemplatesAndShowsTheChosenOne()
        {
            using (var app = new App(Companies("Alpha AE|094019245|1|0000||")))
            {
                var screen = app.Open<uc_template>("EditTemplate");
                // Adding to the project loads the product's template definitions into
                // tvDestination.
                Click(screen, "btAddToProject_Click");
                var templates = F<TreeView>(screen, "tvDestination");
                // Sorted before comparing, so the tree's own order is not checked.
                Assert.Equal(new[] { "Administrations", "Companies", "Employees", "Freelancers", "Freelancers per company", "Leave", "Payroll periods",
                    "Shift legends", "Sub-administrations" }, templates.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));

                templates.SelectedNode = Node(templates, "Companies");

                // The chosen template is shown as a DataSet in the inner grid of xmlGrid1.
                var shown = (DataSet)F<DataGrid>(F<DBImport.XmlGrid.XmlGrid>(screen, "xmlGrid1"), "grid").DataSource;
                Assert.Equal("cmp", shown.Tables["template"].Rows[0]["dbTableName"]);
                // The Item table holds one row per template field, seven for Companies.
                Assert.Equal(7, shown.Tables["Item"].Rows.Count);
            }
        }

        #region rules
        [Fact]
        public void CreateInsertStatements_PutsTheDDLsAroundTheRows_NullForDBNull_AndLeavesExcludedRowsOut()
        {
            // Each run gets its own temporary root, which this variable points the catalog lookup
            // at.
            string root = Path.Combine(Path.GetTempPath(), "dbimport-" + Guid.NewGuid().ToString("N"));
            // The variable is process-wide; xUnit runs the tests of one collection one at a time,
            // so the class's collection keeps other tests from seeing this value.
            Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", root);
            try
            {
                Directory.CreateDirectory(Path.Combine(root, "HOST_SQL"));
                string file = Path.Combine(root, "HOST_SQL", "PayrollSample.sqlite");
                Execute(file, "create table t (name varchar(10), vat int); create table log (v varchar(10));");
                // AfterDDL carries a {name} placeholder, to be filled from each row.
                var template = new c_ctlReaderTemplate { dbTableName = "t", PreDDL = "insert into log values ('pre')", AfterDDL = "insert into log values ('{name}')", PostDDL = "insert into log values ('post')" };
                foreach (string name in new[] { "name", "vat" })
                    template.items.Add(new c_ctlReaderTemplateItem { Name = name, ExternalTableDependency = new ArrayList() });
                var ds = new DataSet();
                DataTable data = ds.Tables.Add("t");
                data.Columns.Add("name");
                data.Columns.Add("vat");
                data.Rows.Add("a", "1");
                data.Rows.Add("b", DBNull.Value);
                data.Rows.Add("c", "3");
                var messages = new ArrayList();

                // The Hashtable marks row index 2 (the "c" row) as excluded.
                ArrayList statements = cS_Data.CreateInsertStatements(template, ds, new clDatabase(Destination, cboEnums.DATABASE_TYPE.MSSQL, Destination), new Hashtable { { 2, true } }, ref messages);

                // Pre comes once, then for each kept row a Normal statement with its row index and
                // an After statement with -1, then Post once; excluded row 2 gets neither.
                Assert.Equal(new[] { "Pre -1", "Normal 0", "After -1", "Normal 1", "After -1", "Post -1" },
                    statements.Cast<c_DDLitem>().Select(s => s.type + " " + s.rowIndex));
                // Each statement is given exactly one trailing ';' and all of them run as one
                // batch.
                Execute(file, string.Join(Environment.NewLine, statements.Cast<c_DDLitem>().Select(s => s.item.TrimEnd(';') + ";")));
                // b's DBNull vat reads back empty. The log holds pre, A, B and post: the
                // placeholder is filled with each row's name in upper case, and nothing is logged
                // for c.
                Assert.Equal("a|1,b|,pre|,A|,B|,post|", Query(file, "select name, vat from t union all select v, null from log"));
                Assert.Empty(messages);
            }
            finally
            {
                // Cleared and the folder removed even when an assertion fails, so later tests do
                // not see this root.
                Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", null);
                Directory.Delete(root, true);
            }
        }

        static void Execute(string file, string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + file))
            {
                cn.Open();
                using (var cmd = new SqliteCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
        }

        static string Query(string file, string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + file))
            {
                cn.Open();
                using (var cmd = new SqliteCommand(sql, cn))
                using (var r = cmd.ExecuteReader())
                {
                    var rows = new System.Collections.Generic.List<string>();
                    while (r.Read())
                        rows.Add(r[0] + "|" + r[1]);
                    return string.Join(",", rows);
                }
            }
        }

        /// <summary>
        /// Worked cases: " 12 " is trimmed to 12, and "1,5" becomes 1.5. An empty number becomes
        /// null, while "12a" does not parse as a number and is quoted like text. A day/month/year
        /// date is wrapped in CONVERT with style 103, and True becomes 1. A quote inside text is
        /// doubled, empty text stays '', and null text becomes null.
        /// </summary>
        [Theory]
        [InlineData("System.Int32", " 12 ", "12")]
        [InlineData("System.Decimal", "1,5", "1.5")]
        [InlineData("System.Int32", "", "null")]
        [InlineData("System.Int32", "12a", "'12a'")]
        [InlineData("System.DateTime", "31/12/2024", "CONVERT(DATETIME, '31/12/2024', 103)")]
        [InlineData("System.Boolean", "True", "1")]
        [InlineData("System.String", "O'Neil", "'O''Neil'")]
        [InlineData("System.String", "", "''")]
        [InlineData("System.String", null, "null")]
        public void FormatLovValue_WritesTheValueAsALiteralOfTheColumnsType(string dataType, string value, string expected)
        {
            // The control is created without a window, and the private method is called by
            // reflection.
            using (var map = new uc_map2template())
                Assert.Equal(expected, Call(map, "FormatLovValue", dataType, value));
        }
        #endregion
    }
}
