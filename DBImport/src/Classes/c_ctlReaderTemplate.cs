/*
 * An import template stored as XML: the target table name, DDL text for the pre, post and after
 * stages, an external command with its arguments and follow-up query, tags, and the field list in
 * items. The field-definition file it names is read separately into ctlReader by InitctlReader.
 */
using System.Collections;
using System.Xml;
using DBImport.Data.VB;
using DBImport.Classes;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRootAttribute("template", Namespace = "", IsNullable = false)]
    public class c_ctlReaderTemplate
    {
        public string name;
        public string description;
        public string fieldDefinitionFileName;
        public string dbTableName;
        public bool IsHelperTemplate;

        public string PreDDL;
        public string PostDDL;
        public string AfterDDL;

        //External Process Operations
        public string BatchCmdToExec;
        public string QueryToExecAfterBatchCmd;
        public string ArgsForBatchCmd;

        /// <summary>
        /// This field is not serialized, so after a template is deserialized it stays null until
        /// InitctlReader is called.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public c_ctlReader ctlReader;

        /// <summary>
        /// Fields defined for the new dbtable to be created from the source data
        /// </summary>
        [System.Xml.Serialization.XmlArray("Items"), System.Xml.Serialization.XmlArrayItem("Item", typeof(c_ctlReaderTemplateItem))]
        public ArrayList items = new ArrayList();

        [System.Xml.Serialization.XmlArray("Tags"), System.Xml.Serialization.XmlArrayItem("Tag", typeof(string))]
        public ArrayList Tags = new ArrayList();

        public void InitctlReader()
        {
            // The path is a plain concatenation, so Form1.templateFilePath has to end with a
            // separator.
            ctlReader = new c_ctlReader(Form1.templateFilePath + fieldDefinitionFileName);
        }
    }
}
