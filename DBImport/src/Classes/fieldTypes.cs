/*
 * Enumerates three field kinds: integer, string and enumeration.
 */
namespace DBImport.Classes
{
    public enum fieldTypes
    {
        _integer,
        _string,
        _enum
    }
}
