/*
 * Holds one project query: SQL text, a connection string and a destination table name. It can
 * append itself as a query element to an existing project file.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using DBImport.Data;
using DBImport.Data.VB;
namespace DBImport.Classes
{
    public class c_query
    {
        public String DestinationTable;
        public String ConnectionString;
        public String SQLText;

        public c_query()
        {

        }

        /* Adds a new query to a project for the first time */
        public bool UpdateXMLProjectDefinition(String projectFileName)
        {
            // Nothing is checked first: every call appends another query element.
            bool rc = true;
            
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(projectFileName);

                XmlNode queriesNode = xmlDoc.GetElementsByTagName("queries").Item(0);

                // A file with no queries container gets one under its root element, so it can
                // still take queries.
                if(queriesNode ==null)
                {
                    queriesNode = xmlDoc.CreateElement("queries");
                    xmlDoc.DocumentElement.AppendChild(queriesNode);
                }

                XmlElement queryXML = xmlDoc.CreateElement("", "query", "");
                queryXML.InnerText = "";

                XmlElement projectQueryNameXML = xmlDoc.CreateElement("", "DestinationTable", "");
                projectQueryNameXML.InnerText = DestinationTable;
                queryXML.AppendChild(projectQueryNameXML);

                XmlElement projectQueryFilePathXML = xmlDoc.CreateElement("", "ConnectionString", "");
                projectQueryFilePathXML.InnerText = ConnectionString;
                queryXML.AppendChild(projectQueryFilePathXML);

                // Unlike c_projectTable, SQLText is written on every call, so each saved query
                // carries the element LoadProjectFromFile reads.
                XmlElement projectSQLTextXML = xmlDoc.CreateElement("", "SQLText", "");
                projectSQLTextXML.InnerText = SQLText;
                queryXML.AppendChild(projectSQLTextXML);

                  
                queriesNode.AppendChild(queryXML);
                xmlDoc.Save(projectFileName);
            }
                catch(Exception ex)
                {
                    String msg=ex.Message;
                    // Any load, build or save failure returns false; the file changes only through
                    // the Save call.
                    rc = false;
                }
                return rc;
            } 
       
        }
}
