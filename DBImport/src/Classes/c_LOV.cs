/*
 * Serializable description of a value-list mapping: the source and destination table and field,
 * the master table with its value and description fields, and a Mappings list.
 */
using System;
using System.Collections;

namespace DBImport.Classes
{
    [Serializable]
    public class c_LOV
    {
        public string name;
        public string filename;
        public string dataSourceTable;
        public string dataSourceField;
        public string dataDestinationTable;
        public string dataDestinationField;        
        public string LOVtableName;//the master DB table containing the right data
        public string LOVValueField;//the field containing the value
        public string LOVDescriptionField;//a field containing a free description

        [System.Xml.Serialization.XmlArray("Mappings"), System.Xml.Serialization.XmlArrayItem("mapping", typeof(c_LOVmapping))]
        public ArrayList Mappings = new ArrayList();
    }

    /// <summary>
    /// One value-list entry: the id and description it resolves to, whether it exists in the master
    /// table, and the source values under mappedValues that map to it.
    /// </summary>
    [Serializable]
    public class c_LOVmapping {
       
        public bool ExistsInLOVtable;
        public string LOVdescription;
        public string LOVid;

        [System.Xml.Serialization.XmlArray("mappedValues"), System.Xml.Serialization.XmlArrayItem("value", typeof(string))]
        public ArrayList mappedValues = new ArrayList();
    }
}
