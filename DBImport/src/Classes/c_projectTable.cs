/*
 * Describes one source table of a project and the file its data was saved to.
 * UpdateXMLProjectDefinition appends the table as a new table element to an existing project file.
 * The two field readers open the table's file, projectFolder\name.extension, with a DataSet and
 * return the first table's columns as a name-to-type hashtable. One reads the data with its
 * schema, the other only the schema.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using DBImport.Data;
using DBImport.Data.VB;
namespace DBImport.Classes
{
    public class c_projectTable
    {
        public String name;
        public String sourceFilePath;
         public String sourceObject;
        public String CreatedDate;
        public String SQLText;
        public c_projectTable()
        {
           
        }

        /* Adds a new table to a project for the first time */
        public bool UpdateXMLProjectDefinition(String projectFileName)
        {
            // Appends without checking for an existing entry, so two calls for the same table
            // write two table elements.
            bool rc = true;
            
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(projectFileName);

                // Takes the first tables element anywhere in the document; without one, tablesNode
                // is null, the AppendChild below throws, and false is returned with the file
                // unsaved.
                XmlNode tablesNode = xmlDoc.GetElementsByTagName("tables").Item(0);
                XmlElement tableXML = xmlDoc.CreateElement("", "table", "");
                tableXML.InnerText = "";

                XmlElement projectTableNameXML = xmlDoc.CreateElement("", "name", "");
                projectTableNameXML.InnerText = name;
                tableXML.AppendChild(projectTableNameXML);

                XmlElement projectTableFilePathXML = xmlDoc.CreateElement("", "sourceFilePath", "");
                projectTableFilePathXML.InnerText = sourceFilePath;
                tableXML.AppendChild(projectTableFilePathXML);

                XmlElement projectTableCreatedDateXML = xmlDoc.CreateElement("", "CreatedDate", "");
                projectTableCreatedDateXML.InnerText = CreatedDate;
                tableXML.AppendChild(projectTableCreatedDateXML);

                XmlElement projectTableSourceObjectNodeXML = xmlDoc.CreateElement("", "sourceObject", "");
                projectTableSourceObjectNodeXML.InnerText = sourceObject;
                tableXML.AppendChild(projectTableSourceObjectNodeXML);

                // Written only when SQLText has at least one character; null or empty leaves the
                // element out.
                if (SQLText != null && SQLText.Length > 0)
                {

                    XmlElement projectSQLTextXML = xmlDoc.CreateElement("", "SQLText", "");
                    projectSQLTextXML.InnerText = SQLText;
                    tableXML.AppendChild(projectSQLTextXML);
                }

                  
                tablesNode.AppendChild(tableXML);
                // The file is rewritten only after the whole element is built, so an earlier
                // failure leaves it untouched.
                xmlDoc.Save(projectFileName);
            }
                catch(Exception ex)
                {
                    String msg=ex.Message;
                    rc = false;
                }
                return rc;
            } 
        /* Returns all fieldnames and  datatype for the xml file
         * The fields are read from the xml file, but this will not
         * work for Excel files where fields could be duplicates or empty
          */
        public Hashtable GetFieldsForTable(String projectFolder, String projectExtension)
            {
                // Folder C:\Proj\Sales, name Customers and extension xml give
                // C:\Proj\Sales\Customers.xml. Only Tables[0] is used; a file that yields no table
                // makes that index throw.
                DataSet ds = new DataSet();
                ds.ReadXml(projectFolder + "\\" + name + "." + projectExtension);

                Hashtable h = new Hashtable();
                foreach (DataColumn c in ds.Tables[0].Columns)
                {
                        // Keys are column names and values their CLR types; columns inferred from
                        // data without a schema are typed as string.
                        h.Add(c.ColumnName, c.DataType);
                }

                return h;
            }
        /* Returns all fieldnames and  datatype for the xml file
         * The fields are read from the xml Schema, this should
         * be used for Excel or other data sources where duplicates and
         * empty fieldnames could be present. 
          */
        public Hashtable GetFieldsForTableUsingXMLSchema(String projectFolder, String projectExtension)
        {
            DataSet ds = new DataSet();
            // Loads no data rows, so column types come only from the schema in the file.
            ds.ReadXmlSchema(projectFolder + "\\" + name + "." + projectExtension);

            Hashtable h = new Hashtable();
            foreach (DataColumn c in ds.Tables[0].Columns)
            {
                h.Add(c.ColumnName, c.DataType);
            }

            return h;
        }
    }
}
