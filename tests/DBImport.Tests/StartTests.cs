/*
 * Starts the program on a temp copy of its service folder and checks the menu it builds: fourteen
 * steps in five groups. A group of one is a root node, and all nodes of a larger group share one
 * parent. The test also checks that the first screen is uc_main, placed in pnMain.
 */
using DBImport.Classes;
using DBImport.Controls;
using Xunit;

namespace DBImport.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_BuildsTheMenuFromStepsAndShowsManageProjects()
        {
            string appPath;
            using (var form = TestApp.Start(out appPath))
            {
                var groups = new[] {
                    new[] { "ManageProjects" },
                    new[] { "ImportFromSQLAutomated", "ImportFromSQL", "ImportFromAccess", "ImportFromCSV", "ImportFromFixedLength", "ImportFromExcel", "ImportFromXML" },
                    new[] { "ProcessTable", "RenameColumnInDataset", "MergeTables" },
                    new[] { "selectDestinationDB" },
                    new[] { "FieldMapping", "EditTemplate" } };
                int steps = 0;
                foreach (var group in groups)
                    foreach (var key in group)
                    {
                        var node = ((c_menuItem)Form1.mainMenu[key]).Mnode;
                        steps++;
                        if (group.Length == 1)
                            Assert.Null(node.Parent);
                        else
                            Assert.Same(((c_menuItem)Form1.mainMenu[group[0]]).Mnode.Parent, node.Parent);
                    }
                Assert.Equal(14, steps);
                // mainMenu holds three entries besides the fourteen step keys.
                Assert.Equal(3 + 14, Form1.mainMenu.Count);
                Assert.IsType<uc_main>(form.CurrentControl);
                Assert.Same(form.CurrentControl, form.pnMain.Controls[0]);
            }
        }
    }
}
