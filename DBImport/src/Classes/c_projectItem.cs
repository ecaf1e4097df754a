/*
 * Represents an import project that is saved and loaded as a whole object through
 * ObjectXMLSerializer, not edited element by element. The public fields and the tables, mappings
 * and queries lists form the XML, while destinationDB and Log are excluded and rebuilt after
 * loading. The constructors save the project file, then create the project folder with a log file
 * inside it. LoadProjectFromFile reads into a separate instance and copies its fields onto this
 * one. ChangeProjectDatabase and ChangeProjectSourceDatabase change a connection string and save
 * the whole object again under Form1.projectFilePath.
 */
using System;
using System.Collections;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using DBImport.Data;
using DBImport.Data.Csharp;
using DBImport.Data.VB;
using System.Collections.Generic;


namespace DBImport.Classes
{
    [Serializable()]
    public class c_projectItem
    {
        public String name;
        public Product_Tag productTag;
        public String filename;
        public String CreatedDate;
        public String description;
        public String BusinessFolder;
        public String logFileName;

        public String logistPlanType;
        public String logistAnalyticPlanType;


        /// <summary>
        /// Serialized as a tables element with one table child per entry; the declared item type
        /// lets XmlSerializer handle the untyped ArrayList. The same holds for mappings and queries
        /// below.
        /// </summary>
        [XmlArray("tables")]
        [XmlArrayItem("table", typeof(c_projectTable))]
        public ArrayList tables = new ArrayList();

        [XmlArray("mappings")]
        [XmlArrayItem("mapping", typeof(c_mapping))]
        public ArrayList mappings = new ArrayList();

        [XmlArray("queries")]
        [XmlArrayItem("query", typeof(c_query))]
        public ArrayList queries = new ArrayList();
        public String sourceDBConnString="";
        public String destinationDBConnString="";
        /// <summary>
        /// Not saved; rebuilt by LoadProjectFromFile when asked, or set by ChangeProjectDatabase.
        /// </summary>
        [XmlIgnore]

        public clDatabase destinationDB;
        /// <summary>
        /// Not saved either; the constructors and LoadProjectFromFile open it, and
        /// AddMessageToLogFile opens it when still null.
        /// </summary>
        [XmlIgnore]
        public c_log Log;

        public String projectFolder;
        public bool valid;


        //basic constructor
        public c_projectItem()
        {
            // LoadProjectFromFile creates its temporary instance with this constructor; valid
            // stays false.
            tables = new ArrayList();
            mappings = new ArrayList();
            queries = new ArrayList();
            Log = null;
        }

        //functional constructor
        public c_projectItem(String projectname, String projectDscr, String projectFolderFullPath, String projectsFilesextension, Product_Tag _productTag)
        {
              
            // projectFolderFullPath must end with a separator. If the project folder already
            // exists nothing is written and valid stays false; the lists still hold the empty
            // values from the field initialisers.
            if (!(Directory.Exists(projectFolderFullPath + projectname.Trim())))
            {
                try
                {
                    valid = true;
                    name = projectname;
                    projectFolder = projectFolderFullPath + projectname.Trim();
                    description = projectDscr;
                    sourceDBConnString = "";

                    destinationDB = null;
                    destinationDBConnString = "";
                    
                    filename = projectname + "." + projectsFilesextension;
                    logFileName = projectname + ".log";

                    CreatedDate = DateTime.Now.ToShortDateString().ToString();
                    tables = new ArrayList();
                    mappings = new ArrayList();
                    queries = new ArrayList();
                    productTag = _productTag;

                    // The object is serialized as it stands here, so the file holds valid true,
                    // empty connection strings and the fields set above.
                    if (CreateProjectXmlFile(projectFolderFullPath + filename))
                    {
                        
                        // The folder is made only after the file is saved, and the log goes inside
                        // it: C:\Projects\Sales\Sales.log, while the project file is
                        // C:\Projects\Sales.xml.
                        Directory.CreateDirectory(projectFolderFullPath + projectname.Trim());
                        // CreateProjectLogFile returns null instead of throwing, so a log failure
                        // leaves valid true with Log null; AddMessageToLogFile tries to open the
                        // log again later.
                        c_log logFile = CreateProjectLogFile(projectFolderFullPath + projectname.Trim() + "\\" + logFileName);
                        Log = logFile;
                     }
                    else
                    {
                        valid = false;
                    }
                }
                catch
                {
                    // File.Delete does nothing for files that are not there.
                    File.Delete(projectFolderFullPath + filename);
                    File.Delete(projectFolderFullPath + logFileName);
                    valid = false;
                    return;
                }
                if (!valid)
                {
                    File.Delete(projectFolderFullPath + filename);
                    File.Delete(projectFolderFullPath + logFileName);
                }
            }
           
        }

