/*
 * Describes an entity as a name, a description and a fields list. Each c_field gives a display
 * name, description, database column, column type and table. Both types carry XmlSerializer
 * attributes and are marked Serializable.
 */
using System;
using System.Collections;

namespace DBImport.Classes
{
    [Serializable]
    public class c_entity
    {
        public string name;
        public string description;
        [System.Xml.Serialization.XmlArray("fields"), System.Xml.Serialization.XmlArrayItem("field", typeof(c_field))]
        public ArrayList fields = new ArrayList();
    }

    [Serializable]
    public class c_field
    {
        public string displayName;
        public string description;
        public string dbName;
        public fieldTypes dbFieldType;
        public string dbTable;
    }
}
