/*
 * Holds one import project in memory and keeps it in step with its XML definition file. The
 * functional constructor writes a skeleton XML file and a log file, then creates the project
 * folder. LoadProjectFromFile rebuilds the project from such a file: its name, description,
 * destination connection string, tables, mappings and queries. ChangeProjectDatabase rewrites only
 * the destination connection in that file. Tables are keyed by name and mappings by mappingName,
 * while queries keep their order. Mappings are accepted only for tables already held, so tables
 * must be loaded or added before their mappings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBImport;
using DBImport.Data;
using DBImport.Data.VB;
using System.Collections;

namespace DBImport.Classes
{
    public class c_project
    {
        public String name;
         public String filename;
        public String CreatedDate;
          public String description;
        public String logFileName;

        /// <summary>
        /// Table name to c_projectTable; AddTableToProject refuses a second table with the same
        /// name.
        /// </summary>
        public Hashtable tables;
        /// <summary>
        /// mappingName to c_mapping; a later mapping with the same key replaces the earlier one.
        /// </summary>
        public Hashtable mappings;
        /// <summary>
        /// Queries in the order they were added; duplicates are allowed.
        /// </summary>
        public ArrayList queries;
        public String destinationDBConnString;


        /// <summary>
        /// Null until ReadDBShema, ChangeProjectDatabase or a schema-loading LoadProjectFromFile
        /// builds it; a failed build during loading sets it back to null.
        /// </summary>
        public clDatabase destinationDB;

        public String projectFolder;
        /// <summary>
        /// True only when the functional constructor created both files; it keeps its default false
        /// when the project folder already exists.
        /// </summary>
        public bool valid;


        //basic constructor
        public c_project()
        {
            // Gives the collections non-null starting values; LoadProjectFromFile replaces all
            // three again.
            tables = new Hashtable();
            mappings = new Hashtable();
            queries = new ArrayList();
        }

        //functional constructor
        public c_project(String projectname, String projectDscr, String projectFolderFullPath, String projectsFilesextension)
        {
              
            // Paths are joined by plain concatenation, so projectFolderFullPath must end with a
            // separator: "C:\Projects\" + "Sales" gives folder C:\Projects\Sales. If that folder
            // already exists nothing is set, the collections stay null and valid stays false.
            if (!(Directory.Exists(projectFolderFullPath + projectname.Trim())))
            {
                try
                {
                    valid = true;
                    name = projectname;
                    projectFolder = projectFolderFullPath + projectname.Trim();
                    description = projectDscr;


                    destinationDB = null;
                    destinationDBConnString = "";
                    
                    // Name Sales and extension xml give Sales.xml and Sales.log, untrimmed, both
                    // written directly in projectFolderFullPath beside the project folder.
                    filename = projectname + "." + projectsFilesextension;
                    logFileName = projectname + ".log";

                    // Stored as text in the current culture's short date format, so the saved form
                    // depends on the machine's regional settings.
                    CreatedDate = DateTime.Now.ToShortDateString().ToString();
                    tables = new Hashtable();
                    mappings = new Hashtable();
                    queries = new ArrayList();

                    // CreateProjectXmlFile reads name, CreatedDate, description and projectFolder
                    // from the fields, so they must be set first. The folder is only created when
                    // both file steps succeed.
                    if (CreateProjectXmlFile(projectFolderFullPath + filename))
                    {
                        if (CreateProjectLogFile(projectFolderFullPath + logFileName))
                            Directory.CreateDirectory(projectFolderFullPath + projectname.Trim());

                        else
                            valid = false;
                    }
                    else
                    {
                        valid = false;
                    }
                }
                catch
                {
                    // Any exception, including one from creating the folder, removes both files;
                    // File.Delete does nothing for a file that is not there.
                    File.Delete(projectFolderFullPath + filename);
                    File.Delete(projectFolderFullPath + logFileName);
                    valid = false;
                    return;
                }
                // Reached when a file step returned false instead of throwing; whatever was
                // written is removed the same way.
                if (!valid)
                {
                    File.Delete(projectFolderFullPath + filename);
                    File.Delete(projectFolderFullPath + logFileName);
                }
                else
                    filename = projectFolderFullPath + filename;
            }
           
        }

        /* Updates the current project databaseSchema */
        public void ReadDBShema()
        {
            // The stored connection string is passed both as the connection and as the third
            // argument; an exception from clDatabase reaches the caller.
            destinationDB = new clDatabase(destinationDBConnString, cboEnums.DATABASE_TYPE.MSSQL, destinationDBConnString);
        }


        /*Load a project from a file */
        public void LoadProjectFromFile(String _fileName, bool LoadDBSchema)
        {

            // Every child element except CreatedDate must exist: SelectSingleNode returns null for
            // a missing one, and the InnerText access then throws out of this method.
            XmlDocument xDoc = cS_Data.LoadxmlFileName(_fileName);

            XmlNode rootNode = xDoc.GetElementsByTagName("project").Item(0);

            // Keeps the path exactly as passed, so ChangeProjectDatabase later writes back to the
            // same file.
            filename = _fileName;
            name = rootNode.SelectSingleNode("name").InnerText.Trim();
            filename = _fileName;

            // A missing CreatedDate element makes InnerText throw; the exception is caught and the
            // date is left empty.
            try { CreatedDate = rootNode.SelectSingleNode("CreatedDate").InnerText.Trim(); }
            catch { CreatedDate = ""; }
            description = rootNode.SelectSingleNode("description").InnerText.Trim();
            projectFolder = rootNode.SelectSingleNode("projectFolder").InnerText.Trim();
            destinationDBConnString = rootNode.SelectSingleNode("destinationDB").InnerText.Trim();

            // When LoadDBSchema is false, or building the database throws, destinationDB is null
            // but destinationDBConnString still holds the stored string, so ReadDBShema can build
            // it later.
            if(LoadDBSchema == true)
            {
                try {

                    destinationDB = new clDatabase(rootNode.SelectSingleNode("destinationDB").InnerText.Trim(), cboEnums.DATABASE_TYPE.MSSQL, rootNode.SelectSingleNode("destinationDB").InnerText.Trim());
                }
                catch
                {
                    destinationDB = null;

                }
            }
            else
            {
                destinationDB = null;
            }
       


            // Derived from the project name, not read from the file: a project named Sales uses
            // Sales.log.
            logFileName = name + ".log";

            // Tables must be loaded before mappings because AddMappingToTable rejects a mapping
            // whose SourceTable is not yet a key here.
            tables = new Hashtable();

            foreach (XmlNode n in rootNode.SelectSingleNode("tables").ChildNodes)
            {
               
                c_projectTable t = new c_projectTable();
                t.name = n.SelectSingleNode("name").InnerText.Trim();
                t.sourceFilePath = n.SelectSingleNode("sourceFilePath").InnerText.Trim();
                t.CreatedDate = n.SelectSingleNode("CreatedDate").InnerText.Trim();
                t.sourceObject = n.SelectSingleNode("sourceObject").InnerText.Trim();
                string s = n.SelectSingleNode("SQLText").InnerText.Trim();
                t.SQLText = s;
                // A repeated table name is refused and the first one kept; the false result is
                // ignored.
                AddTableToProject(t);
                
            }

            mappings = new Hashtable();

            foreach (XmlNode n in rootNode.SelectSingleNode("mappings").ChildNodes)
            {
                c_mapping m = new c_mapping();
                m.SourceField = n.SelectSingleNode("SourceField").InnerText.Trim();
                m.SourceTable = n.SelectSingleNode("SourceTable").InnerText.Trim();
                m.DestinationField = n.SelectSingleNode("DestinationField").InnerText.Trim();
                m.DestinationTable = n.SelectSingleNode("DestinationTable").InnerText.Trim();

                m.DestinationFieldType = n.SelectSingleNode("DestinationFieldType").InnerText.Trim();
                // A mapping naming no loaded table is dropped without notice; one repeating an
                // earlier mappingName replaces it.
                AddMappingToTable(m, m.SourceTable);

            }

            queries = new ArrayList();
            foreach (XmlNode n in rootNode.SelectSingleNode("queries").ChildNodes)
            {
                c_query q = new c_query();
               
                q.DestinationTable = n.SelectSingleNode("DestinationTable").InnerText.Trim();
                q.ConnectionString = n.SelectSingleNode("ConnectionString").InnerText.Trim();
                string s = n.SelectSingleNode("SQLText").InnerText.Trim();
                q.SQLText = s;
                AddQueryToProject(q);

            }


        }


        /*create the project xml fileName */
        public bool CreateProjectXmlFile(String filename)
        {
            // Writes the skeleton that LoadProjectFromFile and the UpdateXMLProjectDefinition
            // methods expect: a project root holding name, CreatedDate, description and
            // projectFolder, empty tables, mappings and queries containers, and an empty
            // destinationDB. Any failure gives false instead of an exception.
            bool rc = true;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                

                XmlNode declarationNode = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "<?xml version='1.0' encoding='utf-8' ?>", "");
                xmlDoc.AppendChild(declarationNode);

                XmlElement projectXML = xmlDoc.CreateElement("", "project", "");

                XmlElement projectNameXML = xmlDoc.CreateElement("", "name", "");
                projectNameXML.InnerText = name;
                projectXML.AppendChild(projectNameXML);

                XmlElement projectCreatedDateXML = xmlDoc.CreateElement("", "CreatedDate", "");
                projectCreatedDateXML.InnerText = CreatedDate;
                projectXML.AppendChild(projectCreatedDateXML);

                XmlElement projectDescriptionXML = xmlDoc.CreateElement("", "description", "");
                projectDescriptionXML.InnerText = description;
                projectXML.AppendChild(projectDescriptionXML);

                XmlElement projectProjectFolder = xmlDoc.CreateElement("", "projectFolder", "");
                projectProjectFolder.InnerText = projectFolder;
                projectXML.AppendChild(projectProjectFolder);

                XmlElement projectTablesXML = xmlDoc.CreateElement("", "tables", "");
                projectTablesXML.InnerText = "";
                projectXML.AppendChild(projectTablesXML);

                XmlElement projectMappingsXML = xmlDoc.CreateElement("", "mappings", "");
                projectMappingsXML.InnerText = "";
                projectXML.AppendChild(projectMappingsXML);

                XmlElement projectqueriesXML = xmlDoc.CreateElement("", "queries", "");
                projectqueriesXML.InnerText = "";
                projectXML.AppendChild(projectqueriesXML);

                XmlElement projectDestinationDatabaseXML = xmlDoc.CreateElement("", "destinationDB", "");
                projectDestinationDatabaseXML.InnerText = "";
                projectXML.AppendChild(projectDestinationDatabaseXML);
                  

                xmlDoc.AppendChild( projectXML);
                // Save overwrites an existing file of the same name.
                xmlDoc.Save(filename);
            }
            catch {
                rc = false;
            }
            return rc;
        }

        /* Create a logfile for the project */
        public bool CreateProjectLogFile(String filename)
        {
            bool rc = true;
            try
            {
                // Only the c_log constructor's side effects are wanted; the instance is discarded,
                // and the result is false only when that constructor throws.
                c_log l = new c_log(filename);
            }
            catch
            {
                rc = false;
            }
            return rc;
        }

        /* Add a new table to the project */
        public bool AddTableToProject(c_projectTable ctb)
        {

            bool rc = true;
            // Hashtable string keys compare case-sensitively, so Sales and sales count as
            // different tables.
            if (tables.ContainsKey(ctb.name))
            {
                rc = false;
            }
            else
            {
                tables.Add(ctb.name, ctb);
            }
            return rc;

        }

        /* Add mappings to a table */
        public bool AddMappingToTable(c_mapping cm, String tableName)
        {

            bool rc = true;
            if (tables.ContainsKey(tableName))
            {
                // tableName only gates the add; the mapping is stored under its own mappingName.
                // The old entry is removed first so Add cannot throw on a duplicate key.
                if (mappings.ContainsKey(cm.mappingName))
                {
                    mappings.Remove(cm.mappingName);


                }
                mappings.Add(cm.mappingName, cm);

            }
            else
            {
                rc = false;
            }
            return rc;
        }

        /* Add a query to the project */
        public bool AddQueryToProject(c_query qr)
        {

            bool rc = true;
          
            // Always returns true; nothing is checked before appending.
            queries.Add(qr);
           
            return rc;
        }



        /* Change Project Database */
        public bool ChangeProjectDatabase(String connstring, string catalogue)
        {
            bool rc = true;
           
            // Built before the try, so an exception from clDatabase reaches the caller and leaves
            // destinationDBConnString unchanged.
            destinationDB = new clDatabase(connstring, cboEnums.DATABASE_TYPE.MSSQL, catalogue);
            destinationDBConnString = connstring;
           
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Reloads the file at filename and replaces only the text of the first
                // destinationDB element; tables, mappings and queries in the file stay as they
                // were.
                xmlDoc.Load(this.filename);
                xmlDoc.GetElementsByTagName("destinationDB").Item(0).InnerText = connstring;
                xmlDoc.Save(this.filename);

                
            }
            catch (Exception ex)
            {
                // A load or save error becomes false, yet the in-memory destinationDB and
                // connection string already hold the new values.
                String message= ex.Message; 
                rc = false;
               
            }
            return rc;
        }



       
    }
}