        //functional constructor
        public c_projectItem(String projectname, String projectDscr, String projectFolderFullPath, String projectsFilesextension, Product_Tag _productTag, String logistPlanType, String logistAnalyticPlanType)
        {

            // Same steps as the constructor above. The two plan-type values are also stored before
            // the file is written, so they are saved with it.
            if (!(Directory.Exists(projectFolderFullPath + projectname.Trim())))
            {
                try
                {
                    valid = true;
                    name = projectname;
                    projectFolder = projectFolderFullPath + projectname.Trim();
                    description = projectDscr;
                    sourceDBConnString = "";

                    destinationDB = null;
                    destinationDBConnString = "";

                    filename = projectname + "." + projectsFilesextension;
                    logFileName = projectname + ".log";

                    CreatedDate = DateTime.Now.ToShortDateString().ToString();
                    this.logistPlanType = logistPlanType;
                    this.logistAnalyticPlanType = logistAnalyticPlanType;

                    tables = new ArrayList();
                    mappings = new ArrayList();
                    queries = new ArrayList();
                    productTag = _productTag;

                    if (CreateProjectXmlFile(projectFolderFullPath + filename))
                    {

                        Directory.CreateDirectory(projectFolderFullPath + projectname.Trim());
                        c_log logFile = CreateProjectLogFile(projectFolderFullPath + projectname.Trim() + "\\" + logFileName);
                        Log = logFile;
                    }
                    else
                    {
                        valid = false;
                    }
                }
                catch
                {
                    File.Delete(projectFolderFullPath + filename);
                    File.Delete(projectFolderFullPath + logFileName);
                    valid = false;
                    return;
                }
                if (!valid)
                {
                    File.Delete(projectFolderFullPath + filename);
                    File.Delete(projectFolderFullPath + logFileName);
                }
            }

        }


        /// <summary>
        /// Plain field assignment: the lists, Log and destinationDB are shared by reference with
        /// cpi, so editing one object's lists changes the other's. A new field must be added here
        /// too, or loading will drop it.
        /// </summary>
        public void CopyProjectToCurrent(c_projectItem cpi)
        {
            this.CreatedDate = cpi.CreatedDate;
            this.description = cpi.description;
            this.sourceDBConnString = cpi.sourceDBConnString;
            this.destinationDB = cpi.destinationDB;
            this.destinationDBConnString = cpi.destinationDBConnString;
            this.filename = cpi.filename;
            this.BusinessFolder = cpi.BusinessFolder;
            this.logFileName = cpi.logFileName;
            this.logistPlanType = cpi.logistPlanType;
            this.logistAnalyticPlanType = cpi.logistAnalyticPlanType;
            this.Log = cpi.Log;
            this.mappings = cpi.mappings;
            this.queries = cpi.queries;
            this.name = cpi.name;
            this.projectFolder = cpi.projectFolder;
            this.tables = cpi.tables;
            this.valid = cpi.valid;
            this.productTag = cpi.productTag;
          
            
        }

        /* Updates the current project databaseSchema */
        public void ReadDBShema()
        {
            destinationDB = new clDatabase(destinationDBConnString, cboEnums.DATABASE_TYPE.MSSQL, destinationDBConnString);
        }

