/*
 * Defines a template that XmlSerializer writes under a template root element, with name,
 * description and an entities list stored as entity elements of type c_entity.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace DBImport.Classes
{
    [XmlRootAttribute("template", Namespace = "", IsNullable = false)]
    public class c_template
    {
        
        public String name;
        public String description;

        [XmlArray("entities")]
        [XmlArrayItem("entity", typeof(c_entity))]
        public ArrayList entities = new ArrayList();


        public c_template()
        {
           
        }


    
    }
}
