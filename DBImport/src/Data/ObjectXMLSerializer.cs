/*
 * Saves an object to an XML file and reads it back with XmlSerializer. The object passed to Load
 * only gives the type to read; the object read from the file is returned. A missing or unreadable
 * file, or a type XmlSerializer cannot handle, throws to the caller.
 */
using System.IO;
using System.Xml.Serialization;

namespace DBImport.Data.Csharp
{
    public class ObjectXMLSerializer
    {
        public object Load(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return serializer.Deserialize(stream);
            }
        }

        // Replaces the file when it exists; true once it is written.
        public bool Save(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                serializer.Serialize(stream, obj);
            }
            return true;
        }
    }
}
