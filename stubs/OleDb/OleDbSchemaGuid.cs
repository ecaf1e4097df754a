// Stands in for System.Data.OleDb.OleDbSchemaGuid: the schema rowsets the stand-in's
// OleDbConnection.GetOleDbSchemaTable answers (Tables, Columns, Catalogs).
namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("6a1f9e01-0d3b-4c11-9d51-0b1e0000a001");
        public static readonly Guid Columns = new Guid("6a1f9e01-0d3b-4c11-9d51-0b1e0000a002");
        public static readonly Guid Catalogs = new Guid("6a1f9e01-0d3b-4c11-9d51-0b1e0000a003");
    }
}
