/*
 * Runs the two validation plug-ins against a real destination catalog. Each test writes a SQLite
 * file through Catalog and points a plug-in at it with a sqloledb connection string. It then
 * checks the per-row messages and the changes Validate makes to the DataSet. The constructor
 * points DBIMPORT_SQLSERVER_ROOT at a fresh temporary folder, and Dispose clears the variable and
 * deletes the folder. The last test bypasses Validate and runs the plug-ins' private SQL constants
 * one by one.
 */
extern alias payroll;
extern alias accounting;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using PluginInterfaceNS;
using Xunit;

namespace DBImport.Tests
{
    // The validation plug-ins' checks against the destination database: a SQL Server catalog that the OleDb
    // stand-in keeps as <DBIMPORT_SQLSERVER_ROOT>/<server>/<catalog>.sqlite. Tests that set the variable share
    // this collection so that they do not run at the same time.
    [Collection("DBIMPORT_SQLSERVER_ROOT")]
    public class PluginDatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own new, empty root named by a
        /// fresh GUID.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "dbimport-" + Guid.NewGuid().ToString("N"));

        public PluginDatabaseTests()
        {
            // Set here so it is in place before Catalog writes a file under it and before any
            // plug-in connection looks for that file.
            Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", root);
        }

        public void Dispose()
        {
            // Cleared first: the next lines delete the folder, and a leftover variable would point
            // later code at a root that no longer exists.
            Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", null);
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        // Creates catalog DEST on server HOST\SQL (folder HOST_SQL) and returns its sqloledb connection string.
        string Catalog(string sql)
        {
            // Data Source=HOST\SQL in the returned connection string corresponds to this folder,
            // and Initial Catalog=DEST to DEST.sqlite inside it, so the two must be changed
            // together.
            string folder = Path.Combine(root, "HOST_SQL");
            Directory.CreateDirectory(folder);
            using (var cn = new SqliteConnection("Data Source=" + Path.Combine(folder, "DEST.sqlite")))
            {
                cn.Open();
                // The whole script runs as one ExecuteNonQuery, so several semicolon-separated
                // statements, multi-row inserts included, go in one string.
                using (var cmd = new SqliteCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
            return @"Provider=sqloledb;Data Source=HOST\SQL; Initial Catalog=DEST;User Id=sa;Password=pw;";
        }

        /// <summary>
        /// Columns come from a comma list and each row from a pipe-separated string. An empty field
        /// becomes an empty string, not DBNull: "094019245|" gives vat "094019245" and custid "".
        /// </summary>
        static DataSet Rows(string columns, params string[] rows)
        {
            var ds = new DataSet();
            var t = ds.Tables.Add("data");
            foreach (var c in columns.Split(',')) t.Columns.Add(c);
            foreach (var r in rows) t.Rows.Add(r.Split('|'));
            return ds;
        }

        /// <summary>
        /// p.Messages is indexed by row and holds an ArrayList of PluginMessage. A null collection
        /// or a null entry gives an empty array, which Assert.Empty treats as a row with no
        /// problems. Each message is rendered as type, colon and text.
        /// </summary>
        static string[] Messages(IPluginInterface p, int row)
        {
            var list = p.Messages == null ? null : (ArrayList)p.Messages[row];
            return list == null ? new string[0] : list.Cast<PluginMessage>().Select(m => m.MessageType + ": " + m.Message).ToArray();
        }

        [Fact]
        public void Payroll_Cmp_ReportsCompaniesAndBranchesAlreadyInTheDatabaseAndInvalidVat()
        {
            // The catalog stores ALPHA AE with vat as the integer 94019245 and branches 0000 and
            // 0001. The input spells the AFM with its leading zero and the name in mixed case, yet
            // rows 0 and 1 are still reported.
            string conn = Catalog(
                "create table cmp (id_cmp int primary key, name varchar(100), vat int);" +
                "insert into cmp values (1, 'ALPHA AE', 94019245);" +
                "create table cmp_ypokat (id_cmp int, cod_ypokat varchar(4), descr varchar(50));" +
                "insert into cmp_ypokat values (1, '0000', 'ΚΕΝΤΡΙΚΟ'), (1, '0001', 'ΘΕΣΣΑΛΟΝΙΚΗ');");
            // Row 0 is the main branch, code 0000, and row 1 is branch 0001 of the same company.
            // Beta is absent from the catalog, and Gamma's AFM fails the check digit.
            var data = Rows("name,vat,is_main,cod_ypokat,descr,cmp_kind,nomikh_morfh",
                "Alpha AE|094019245|1|0000|ΚΕΝΤΡΙΚΟ||",
                "Alpha AE|094019245|0|0001|ΘΕΣΣΑΛΟΝΙΚΗ||",
                "Beta EE|090000045|1|0000|ΚΕΝΤΡΙΚΟ||",
                "Gamma OE|123456789|1|0000|ΚΕΝΤΡΙΚΟ||");
            IPluginInterface p = new payroll::PluginNS.Validation { Data = data, ConnectionString = conn, RelatedDBTable = "cmp" };

            p.Validate();

            Assert.Equal(new[] { "Error: Δεν έγινε εισαγωγή του κεντρικού υποκαταστήματος της εταιρίας με επωνυμία 'ALPHA AE' και ΑΦΜ '094019245' γιατί υπήρχε ήδη στη βάση." }, Messages(p, 0));
            Assert.Equal(new[] { "Error: Δεν έγινε εισαγωγή του υποκαταστήματος '0001' της εταιρίας με επωνυμία 'ALPHA AE' και ΑΦΜ '094019245' γιατί υπήρχε ήδη στη βάση." }, Messages(p, 1));
            Assert.Empty(Messages(p, 2));
            // Contains rather than Equal, because the row with the invalid AFM may carry further
            // messages besides this error.
            Assert.Contains("Error: Βρέθηκε μη έγκυρο ΑΦΜ. Η εγγραφή θα καταχωρηθεί στη βάση με κενό ΑΦΜ.", Messages(p, 3));
            // Per-row errors leave the abort flag clear, unlike the input refusals checked in
            // PluginChecksTests.
            Assert.False(p.AbortAfterExecution);
        }

        [Fact]
        public void Accounting_Cust_FlagsVatsInTheDatabaseAndNumbersNewCustomersFromTheCounter()
        {
            // The CUSTID counter in GCNT holds 41, the same id as the existing customer, and the
            // new rows are expected to be numbered on from it.
            string conn = Catalog(
                "create table CUST (CUSTID int primary key, VAT int);" +
                "insert into CUST values (41, 94019245);" +
                "create table GCNT (CNTID varchar(20), CNTVAL int);" +
                "insert into GCNT values ('CUSTID', 41);");
            // Row 0's VAT already belongs to customer 41, so it gets an error and keeps an empty
            // custid. Rows 1 and 2 are new and take 42 and 43 in row order. Row 2's invalid AFM
            // only draws a warning.
            var data = Rows("vat,custid", "094019245|", "090000045|", "123456789|");
            IPluginInterface p = new accounting::PluginNS.Validation { Data = data, ConnectionString = conn, RelatedDBTable = "cust" };

            p.Validate();

            Assert.Equal(new[] { "Error: Το ΑΦΜ υπάρχει ήδη στον σχετικό πίνακα στη βάση." }, Messages(p, 0));
            Assert.Empty(Messages(p, 1));
            Assert.Equal(new[] { "Warning: Έγινε αλλαγή λανθασμένου ΑΦΜ σε μηδενικό ΑΦΜ." }, Messages(p, 2));
            var t = data.Tables[0];
            Assert.Equal(new[] { "", "42", "43" }, t.Rows.Cast<DataRow>().Select(r => r["custid"].ToString()).ToArray());
            // The replaced AFM is the string "0", since Rows creates untyped string columns.
            Assert.Equal("0", t.Rows[2]["vat"]);
        }

        // The OleDb stand-in (compiled into the program and the plug-ins) runs the plug-ins' T-SQL batches, read from
        // their constants and filled as the plug-ins fill them, as SQL Server would.
        [Fact]
        public void StandIn_RunsThePlugInsTSqlBatches()
        {
            // One catalog serves every query below. The paired dn_kad and dn_eid tables and their
            // _extra twins, and the two employees sharing code E1, let each lookup show which
            // table or which employment row it picks.
            string conn = Catalog(
                "create table cust (custid int primary key, vat int); insert into cust values (41, 94019245);" +
                "create table ACCT (cmpcode int, lcode varchar(20)); insert into ACCT values (1, '40.01');" +
                "create table administration (id_admin int); create table administration_sub (id_admins int);" +
                "insert into administration_sub values (3), (5);" +
                "create table dn_kad (id_kad int, descr text); insert into dn_kad values (10, 'Bakery');" +
                "create table dn_kad_extra (id_kad int, descr text); insert into dn_kad_extra values (11, 'Kiosk');" +
                "create table dn_eid (id_eid int, descr text); insert into dn_eid values (20, 'Baker');" +
                "create table dn_eid_extra (id_eid int, descr text); insert into dn_eid_extra values (25, 'Helper');" +
                "create table dn_kadeidkpk (id_kad int, id_eid int, id_kpk int); insert into dn_kadeidkpk values (10, 20, 30);" +
                "create table employee (id_emp int, code text, hrdate datetime, frdate datetime, active_card int);" +
                "insert into employee values (1, 'E1', '2009-01-01 00:00:00', '2010-02-10 00:00:00', 0), (2, 'E1', '2010-03-01 00:00:00', null, 1);" +
                "create table periodoi_data (id_emp int, id_cmp int, cod_ypokat text, xrisi int, id_periodos int);" +
                "insert into periodoi_data values (1, 1, '0000', 0, 0), (2, 1, '0000', 0, 0);");
            // Reads a private const string from the plug-in type by reflection and replaces each
            // {placeholder}=value pair in fills by plain text substitution. It then runs the SQL
            // through the OleDb types defined in the program's assembly, reached by name, and
            // returns ExecuteScalar.
            Func<Type, string, string, object[], object> scalar = (plugin, constant, fills, parameters) =>
            {
                string sql = (string)plugin.GetField(constant, BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue();
                // Empty pieces from a trailing | are skipped. Split('=')[1] keeps only the text
                // before any second '=', so a value cannot contain one.
                foreach (var fill in fills.Split('|').Where(f => f.Length > 0))
                    sql = sql.Replace(fill.Split('=')[0], fill.Split('=')[1]);
                object cn = Activator.CreateInstance(typeof(Form1).Assembly.GetType("System.Data.OleDb.OleDbConnection"), conn);
                object cmd = Activator.CreateInstance(typeof(Form1).Assembly.GetType("System.Data.OleDb.OleDbCommand"), sql, cn);
                object values = TestApp.Call(cmd, "get_Parameters");
                // Positional values are added under "?", the OleDb marker, and must be in the same
                // order as the markers in the SQL.
                foreach (object value in parameters)
                    TestApp.Call(values, "AddWithValue", "?", value);
                TestApp.Call(cn, "Open");
                // The finally block closes the connection even when the query throws.
                try { return TestApp.Call(cmd, "ExecuteScalar"); }
                finally { TestApp.Call(cn, "Close"); }
            };
            Type pay = typeof(payroll::PluginNS.Validation), acc = typeof(accounting::PluginNS.Validation);
            // Fills shared by the employee lookups; each call appends its {code} and, where
            // needed, {periodos_date}.
            const string emp = "{id_cmp}=1|{cod_ypokat}=0000|{xrisi}=2010|{id_periodos}=2|";

            // -1 is what these lookups return when nothing matches, as the second assertion of
            // most pairs shows.
            Assert.Equal(41, scalar(acc, "csGetCustIDFromVAT", "{VAT}=94019245", new object[0]));
            Assert.Equal(-1, scalar(acc, "csGetCustIDFromVAT", "{VAT}=90000045", new object[0]));
            // The stored row is company 1 with lcode 40.01. The value "40" gives 1 and "50" gives
            // 0, so this check answers 1 or 0 rather than -1.
            Assert.Equal(1, scalar(acc, "csIsThereSameLCODEPlanTypeInDB", "{TABLE}=ACCT|{LEN}=5", new object[] { 1, "40" }));
            Assert.Equal(0, scalar(acc, "csIsThereSameLCODEPlanTypeInDB", "{TABLE}=ACCT|{LEN}=5", new object[] { 1, "50" }));
            // administration is empty and administration_sub holds 3 and 5, so the next ids are 1
            // and 6.
            Assert.Equal(1, scalar(pay, "csGetNextAdministration_IdAdmin", "", new object[0]));
            Assert.Equal(6, scalar(pay, "csGetNextAdministrationSub_IdAdmin", "", new object[0]));
            // dn_kadeidkpk pairs KAD 10 with EID 20 under package 30; EID 21 has no row and gives
            // -1.
            Assert.Equal(30, scalar(pay, "csGetPaketoKalipsisCode", "{id_kad}=10|{id_eid}=20", new object[0]));
            Assert.Equal(-1, scalar(pay, "csGetPaketoKalipsisCode", "{id_kad}=10|{id_eid}=21", new object[0]));
            // Bakery is in dn_kad and Kiosk only in dn_kad_extra, and both are found, so both
            // tables are searched.
            Assert.Equal(10, scalar(pay, "csCheckIfKADDescrExists", "{kad_descr}=Bakery", new object[0]));
            Assert.Equal(11, scalar(pay, "csCheckIfKADDescrExists", "{kad_descr}=Kiosk", new object[0]));
            Assert.Equal(-1, scalar(pay, "csCheckIfKADDescrExists", "{kad_descr}=Cafe", new object[0]));
            // Two employees share code E1 in the same company, branch and period, and without a
            // date the lookup returns id 2.
            Assert.Equal(2, scalar(pay, "csSelectEmpIDSQLQueryFromCode", emp + "{code}=E1", new object[0]));
            Assert.Equal(-1, scalar(pay, "csSelectEmpIDSQLQueryFromCode", emp + "{code}=E9", new object[0]));
            // 2010-02-20 is after employee 1's frdate of 2010-02-10 yet still returns 1, while
            // 2010-03-20, after employee 2's hrdate of 2010-03-01, returns 2.
            Assert.Equal(1, scalar(pay, "csSelectEmpIDSQLQueryFromCodeHRDateFRdate", emp + "{code}=E1|{periodos_date}=2010-02-20", new object[0]));
            Assert.Equal(2, scalar(pay, "csSelectEmpIDSQLQueryFromCodeHRDateFRdate", emp + "{code}=E1|{periodos_date}=2010-03-20", new object[0]));
            Assert.Equal(-1, scalar(pay, "csSelectEmpIDSQLQueryFromCodeHRDateFRdate", emp + "{code}=E9|{periodos_date}=2010-03-20", new object[0]));
            // EID 20 is paired with KAD 10 in dn_kadeidkpk and EID 25 is only in dn_eid_extra;
            // both give 1, while 21, in neither, gives -1.
            Assert.Equal(1, scalar(pay, "csIsEIDValidForCMPKAD", "{id_kad}=10|{id_eid}=20", new object[0]));
            Assert.Equal(1, scalar(pay, "csIsEIDValidForCMPKAD", "{id_kad}=10|{id_eid}=25", new object[0]));
            Assert.Equal(-1, scalar(pay, "csIsEIDValidForCMPKAD", "{id_kad}=10|{id_eid}=21", new object[0]));
        }
    }
}
