/*
 * XML shapes for a ProductInfo file listing products. Each product has a name, a version, a
 * Product_Tag value, a list of string tags, and flags for CSV export, sending to the database and
 * exporting to a file.
 */
using System;
using System.Collections;
using System.Xml;

namespace DBImport.Classes
{
    [System.Xml.Serialization.XmlRootAttribute("ProductInfo", Namespace = "", IsNullable = false)]
    public class c_ProductInfo
    {
        [System.Xml.Serialization.XmlArray("Products"), System.Xml.Serialization.XmlArrayItem("Product", typeof(c_ProductInfoItem))]
        public ArrayList products = new ArrayList();
    }

    [System.Xml.Serialization.XmlRootAttribute("Product", Namespace = "", IsNullable = false)]
    public class c_ProductInfoItem
    {
        public string ProductName;
        public string Version;
        public Product_Tag Tag;
        public bool AllowExportInCSV;
        public bool AllowSendToDatabase;
        public bool AllowExportToFile;

        [System.Xml.Serialization.XmlArray("Tags"), System.Xml.Serialization.XmlArrayItem("Tag", typeof(string))]
        public ArrayList Tags = new ArrayList();
    }
}
