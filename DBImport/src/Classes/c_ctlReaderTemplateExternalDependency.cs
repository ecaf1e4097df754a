/*
 * XML shape for one dependency of a template field on a field in another table, named by TableName
 * and FieldName.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRootAttribute("Dependency", Namespace = "", IsNullable = false)] 
    public class c_ctlReaderTemplateExternalDependency
    {
        public string TableName;
        public string FieldName;
    }
}
