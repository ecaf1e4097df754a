using System;
using System.Collections;


namespace DBImport.Data.VB
{
	public class clTable
	{

		//Table Object

		private string pTableName;
		public Hashtable pFields;

		public string VCTableName
		{
			get
			{
				return pTableName;
			}
			set
			{
				pTableName = value;
			}
		}

		public string pPrimaryKey;

		//Inserts field
		public void pInsertFieldInTable(clFields oclFields)
		{
			pFields.Add(oclFields.pColumnName.ToLower(), oclFields);
		}

		//Deletes field
		public void pDeleteFieldFromTable(clFields oclFields)
		{
			if (pFields.Count > 0)
				pFields.Remove(oclFields.pColumnName.ToLower());

		}

		//Count Table elements
		public int pCountElements()
		{
			return pFields.Count;
		}


		//Returns a field by name
		public clFields pReturnField(string fieldName)
		{
			return (clFields)pFields[fieldName];
		}

		public clTable(string tableName) : base()
		{
			pTableName = tableName;
			pFields = new Hashtable();
		}

		public int[] ReturnOrderedFields(ref string[] myValues)
		{
			//Returns the columns in the correct order
			//Sorting results in array myValues and at the same time int[]
			//array is sorted with the correct order in integers.

			int[] Result = new int[0];

			int elIndex = 0;
			Hashtable myFields = pFields;
			IDictionaryEnumerator tableEnumm = myFields.GetEnumerator();
			while (tableEnumm.MoveNext())
			{
				clFields fld = (clFields)tableEnumm.Value;
				Result = (int[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(Result, new int[elIndex + 1]);
				myValues = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(myValues, new string[elIndex + 1]);

				Result[elIndex] = fld.pColumnOrdinal;
				myValues[elIndex] = fld.pColumnName;

				elIndex += 1; //Increment Array dim by 1

			}

			Array.Sort(Result, myValues);

			return Result;

		}

	}
}
