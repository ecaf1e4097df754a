using System;
using System.Data;

namespace DBImport.Controls
{
    public class uc_Base : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        protected System.ComponentModel.Container components = null;
        public CustomTooltip.BalloonToolTip balloonToolTip1;
        public System.Data.DataSet WorkingDataset;
        public bool ShowHelp = Form1.ShowHelp;

        public uc_Base()
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            WorkingDataset = new System.Data.DataSet();
            this.balloonToolTip1.Title = Form1.dm("info");
            this.balloonToolTip1.Enabled = ShowHelp;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (WorkingDataset != null)
                    WorkingDataset.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.balloonToolTip1 = new CustomTooltip.BalloonToolTip();
            this.SuspendLayout();
            // 
            // balloonToolTip1
            // 
            this.balloonToolTip1.AutoPop = 3;
            this.balloonToolTip1.BackColor = System.Drawing.SystemColors.Info;
            this.balloonToolTip1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.balloonToolTip1.Icon = CustomTooltip.BalloonToolTip.BalloonIcons.Info;
            this.balloonToolTip1.Initial = 1000;
            this.balloonToolTip1.MaximumWidth = 300;
            this.balloonToolTip1.Title = "";
            this.balloonToolTip1.SetBalloonText(this, null);
            // 
            // uc_Base
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Name = "uc_Base";
            this.ResumeLayout(false);

        }

        #endregion

        #region reusable functions

        public bool UpdateDataset()
        {
            bool ret = true;
            try
            {
                WorkingDataset.AcceptChanges();
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("UpdateDatasetSuccess"));
            }
            catch (Exception ex)
            {
                ret = false;
                if (WorkingDataset != null)
                {
                    Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("UpdateDatasetFailed", ex.Message));
                    System.Windows.Forms.MessageBox.Show(Form1.dm("An error occurred updating the database") + ": " + ex.Message, Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    WorkingDataset.RejectChanges();
                }
            }

            return ret;
        }

        public bool UpdateDataset(string dsName, string _sourceFileName, string _sourceObject, string _sqlText, bool showInfoMsgs)
        {
            bool ret = true;
            if (dsName.Length == 0)
            {
                ret = false;
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("CannotAddTableNoNameIsGiven") + " Dataset Name:" + dsName + " SourceFileName:" + _sourceFileName + " SourceObject:" + _sourceObject);
                System.Windows.Forms.MessageBox.Show(Form1.dm("CannotAddTableNoNameIsGiven"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(^(COM|LPT|PRN)[0-9]+$|^(PRN|CON|AUX|NUL)$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (regex.Match(dsName.Trim()).Success)
                {
                    System.Windows.Forms.MessageBox.Show(Form1.dm("DBImport.Controls.uc_Base.ReservedFileNameErrorMsg", Environment.NewLine), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    ret = false;
                }
                else if (UpdateDataset())
                {
                    string dsLogicalName = dsName.Trim();

                    if (((uc_Menu)((Form1)this.ParentForm).pnMenu.Controls[0]).ExistsItemWithSameName(dsLogicalName))
                    {
                        Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("CannotAddTableThereIsAlreadyOneWithSameName") + " Dataset Name:" + dsName + " SourceFileName:" + _sourceFileName + " SourceObject:" + _sourceObject);
                        System.Windows.Forms.MessageBox.Show(Form1.dm("CannotAddTableThereIsAlreadyOneWithSameName"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        ret = false;
                    }
                    else
                    {
                        if (WorkingDataset.Tables.Count > 0)
                        {
                            WorkingDataset.Tables[0].TableName = dsLogicalName;
                            Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("UpdateDatasetSuccess") + " Dataset Name:" + dsName + " SourceFileName:" + _sourceFileName + " SourceObject:" + _sourceObject);
                            AddDatasetToTables(WorkingDataset, dsLogicalName, true, showInfoMsgs, _sourceFileName, _sourceObject, _sqlText);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Form1.dm("CannotAddEmptyTable"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            ret = false;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        public bool UpdateDataset(string dsName, string _sourceFileName, string _sourceObject)
        {
            bool ret = true;
            if (dsName.Length == 0)
            {
                ret = false;
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("CannotAddTableNoNameIsGiven") + " Dataset Name:" + dsName + " SourceFileName:" + _sourceFileName + " SourceObject:" + _sourceObject);
                System.Windows.Forms.MessageBox.Show(Form1.dm("CannotAddTableNoNameIsGiven"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(^(COM|LPT|PRN)[0-9]+$|^(PRN|CON|AUX|NUL)$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (regex.Match(dsName.Trim()).Success)
                {
                    System.Windows.Forms.MessageBox.Show(Form1.dm("DBImport.Controls.uc_Base.ReservedFileNameErrorMsg", Environment.NewLine), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    ret = false;
                }
                else if (UpdateDataset())
                {
                    string dsLogicalName = dsName.Trim();

                    if (((uc_Menu)((Form1)this.ParentForm).pnMenu.Controls[0]).ExistsItemWithSameName(dsLogicalName))
                    {
                        Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("CannotAddTableThereIsAlreadyOneWithSameName") + " Dataset Name:" + dsName + " SourceFileName:" + _sourceFileName + " SourceObject:" + _sourceObject);
                        System.Windows.Forms.MessageBox.Show(Form1.dm("CannotAddTableThereIsAlreadyOneWithSameName"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        ret = false;
                    }
                    else
                    {
                        if (WorkingDataset.Tables.Count > 0)
                        {
                            WorkingDataset.Tables[0].TableName = dsLogicalName;
                            Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("UpdateDatasetSuccess") + " Dataset Name:" + dsName + " SourceFileName:" + _sourceFileName + " SourceObject:" + _sourceObject);
                            AddDatasetToTables(WorkingDataset, dsLogicalName, true, true, _sourceFileName, _sourceObject);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Form1.dm("CannotAddTableNoNameIsGiven"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            ret = false;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        public virtual object Step1Completed(object input, string catalg) { return null; }


        #endregion

		#region file handling functions
        internal bool AddDatasetToTables(System.Data.DataSet ds, string dsLogicalName, bool includeSchema, bool ShowMessageBox, string _sourceFileName, string _sourceObject, string _sqlText)
        {
            bool ret = true;
            string filename = "";
            try
            {
                filename = Form1.CurrentProject.projectFolder + "\\" + dsLogicalName + "." + Form1.datasetFileExtension;
                ret = SaveDatasetToFile(ds, filename, includeSchema, ShowMessageBox);
                if (ret)
                {
                    ((uc_Menu)((Form1)this.ParentForm).pnMenu.Controls[0]).AddElementToProjectTables(dsLogicalName, filename);
                    ret = AddTableInfoToProjectFile(dsLogicalName, _sourceFileName, _sourceObject, _sqlText);
                }
            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("ErrorFound") + ":: AddDatasetToTables " + ex.Message);
                ret = false;
            }

            return ret;
        }
        internal bool AddDatasetToTables(System.Data.DataSet ds, string dsLogicalName, bool includeSchema, bool ShowMessageBox, string _sourceFileName, string _sourceObject)
        {
            bool ret = true;
            string filename = "";
            try
            {
                filename = Form1.CurrentProject.projectFolder + "\\" + dsLogicalName + "." + Form1.datasetFileExtension;
                ret = SaveDatasetToFile(ds, filename, includeSchema, ShowMessageBox);
                if (ret)
                {
                    ((uc_Menu)((Form1)this.ParentForm).pnMenu.Controls[0]).AddElementToProjectTables(dsLogicalName, filename);
                    ret = AddTableInfoToProjectFile(dsLogicalName, _sourceFileName, _sourceObject);
                }
            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("ErrorFound") + ":: AddDatasetToTables " + ex.Message);
                ret = false;
            }

            return ret;
        }

        internal bool SaveDatasetToFile(DataSet ds, string filename, bool includeSchema, bool ShowMessageBox)
        {
            bool ret = true;
            if (ds == null)
                return false;

            try
            {
                if (!ds.Tables[0].Columns.Contains(Form1.dm("DBImport.Controls.uc_Base.SaveDatasetToFile.TableColAllEntries")))
                {
                    String TableColAllEntries = Form1.dm("DBImport.Controls.uc_Base.SaveDatasetToFile.TableColAllEntries");
                    DataColumn c1 = new DataColumn(TableColAllEntries, typeof(System.String));
                    c1.DefaultValue = TableColAllEntries;
                    ds.Tables[0].Columns.Add(c1);
                }
                if (includeSchema)
                    ds.WriteXml(filename, System.Data.XmlWriteMode.WriteSchema);
                else
                    ds.WriteXml(filename);
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("SaveDatasetToFileOK") + " : " + filename);
            }
            catch (Exception ex)
            {
                ret = false;
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("An error occurred while saving the file") + ": " + ex.Message);
                System.Windows.Forms.MessageBox.Show(Form1.dm("An error occurred while saving the file") + ": " + ex.Message, Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            if (ShowMessageBox && ret)
                System.Windows.Forms.MessageBox.Show(Form1.dm("The current data were coppied as") + " " + filename + " \n", Form1.dm("File Save"));
            return ret;
        }

        internal DataSet ReadDatasetFromFile(string filename)
        {
            try
            {
                DataSet dataset = new DataSet();
                dataset.ReadXml(filename, XmlReadMode.Auto);
                return dataset;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Form1.dm("The path of the file is not correct") + ": " + ex.Message, Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
        }

        internal bool AddMappingToproject(string SourceTable, string SourceField, string DestinationTable, string DestinationField, string DestinationFieldType, bool IsLovMapping, bool IsRequired, string MappingFileName, string MappingLogicalName, bool ShowMessageBox)
        {
            bool ret = true;
            try
            {
                ret = AddMappingInfoToProjectFile(SourceTable, SourceField, DestinationTable, DestinationField, DestinationFieldType, IsLovMapping, IsRequired, MappingFileName, MappingLogicalName, false);
                if (ret)
                    Form1.CurrentProject.Log.WriteTolog(DBImport.Classes.c_log.logType.Info, Form1.dm("TheMappingProcedureWasSuccessful") + ": SourceTable [" + SourceTable + "]: SourceField [" + SourceField + "]: DestinationTable [" + DestinationTable + "]: DestinationField [" + DestinationField + "]: IsLovMapping [" + IsLovMapping.ToString() + "]: IsRequired [" + IsRequired.ToString() + "]");
                else
                {
                    Form1.CurrentProject.Log.WriteTolog(DBImport.Classes.c_log.logType.Error, Form1.dm("TheMappingProcedureOccuredAnError") + ": SourceTable [" + SourceTable + "]: SourceField [" + SourceField + "]: DestinationTable [" + DestinationTable + "]: DestinationField [" + DestinationField + "]: IsLovMapping [" + IsLovMapping.ToString() + "]: IsRequired [" + IsRequired.ToString() + "]");
                    System.Windows.Forms.MessageBox.Show(Form1.dm("TheMappingProcedureOccuredAnError"), Form1.dm("error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        //------------------------------
        //if there is a query in the project with the same destination table, connection string and sql text do not do anything, if not then add it
        private bool AddTableInfoToProjectFile(string tableName, string _sourceFilePath, string _sourceObject, string _sqlText)
        {
            bool exists = false;
            int i = 0;
            bool ret = true;
            try
            {
                Classes.c_projectTable tempProjectTable = new Classes.c_projectTable();
                tempProjectTable.name = tableName;
                tempProjectTable.CreatedDate = System.DateTime.Now.ToShortDateString();
                tempProjectTable.sourceFilePath = _sourceFilePath;
                tempProjectTable.sourceObject = _sourceObject;
                tempProjectTable.SQLText = _sqlText;

                string projectFileName = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;
                Form1.CurrentProject.tables.Add(tempProjectTable);
                tempProjectTable.UpdateXMLProjectDefinition(projectFileName);

                System.Collections.ArrayList queries = Form1.CurrentProject.queries;
                if (queries != null && queries.Count > 0)
                {
                    while (exists == false && i < queries.Count)
                    {
                        if (((Classes.c_query)queries[i]).DestinationTable.ToUpper() == tempProjectTable.name.ToUpper() && ((Classes.c_query)queries[i]).ConnectionString.ToUpper() == tempProjectTable.sourceFilePath.ToUpper() && ((Classes.c_query)queries[i]).SQLText.ToUpper() == _sqlText.ToUpper())
                        {
                            exists = true;
                        }
                        else { i++; }
                    }
                    if (!exists) { AddQueryInfoToProjectFile(tableName, _sourceFilePath, _sqlText); }
                }
                else { AddQueryInfoToProjectFile(tableName, _sourceFilePath, _sqlText); }

                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("AddTableInfoToProjectFile", tableName));

            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("AddTableInfoToProjectFileError", tableName) + ": Error" + ex.Message);
                ret = false;
            }
            return ret;
        }

        private bool AddTableInfoToProjectFile(string tableName, string _sourceFilePath, string _sourceObject)
        {
          
            bool ret = true;
            try
            {
                Classes.c_projectTable tempProjectTable = new Classes.c_projectTable();
                tempProjectTable.name = tableName;
                tempProjectTable.CreatedDate = System.DateTime.Now.ToShortDateString();
                tempProjectTable.sourceFilePath = _sourceFilePath;
                tempProjectTable.sourceObject = _sourceObject;

                string projectFileName = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;
                Form1.CurrentProject.tables.Add(tempProjectTable);
                tempProjectTable.UpdateXMLProjectDefinition(projectFileName);
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("AddTableInfoToProjectFile", tableName));

            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("AddTableInfoToProjectFileError", tableName) + ": Error" + ex.Message);
                ret = false;
            }
            return ret;
        }
        public bool AddQueryInfoToProjectFile(string _tableName, string _connectionString, string _sqlText)
        {
            bool ret = true;
            try
            {
                System.Collections.ArrayList queries = Form1.CurrentProject.queries;
                Classes.c_query tempProjectQuery = new Classes.c_query();
                tempProjectQuery.DestinationTable = _tableName;
                tempProjectQuery.ConnectionString = _connectionString;
                tempProjectQuery.SQLText = _sqlText;

                string projectFileName = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;
                Form1.CurrentProject.queries.Add(tempProjectQuery);
                tempProjectQuery.UpdateXMLProjectDefinition(projectFileName);
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("AddQueryInfoToProjectFile") + string.Format(" : '{0}'.", _sqlText));

            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("AddQueryInfoToProjectFileError") + ": Error" + ex.Message + " ::: " + string.Format("'{0}'.", _sqlText));
                ret = false;
            }

            return ret;
        }
        public bool AddQueryInfoToProjectFile(string _connectionString, string _sqlText)
        {           
            bool ret = true;
            try
            {
                System.Collections.ArrayList queries = Form1.CurrentProject.queries;
                Classes.c_query tempProjectQuery = new Classes.c_query();
                tempProjectQuery.ConnectionString = _connectionString;
                tempProjectQuery.SQLText = _sqlText;
                if (!queries.Contains(tempProjectQuery))
                {
                    string projectFileName = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;
                    Form1.CurrentProject.queries.Add(tempProjectQuery);
                    tempProjectQuery.UpdateXMLProjectDefinition(projectFileName);
                }
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("AddQueryInfoToProjectFile") + string.Format(" : '{0}'.", _sqlText));
            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("AddQueryInfoToProjectFileError") + ": Error" + ex.Message + " ::: " + string.Format("'{0}'.", _sqlText));
                ret = false;
            }

            return ret;
        }

        public bool AddMappingInfoToProjectFile(string SourceTable, string SourceField, string DestinationTable, string DestinationField, string DestinationFieldType, bool IsLovMapping, bool IsRequired, string MappingFileName, string MappingLogicalName, bool hasExecutedOK)
        {
            bool ret = true;
            try
            {
                Classes.c_mapping tempProjectMapping = new Classes.c_mapping();
                tempProjectMapping.SourceTable = SourceTable;
                tempProjectMapping.SourceField = SourceField;
                tempProjectMapping.DestinationTable = DestinationTable;
                tempProjectMapping.DestinationField = DestinationField;
                tempProjectMapping.DestinationFieldType = DestinationFieldType;
                tempProjectMapping.IsLovMapping = IsLovMapping;
                tempProjectMapping.IsRequired = IsRequired;
                tempProjectMapping.MappingFileName = MappingFileName;
                tempProjectMapping.MappingLogicalName = MappingLogicalName;
                tempProjectMapping.HasExecutedOK = hasExecutedOK;

                string projectFileName = Form1.projectFilePath + Form1.CurrentProject.name + "." + Form1.projectFileExtension;

                tempProjectMapping.UpdateXMLProjectDefinition(projectFileName);
                Form1.CurrentProject.mappings.Add(tempProjectMapping);
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Info, Form1.dm("AddMappingInfoToProjectFile") + " : " + tempProjectMapping.SourceTable + "::" + tempProjectMapping.SourceField + " -> " + tempProjectMapping.DestinationTable + "::" + tempProjectMapping.DestinationField + "[" + Form1.dm("IsRequired") + ":" + tempProjectMapping.IsRequired.ToString() + " " + Form1.dm("IsLovMapping") + ":" + tempProjectMapping.IsLovMapping.ToString() + "]");
            }
            catch (Exception ex)
            {
                Form1.CurrentProject.Log.WriteTolog(Classes.c_log.logType.Error, Form1.dm("AddMappingInfoToProjectFileError") + ": Error" + ex.Message + " ::: " + SourceTable + "::" + SourceField + " -> " + DestinationTable + "::" + DestinationField + "[" + Form1.dm("IsRequired") + ":" + IsRequired.ToString() + " " + Form1.dm("IsLovMapping") + ":" + IsLovMapping.ToString() + "]");
                ret = false;
            }
            return ret;
        }

        
		#endregion
    }
}
