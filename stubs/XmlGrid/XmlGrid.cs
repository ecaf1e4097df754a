// Stand-in for the XmlGrid viewer that DBImport carries as DBImport.XmlGrid.XmlGrid (uc_template shows the
// selected template file with it). Written from its callers: LoadXml(xmlFile, xsdFile) reads the schema
// into a DataSet, then the file, and shows it read-only in a DataGrid (the top table first, its child
// tables reached through the grid's relation links); LineColor is the colour of the grid lines.
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DBImport.XmlGrid
{
    public class XmlGrid : UserControl
    {
        private readonly DataGrid grid = new DataGrid();

        public XmlGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.CaptionVisible = true;
            Controls.Add(grid);
        }

        public Color LineColor
        {
            get { return grid.GridLineColor; }
            set { grid.GridLineColor = value; }
        }

        /// <summary>Shows xmlFile laid out by the tables and columns that xsdFile defines.</summary>
        public void LoadXml(string xmlFile, string xsdFile)
        {
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(xsdFile);
            ds.ReadXml(xmlFile, XmlReadMode.IgnoreSchema);
            string top = "";
            foreach (DataTable t in ds.Tables)
            {
                if (t.ParentRelations.Count == 0)
                {
                    top = t.TableName;
                    break;
                }
            }
            grid.CaptionText = top;
            grid.SetDataBinding(ds, top);
        }
    }
}
