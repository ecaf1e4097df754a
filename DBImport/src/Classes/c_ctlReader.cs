/*
 * Reads a field-definition XML file into memory. The constructor loads the document and takes the
 * Encoding, MatchedRows and FirstRowHasFieldNames attributes from the first ImportText element. It
 * then turns each child of that element's ImportText.Fields node into a c_ctlReaderImportField and
 * adds it to ImportFields in document order. All values stay as raw strings; only
 * FirstRowHasFieldNames is converted, and only when it is read.
 */
using System.Xml;
using System.Collections;

namespace DBImport.Classes
{
    public class c_ctlReader
    {
        public string Encoding;
        public string MatchedRows;
        private string firstRowHasFieldNames;

        public bool FirstRowHasFieldNames
        {
            get
            {
                // The comparison is case-sensitive: only the exact text "true" gives true, so
                // "True", "1" or a missing value all give false.
                if (firstRowHasFieldNames == "true")
                    return true;
                else
                    return false;
            }
        }
        public string Delimiter;

        public System.Collections.ArrayList ImportFields;

        public c_ctlReader(string filename)
        {
            // The list is created before loading, so ImportFields is an empty list rather than
            // null when the file cannot be loaded.
            ImportFields = new System.Collections.ArrayList();
            XmlDocument xmldoc = cS_Data.LoadxmlFileName(filename);
            if (xmldoc != null)
            {
                XmlNode importTextNode = (XmlNode)xmldoc.GetElementsByTagName("ImportText").Item(0);
                // These three attributes must exist on the first ImportText element; if one is
                // missing, reading its Value throws.
                this.Encoding = (importTextNode.Attributes["Encoding"].Value);
                this.MatchedRows = (importTextNode.Attributes["MatchedRows"].Value);
                this.firstRowHasFieldNames = (importTextNode.Attributes["FirstRowHasFieldNames"].Value);

                //Structure for Fields
                XmlNodeList XmlFieldsNodes = (XmlNodeList)importTextNode.SelectSingleNode("ImportText.Fields").ChildNodes;
                foreach (XmlNode child in XmlFieldsNodes)
                {
                    c_ctlReaderImportField tmpc_ctlReaderImportField = new c_ctlReaderImportField();
                    // Each attribute here is optional; one that is absent leaves the matching
                    // property null rather than empty.
                    if (child.Attributes["Name"] != null)
                        tmpc_ctlReaderImportField.Name = (child.Attributes["Name"].Value);
                    else
                        tmpc_ctlReaderImportField.Name = null;

                    if (child.Attributes["Native"] != null)
                        tmpc_ctlReaderImportField.Native = (child.Attributes["Native"].Value);
                    else
                        tmpc_ctlReaderImportField.Native = null;

                    if (child.Attributes["Direction"] != null)
                        tmpc_ctlReaderImportField.Direction = (child.Attributes["Direction"].Value);
                    else
                        tmpc_ctlReaderImportField.Direction = null;

                    if (child.Attributes["Expression"] != null)
                        tmpc_ctlReaderImportField.Expression = (child.Attributes["Expression"].Value);
                    else
                        tmpc_ctlReaderImportField.Expression = null;

                    if (child.Attributes["IsKeyColumn"] != null)
                        tmpc_ctlReaderImportField.IsKeyColumn = (child.Attributes["IsKeyColumn"].Value);
                    else
                        tmpc_ctlReaderImportField.IsKeyColumn = null;

                    // Fields keep the order their elements have in the file.
                    this.ImportFields.Add(tmpc_ctlReaderImportField);
                }
            }
        }
    }

    public class c_ctlReaderImportField
    {
        public string Name;
        public string Native;
        public string Direction;
        public string IsKeyColumn;
        public string Expression;
    }
}
