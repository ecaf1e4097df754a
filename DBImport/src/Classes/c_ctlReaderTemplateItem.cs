/*
 * One field of an import template, serialized as an Item element. It holds the field's name,
 * default value, length limit and required flag, and whether it is calculated or left out of
 * inserts. For value-list fields it also holds the table, key, code, description, condition, order
 * and dictionary used to look values up.
 */
using System.Collections;
using System.Xml;
using DBImport.Data.VB;
using DBImport.Classes;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRootAttribute("Item", Namespace = "", IsNullable = false)]
    public class c_ctlReaderTemplateItem
    {
        public string Name;
        public string Description;
        public string DefaultValue;
        public bool IsRequiredField;
        public bool LOV2DBImportIsProhibited;
        public int FieldMaxLength;
        public bool IsLovField;
        public bool IsLovAnEnum;
        public string firstLovDscrFieldDescription;
        public string secondLovDscrFieldName;
        public string secondLovDscrFieldDescription;
        public string secondLovDscrFieldDefaultValue;
        public string Lovtable;
        public string LovCdFieldName;
        public string LovKeyFieldName;
        public string LovDscrFieldName;
        public string LovCondition;
        public string LovOrderBy;
        public string LovExtraFieldNamesAndValues;
        public string LovDictionary;
        public string LovInfoTable;
        public bool IsOmittedFieldFromInsert;
        public bool IsCalculatedField;
        public string CalculatedFieldFormula;

        /// <summary>
        /// Unlike the ArrayLists in the other classes, this one has no initializer, so it is null
        /// until it is set or deserialized.
        /// </summary>
        [System.Xml.Serialization.XmlArray("Dependencies"), System.Xml.Serialization.XmlArrayItem("Dependency", typeof(c_ctlReaderTemplateExternalDependency))]
        public ArrayList ExternalTableDependency;
    }
}
