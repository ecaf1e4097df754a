/*
 * Describes an external plugin by module file, class name and method name, and runs it against a
 * data set. LoadAndExecutePlugin stores its inputs and the project settings, loads the module and
 * finds the class by its short name. It builds an instance through IPluginInterface, hands it the
 * data and connection details (its Info is PluginInfoMessage), and invokes the method with no
 * arguments. Afterwards the plugin's Messages end up in messages and its Pre/After/Post DDLs in
 * PreDDLs/AfterDDLs/PostDDLs, and any failure becomes a single error message and sets
 * AbortOperationAfterExecution.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using PluginInterfaceNS;
using DBImport.Data.VB;
using DBImport.Classes;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRoot("Plugin", Namespace = "", IsNullable = false)]
    public class c_PlugIn
    {
        //Beginning of serialized data
        public string ModuleName;
        public string TypeName;
        public string MethodName;
        public string PluginInfoMessage;
        //Beginning of non-serialized data
        [System.Xml.Serialization.XmlIgnore]
        public string DbConnectionString;
        [System.Xml.Serialization.XmlIgnore]
        public string RelatedDBTable;
        [System.Xml.Serialization.XmlIgnore]
        public string Info;
        [System.Xml.Serialization.XmlIgnore]
        public string LogistPlanType;
        [System.Xml.Serialization.XmlIgnore]
        public string LogistAnalyticPlanType;
        /// <summary>
        /// This is the same DataSet object the caller passed in and the plugin receives, so changes
        /// the plugin makes to it are visible here and to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DataSet Data;
        /// <summary>
        /// Only the exception handlers below set this to true; nothing in this class sets it back
        /// to false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AbortOperationAfterExecution;
        /// <summary>
        /// If the plugin modifies the data in Data, it must set this field to true
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool isDataAltered;
        [System.Xml.Serialization.XmlIgnore]
        public SortedList messages;
        /// <summary>
        /// Pre Instructions collection gathered by accessing the plugin
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ArrayList PreDDLs;
        /// <summary>
        /// After Instructions collection gathered by accessing the plugin
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ArrayList AfterDDLs;
        /// <summary>
        /// Post Instructions collection gathered by accessing the plugin
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ArrayList PostDDLs;


        public c_PlugIn()
        {}

        /// <summary>
        /// This method basically loads the dll specified and executes it.
        /// </summary>
        public void LoadAndExecutePlugin(DataSet Data, string dbConnectionString, string RelatedDBTable)
        {
            // These are declared outside the try so that the handlers and the finally block can
            // tell how far loading got: plugIn stays null unless an instance was created.
            Assembly assembly = null;
            Type type = null;
            MethodInfo method = null;
            IPluginInterface plugIn = null;
            try
            {
                this.Data = Data;
                this.DbConnectionString = dbConnectionString;
                this.RelatedDBTable = RelatedDBTable;
                // The plugin receives the definition's PluginInfoMessage as its Info.
                this.Info = this.PluginInfoMessage;
                this.LogistPlanType = Form1.CurrentProject.logistPlanType;
                this.LogistAnalyticPlanType = Form1.CurrentProject.logistAnalyticPlanType;

                //Load a DLL in memory...
                assembly = Assembly.LoadFile(Vars.defaultAppPath + Form1.pluginFilePath + this.ModuleName);

                // The path is a plain join of Vars.defaultAppPath, Form1.pluginFilePath and
                // ModuleName. LoadFile throws rather than returning null when the file is missing
                // or the path is not absolute, so such failures reach the general handler.
                if (assembly != null)
                {
                    //Get the Type we need (its a class)...
                    foreach (Type t in assembly.GetTypes())
                    {
                        //Check if this type is exactly the type we need
                        if (t.IsClass == true && t.Name == this.TypeName)
                        {
                            // The first class whose short name equals TypeName is taken, even if
                            // other namespaces in the module hold a class of the same name.
                            type = t;
                            break;
                        }
                    }
                
                    //Check if we have the class...      
                    if (type != null)
                    {                        

                        //Get the method we need...
                        method = type.GetMethod(this.MethodName);
                        // If the class or the method is not found, the run ends with no exception
                        // and no message, and messages keeps whatever it held before.
                        if (method != null)
                        {
                            //Build an instance of the object...
                            plugIn = (IPluginInterface)assembly.CreateInstance(type.FullName);

                            //Send some data...
                            plugIn.Data = Data;
                            // The instance already exists at this point. CreateInstance needs a
                            // public parameterless constructor, and the cast needs
                            // IPluginInterface; if either fails, the general handler runs with
                            // plugIn still null.
                            plugIn.ConnectionString = this.DbConnectionString;
                            plugIn.RelatedDBTable = this.RelatedDBTable;
                            plugIn.Info = this.Info;
                            plugIn.LogistPlanType = this.LogistPlanType;
                            // Invoke passes no arguments, so the method has to take none, and
                            // anything it throws arrives wrapped in a TargetInvocationException.
                            plugIn.LogistAnalyticPlanType = LogistAnalyticPlanType;
                            //Now invoke it...                       
                            method.Invoke(plugIn, null);                           
                        }                       

                    }
                }
            }
            catch (PluginInterfaceNS.PluginException pgiplex)
            {                // Capture un excepcion de los plugin (interfaz dbimport

                // Gives the instance a message list, so the error added below is kept in
                // plugIn.Messages and copied to messages by the finally block.
                if (plugIn != null && plugIn.Messages == null)
                        plugIn.Messages = new SortedList();
                SortedList errorMessages = plugIn != null ? plugIn.Messages : new SortedList();
                ArrayList rowArray = new ArrayList();

                System.Text.StringBuilder errStr = new System.Text.StringBuilder();
                Exception pglexHandler = pgiplex;
                // Joins the messages of the exception and its inner exceptions. For an outer "Load
                // failed" wrapping "Bad row", the text becomes "Load failed -> Bad row".
                while (pglexHandler != null)
                {
                    if (errStr.Length > 0) errStr.Append(" -> ");
                    errStr.Append(pglexHandler.Message);
                    pglexHandler = pglexHandler.InnerException;
                }

                rowArray.Add(new PluginInterfaceNS.PluginMessage(errStr.ToString(), PluginInterfaceNS.PluginMessage.Message_Type.Error, -1));                
                ArrayList existingRow = errorMessages[-1] as ArrayList;
                if (existingRow != null)
                    existingRow.AddRange(rowArray);
                else
                    errorMessages[-1] = rowArray;
                // Without an instance there is no plugin list to fill, so the new list becomes
                // messages directly; with one, the finally block copies plugIn.Messages.
                if (plugIn == null)
                    messages = errorMessages;

                //plugIn Manager.All plugInputs run on a transaction. If something goes 
                //we have to abort it...
                this.AbortOperationAfterExecution = true;
            }
            catch (Exception ex)
            {                // Capture un excepcion de los plugin (personalizados)

                // This handles any other exception the same way. Failures inside the invoked
                // method land here because Invoke wraps them, and the inner-exception walk still
                // brings out the plugin's own text.
                if (plugIn != null && plugIn.Messages == null)
                    plugIn.Messages = new SortedList();
                SortedList errorMessages = plugIn != null ? plugIn.Messages : new SortedList();
                ArrayList rowArray = new ArrayList();

                System.Text.StringBuilder errStr = new System.Text.StringBuilder();
                Exception pglexHandler=ex;
                while (pglexHandler != null)
                {
                    if (errStr.Length > 0) errStr.Append(" -> ");
                    errStr.Append(pglexHandler.Message);
                    pglexHandler = pglexHandler.InnerException;
                }
                    
                rowArray.Add(new PluginInterfaceNS.PluginMessage(errStr.ToString(), PluginInterfaceNS.PluginMessage.Message_Type.Error, -1));
                ArrayList existingRow = errorMessages[-1] as ArrayList;
                if (existingRow != null)
                    existingRow.AddRange(rowArray);
                else
                    errorMessages[-1] = rowArray;
                if (plugIn == null)
                    messages = errorMessages;
                //plugIn Manager.All plugInputs run on a transaction. If something goes 
                //we have to abort it...
                this.AbortOperationAfterExecution = true;
            }
            finally
            {
                // Runs after either handler or a normal return. When an instance exists, messages
                // always ends up as the plugin's own list, including any error added above, and
                // the DDL lists as the plugin left them.
                if (plugIn != null)
                {
                    messages = plugIn.Messages;
                    PreDDLs = plugIn.PreDDLs;
                    AfterDDLs = plugIn.AfterDDLs;
                    PostDDLs = plugIn.PostDDLs;
                }
            }
        }//method
    }//class
}