        /*Load a project from a file */
        public void LoadProjectFromFile(String _fileName, bool LoadDBSchema)
        {

            // Loads into a separate instance, then copies its fields onto this one so existing
            // references to this object see the loaded project. The log is opened from the stored
            // projectFolder and logFileName before the copy.
            ObjectXMLSerializer serializer = new ObjectXMLSerializer();
            c_projectItem ProjItem = new c_projectItem();
            ProjItem =(c_projectItem) serializer.Load(ProjItem, _fileName);
            ProjItem.Log = new c_log(ProjItem.projectFolder + "\\" + ProjItem.logFileName);
            CopyProjectToCurrent(ProjItem);
        
           
            // With LoadDBSchema false, or when building the database fails, destinationDB is null
            // while destinationDBConnString keeps the loaded value.
            if (LoadDBSchema == true)
            {
               
                try
                {
                    
                    destinationDB = new clDatabase(destinationDBConnString, cboEnums.DATABASE_TYPE.MSSQL, destinationDBConnString);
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

            // Recomputed from the loaded name after Log was already opened with the stored name;
            // the two agree only when the stored one was name + ".log".
            logFileName = name + ".log";

        }


        /*create the project xml fileName */
        public bool CreateProjectXmlFile(String filename)
        {
            // Saves the whole current object, not a skeleton; a false result from Save or any
            // exception gives false.
            bool rc = true;
            try
            {
                ObjectXMLSerializer serializer = new ObjectXMLSerializer();
                rc= serializer.Save(this, filename);
            }
            catch {
                rc = false;
            }
            return rc;
        }

        /* Create a logfile for the project */
        public c_log CreateProjectLogFile(String filename)
        {
            // Returns null rather than throwing when c_log cannot be created, so callers must
            // allow for a null log.
            try
            {
              
                c_log logFile = new c_log(filename);
                return logFile;
           }

            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Opens projectFolder\logFileName on first use; here an exception from c_log reaches the
        /// caller. Returns whatever WriteTolog returns.
        /// </summary>
        public String AddMessageToLogFile(c_log.logType _logType,String message)
        {
            if (Log == null)
            {
                Log = new c_log(projectFolder + "\\" + logFileName);
            }

            return Log.WriteTolog(_logType,message);

        }

        /* Add mappings to a table */
        public bool AddMappingToTable(c_mapping cm, String tableName)
        {

            bool rc = true;
            // Accepts the mapping only when a table with exactly this name is held; tableName is
            // not stored with the mapping.
            if (TableContainsKey(tableName) )
            {
                if (MappingContainsKey(cm.mappingName))
                {
                    for (int i = mappings.Count - 1; i >= 0; i--)
                    {
                        if (((c_mapping)mappings[i]).mappingName == cm.mappingName)
                        {
                            mappings.RemoveAt(i);
                        }
                    }


                }
                mappings.Add(cm);

            }
            else
            {
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// Linear scan with a case-sensitive string comparison that stops at the first match; an
        /// empty list gives false. Every element must be a c_mapping or the foreach cast throws.
        /// </summary>
        public bool MappingContainsKey( String key)
        {
            bool rc = false;
            foreach (c_mapping m in mappings)
            {
                if (m. mappingName== key)
                {
                    rc = true;
                    break;
                }
            }
            return rc;
        }

        /// <summary>
        /// Same scan over tables by name; every element must be a c_projectTable.
        /// </summary>
        public bool TableContainsKey( String key)
        {
            bool rc = false;
            foreach (c_projectTable t in tables)
            {
                if (t.name == key)
                {
                    rc = true;
                    break;
                    
                }
            }
            return rc;
        }

        /* Change Project Database */
        public bool ChangeProjectDatabase(String connstring,string catalogue)
        {
            bool rc = true;
           
            // Built outside the try, so a clDatabase exception reaches the caller before the
            // connection string changes.
            destinationDB = new clDatabase(connstring, cboEnums.DATABASE_TYPE.MSSQL,catalogue);
            destinationDBConnString = connstring;
             
            try
            {
                //Save the project definition to xml file
                ObjectXMLSerializer serializer = new ObjectXMLSerializer();
                // Saves the entire project, including any unsaved table, mapping or query edits,
                // to Form1.projectFilePath + filename, so filename must be relative to that
                // folder. A false result from Save or an exception gives false.
                rc = serializer.Save(this, Form1.projectFilePath + this.filename);

                
            }
            catch (Exception ex)
            {
                String message= ex.Message; 
                rc = false;
               
            }
            return rc;
        }

        /* Change Project Source Database */
        public bool ChangeProjectSourceDatabase(String connstring)
        {
            bool rc = true;
            // Only stores the string and saves it; nothing here connects to the source.
            sourceDBConnString = connstring;

            try
            {
                //Save the project definition to xml file
                ObjectXMLSerializer serializer = new ObjectXMLSerializer();
                serializer.Save(this, Form1.projectFilePath + this.filename);


            }
            catch (Exception ex)
            {
                String message = ex.Message;
                rc = false;

            }
            return rc;
        }

    }
}
