/*
 * Serializable settings for a delimited text file, by default one line per record, with each
 * record ending at a newline.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;


namespace DBImport.Classes.DelimitedParser
{        
        [Serializable]
        public class c_delimitedFile
        {
            public string name;
            public string description;
            public string fileName;
            public int linesPerRecord = 1;
            public string nextRecordSymbol = "\n";
        }
}
