/*
 * Holds one field mapping from a source table and field to a destination table and field, with
 * flags for value-list and required fields and for whether the mapping ran.
 * UpdateXMLProjectDefinition writes the mapping into a project XML file: it loads the file, adds a
 * mapping element under the first mappings element, and saves the file back to the same path.
 */
using System;
using System.Xml;

namespace DBImport.Classes
{
    /// <summary>
    /// Represents a mapping between a source DBTable.SourceField -> DestinationTable.DestinationField    
    /// </summary>
    public class c_mapping
    {
        public string SourceTable;
        public string SourceField;
        public string DestinationTable;
        public string DestinationField;
        public string DestinationFieldType;
        public string MappingFileName = "";
        public string MappingLogicalName = "";
        public bool IsLovMapping;
        public bool IsRequired;
        public bool HasExecutedOK;

        /// <summary>
        /// Describes the name of the mapping, by concatenating the name of the destination table
        /// with the destination field
        /// </summary>
        public string mappingName
        {
            get
            {
                // For example, DestinationTable "Orders" and DestinationField "Total" give
                // "Orders_Total"; a null part simply becomes empty.
                return (DestinationTable + "_" + DestinationField);
            }
        }
      
      
        /// <summary>
        /// Returns true on success and false if any step throws, such as a missing file, invalid
        /// XML or no mappings element; the exception is not rethrown.
        /// </summary>
        public bool UpdateXMLProjectDefinition(string projectFileName)
        {
            bool OpIsOK = true;
            try {
                #region 
                XmlDocument xmldocProject = new XmlDocument();
                xmldocProject.Load(projectFileName);

                // Only the first mappings element is used. If there is none this is null, the
                // AppendChild call further down throws, and the method returns false.
                XmlNode propertiesNodesNode = (XmlNode)xmldocProject.GetElementsByTagName("mappings").Item(0);

                // Each call adds a new element without looking for an existing one, so saving the
                // same mapping twice gives two mapping entries.
                XmlElement currentMappingElement = xmldocProject.CreateElement("", "mapping", "");
                currentMappingElement.InnerText = "";

                //Mapping name
                XmlElement MappingName = xmldocProject.CreateElement("", "mappingName", "");
                MappingName.InnerText = this.mappingName;
                // Child elements go in a fixed order: mappingName, the source and destination
                // names, the type, the two flags, the file and logical names, then HasExecutedOK.
                currentMappingElement.AppendChild(MappingName);

                //SourceTable
                XmlElement SourceTable = xmldocProject.CreateElement("", "SourceTable", "");
                SourceTable.InnerText = this.SourceTable;
                currentMappingElement.AppendChild(SourceTable);

                //SourceField
                XmlElement SourceField = xmldocProject.CreateElement("", "SourceField", "");
                SourceField.InnerText = this.SourceField;
                currentMappingElement.AppendChild(SourceField);

                //Destination Table
                XmlElement DestinationTable = xmldocProject.CreateElement("", "DestinationTable", "");
                DestinationTable.InnerText = this.DestinationTable;
                currentMappingElement.AppendChild(DestinationTable);

                //Destination Field
                XmlElement DestinationField = xmldocProject.CreateElement("", "DestinationField", "");
                DestinationField.InnerText = this.DestinationField;
                currentMappingElement.AppendChild(DestinationField);

                //Destination Field Type
                XmlElement DestinationFieldType = xmldocProject.CreateElement("", "DestinationFieldType", "");
                DestinationFieldType.InnerText = this.DestinationFieldType;
                currentMappingElement.AppendChild(DestinationFieldType);

                //Is LOV field?
                XmlElement isLovMapping = xmldocProject.CreateElement("", "IsLovMapping", "");
                // Booleans are written in lowercase, "true" or "false", rather than as "True" or
                // "False".
                isLovMapping.InnerText = this.IsLovMapping.ToString().ToLower();
                currentMappingElement.AppendChild(isLovMapping);

                //Is Required field?
                XmlElement isRequired = xmldocProject.CreateElement("", "IsRequired", "");
                isRequired.InnerText = this.IsRequired.ToString().ToLower();
                currentMappingElement.AppendChild(isRequired);

                //MappingFileName
                XmlElement mappingFileName = xmldocProject.CreateElement("", "MappingFileName", "");
                mappingFileName.InnerText = this.MappingFileName;
                currentMappingElement.AppendChild(mappingFileName);

                //MappingLogicalName
                XmlElement mappingLogicalName = xmldocProject.CreateElement("", "MappingLogicalName", "");
                mappingLogicalName.InnerText = this.MappingLogicalName;
                currentMappingElement.AppendChild(mappingLogicalName);
 
                //HasExecutedOK
                XmlElement HasExecutedOK = xmldocProject.CreateElement("", "HasExecutedOK", "");
                HasExecutedOK.InnerText = this.HasExecutedOK.ToString().ToLower();
                currentMappingElement.AppendChild(HasExecutedOK);

                propertiesNodesNode.AppendChild(currentMappingElement);

                // This overwrites the project file. It is reached only if every earlier step
                // succeeded, so a failure leaves the file as it was.
                xmldocProject.Save( projectFileName);


            #endregion
                }
            catch (Exception ex) { 
                string m = ex.Message;
                OpIsOK = false;
            }
            return OpIsOK;
        }
    }
}
