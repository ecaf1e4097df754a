/*
 * Data shapes for reading and writing a named word list as XML with XmlSerializer: a
 * CleverDictionary root with name, description and an Items array whose Item entries each pair
 * word2match and inputWord with a targetEntity.
 */
using System.Collections;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRootAttribute("CleverDictionary", Namespace = "", IsNullable = false)]
    public class c_CleverDictionary
    {
        public string name;
        public string description;
        [System.Xml.Serialization.XmlArray("Items"), System.Xml.Serialization.XmlArrayItem("Item", typeof(c_CleverDictionaryItem))]
        public ArrayList items = new ArrayList();
    }

    [System.Xml.Serialization.XmlRootAttribute("Item", Namespace = "", IsNullable = false)]
    public class c_CleverDictionaryItem
    {
        public string word2match;
        public string inputWord;
        public string targetEntity;
    }
}
