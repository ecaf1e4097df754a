/*
 * One extra field written with each value imported into a value-list table: the field's name, its
 * .NET type name in the destination table and the value to write, where {key} and {cd} stand for
 * the imported key and {dscr} for its description.
 */
namespace DBImport.Data.Csharp
{
    public class LovExtraField
    {
        public string FieldType;
        public string FieldName;
        public string FieldValue;

        public LovExtraField(string fieldType, string fieldName, string fieldValue)
        {
            FieldType = fieldType;
            FieldName = fieldName;
            FieldValue = fieldValue;
        }
    }
}
