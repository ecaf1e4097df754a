/*
 * The fields of a delimited text file, in the order they appear on each line: a field's name
 * becomes the column name, its type code the column type, and a quoted field must have every
 * value enclosed in quotes (other fields may have them or not).
 */
using System;
using System.Collections.ObjectModel;

namespace DBImport.FileParsers
{
    public class TextField
    {
        public string Name;
        public TypeCode DataType;
        public bool Quoted;

        public TextField(string name, TypeCode dataType, bool quoted)
        {
            Name = name;
            DataType = dataType;
            Quoted = quoted;
        }
    }

    public class TextFieldCollection : Collection<TextField>
    {
    }
}
