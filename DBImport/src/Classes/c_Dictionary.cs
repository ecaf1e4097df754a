/*
 * XML shapes for a named dictionary: a Dictionary root with name and description and an Items
 * array of Item entries, each pairing word2match with inputWord.
 */
using System.Collections;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRootAttribute("Dictionary", Namespace = "", IsNullable = false)]
    public class c_Dictionary
    {
        public string name;
        public string description;
        [System.Xml.Serialization.XmlArray("Items"), System.Xml.Serialization.XmlArrayItem("Item", typeof(c_DictionaryItem))]
        public ArrayList items = new ArrayList();
    }

    [System.Xml.Serialization.XmlRootAttribute("Item", Namespace = "", IsNullable = false)]
    public class c_DictionaryItem
    {
        public string word2match;
        public string inputWord;
    }
}
