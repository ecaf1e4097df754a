/*
 * Checks, with no database, that both validation plug-ins refuse bad input in Validate and agree
 * on which AFM strings pass. Plugin builds either plug-in through the extern aliases behind the
 * shared IPluginInterface. Rows gives the plug-in a DataSet with one table of named columns and no
 * rows.
 */
extern alias payroll;
extern alias accounting;
using System.Data;
using PluginInterfaceNS;
using Xunit;

namespace DBImport.Tests
{
    // The checks both validation plug-ins make before they touch the destination database.
    public class PluginChecksTests
    {
        /// <summary>
        /// Only columns and no rows, because every refusal case is expected to throw before any row
        /// is read.
        /// </summary>
        static DataSet Rows(params string[] columns)
        {
            var ds = new DataSet();
            var t = ds.Tables.Add("data");
            foreach (var c in columns) t.Columns.Add(c);
            return ds;
        }

        static IPluginInterface Plugin(bool accounting, DataSet data, string conn, string table)
        {
            // The cast on the first branch gives the conditional a common type, since the two
            // Validation classes come from separate assemblies reached through the aliases.
            IPluginInterface p = accounting ? (IPluginInterface)new accounting::PluginNS.Validation() : new payroll::PluginNS.Validation();
            p.Data = data; p.ConnectionString = conn; p.RelatedDBTable = table;
            return p;
        }

        [Theory]
        [InlineData(false, "", "cmp", "connection string")]
        [InlineData(false, "x", "cmp", "vat")]
        [InlineData(false, "x", "nosuchtable", "δεν υποστηρίζει")]
        [InlineData(true, "", "cust", "connection string")]
        [InlineData(true, "x", "cust", "custid")]
        [InlineData(true, "x", "nosuchtable", "δεν υποστηρίζει")]
        public void Validate_RefusesBadInputBeforeAnyQuery(bool accounting, string conn, string table, string expected)
        {
            // Only cust gets a vat column, so the accounting cust case fails on the missing
            // custid. Every other table gets name alone, which the payroll cmp case rejects for
            // lacking vat.
            var data = table == "cust" ? Rows("vat") : Rows("name");
            var p = Plugin(accounting, data, conn, table);
            // Messages are matched by substring, so each case names just the fragment that
            // identifies its check.
            var ex = Assert.Throws<PluginException>(() => p.Validate());
            Assert.Contains(expected, ex.Message);
            Assert.True(p.AbortAfterExecution);
        }

        [Fact]
        public void IsValidAFM_AppliesTheCheckDigitRule()
        {
            var pay = new payroll::PluginNS.Validation();
            var acc = new accounting::PluginNS.Validation();
            // Empty and null both count as valid, so a blank AFM is never refused by this check.
            foreach (var afm in new[] { "094019245", "090000045", "", null })
            {
                Assert.True(pay.IsValidAFM(afm), afm);
                Assert.True(acc.IsValidAFM(afm), afm);
            }
            // Eight and ten digits both fail, so only nine digits can pass, and 123456789 is a
            // nine-digit value with a wrong check digit.
            foreach (var afm in new[] { "123456789", "09401924", "0940192450" })
            {
                Assert.False(pay.IsValidAFM(afm), afm);
                Assert.False(acc.IsValidAFM(afm), afm);
            }
        }
    }
}
