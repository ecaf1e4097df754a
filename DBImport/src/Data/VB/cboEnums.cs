namespace DBImport.Data.VB
{
	public static class cboEnums
	{

		//Kind of database a statement is written for

		public enum DATABASE_TYPE
		{
			MS_ACCESS,
			MSSQL,
			ORACLE
		}
	}
}
