extern alias payroll;
extern alias accounting;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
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
        readonly string root = Path.Combine(Path.GetTempPath(), "dbimport-" + Guid.NewGuid().ToString("N"));

        public PluginDatabaseTests()
        {
            Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DBIMPORT_SQLSERVER_ROOT", null);
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        // Creates catalog DEST on server HOST\SQL (folder HOST_SQL) and returns its sqloledb connection string.
        string Catalog(string sql)
        {
            string folder = Path.Combine(root, "HOST_SQL");
            Directory.CreateDirectory(folder);
            using (var cn = new SqliteConnection("Data Source=" + Path.Combine(folder, "DEST.sqlite")))
            {
                cn.Open();
                using (var cmd = new SqliteCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
            return @"Provider=sqloledb;Data Source=HOST\SQL; Initial Catalog=DEST;User Id=sa;Password=pw;";
        }

        static DataSet Rows(string columns, params string[] rows)
        {
            var ds = new DataSet();
            var t = ds.Tables.Add("data");
            foreach (var c in columns.Split(',')) t.Columns.Add(c);
            foreach (var r in rows) t.Rows.Add(r.Split('|'));
            return ds;
        }

        static string[] Messages(IPluginInterface p, int row)
        {
            var list = p.Messages == null ? null : (ArrayList)p.Messages[row];
            return list == null ? new string[0] : list.Cast<PluginMessage>().Select(m => m.MessageType + ": " + m.Message).ToArray();
        }

        [Fact]
        public void Payroll_Cmp_ReportsCompaniesAndBranchesAlreadyInTheDatabaseAndInvalidVat()
        {
            string conn = Catalog(
                "create table cmp (id_cmp int primary key, name varchar(100), vat int);" +
                "insert into cmp values (1, 'ALPHA AE', 94019245);" +
                "create table cmp_ypokat (id_cmp int, cod_ypokat varchar(4), descr varchar(50));" +
                "insert into cmp_ypokat values (1, '0000', 'ΚΕΝΤΡΙΚΟ'), (1, '0001', 'ΘΕΣΣΑΛΟΝΙΚΗ');");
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
            Assert.Contains("Error: Βρέθηκε μη έγκυρο ΑΦΜ. Η εγγραφή θα καταχωρηθεί στη βάση με κενό ΑΦΜ.", Messages(p, 3));
            Assert.False(p.AbortAfterExecution);
        }

        [Fact]
        public void Accounting_Cust_FlagsVatsInTheDatabaseAndNumbersNewCustomersFromTheCounter()
        {
            string conn = Catalog(
                "create table CUST (CUSTID int primary key, VAT int);" +
                "insert into CUST values (41, 94019245);" +
                "create table GCNT (CNTID varchar(20), CNTVAL int);" +
                "insert into GCNT values ('CUSTID', 41);");
            var data = Rows("vat,custid", "094019245|", "090000045|", "123456789|");
            IPluginInterface p = new accounting::PluginNS.Validation { Data = data, ConnectionString = conn, RelatedDBTable = "cust" };

            p.Validate();

            Assert.Equal(new[] { "Error: Το ΑΦΜ υπάρχει ήδη στον σχετικό πίνακα στη βάση." }, Messages(p, 0));
            Assert.Empty(Messages(p, 1));
            Assert.Equal(new[] { "Warning: Έγινε αλλαγή λανθασμένου ΑΦΜ σε μηδενικό ΑΦΜ." }, Messages(p, 2));
            var t = data.Tables[0];
            Assert.Equal(new[] { "", "42", "43" }, t.Rows.Cast<DataRow>().Select(r => r["custid"].ToString()).ToArray());
            Assert.Equal("0", t.Rows[2]["vat"]);
        }

        // The OleDb stand-in (compiled into the program and the plug-ins) runs the accounting plug-in's customer
        // lookup, a batch with a variable, as one select.
        [Theory]
        [InlineData("94019245", 41)]
        [InlineData("90000045", -1)]
        public void StandIn_RunsTheDeclaredVariableLookup(string vat, int expected)
        {
            string conn = Catalog("create table cust (custid int primary key, vat int); insert into cust values (41, 94019245);");
            string sql = "declare @custid int;\nselect @custid = custid from cust where vat = " + vat + ";\nif @custid is not null\n   select @custid\nelse \n   select -1\n";
            object cn = Activator.CreateInstance(typeof(Form1).Assembly.GetType("System.Data.OleDb.OleDbConnection"), conn);
            object cmd = Activator.CreateInstance(typeof(Form1).Assembly.GetType("System.Data.OleDb.OleDbCommand"), sql, cn);
            TestApp.Call(cn, "Open");
            Assert.Equal(expected, TestApp.Call(cmd, "ExecuteScalar"));
            TestApp.Call(cn, "Close");
        }
    }
}
