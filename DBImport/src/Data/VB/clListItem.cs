/*
 * Pairs a display string with an integer ID. ToString returns the string, so any list that shows
 * items through ToString displays Value, and ID stays attached to the item.
 */
namespace DBImport.Data.VB
{
	public class clListItem
	{

		private string mstrValue;
		private int mintID;

		public clListItem() : base()
		{
		}

		public clListItem(string strValue, int intID) : base()
		{
			mstrValue = strValue;
			mintID = intID;
		}

		public string Value
		{
			get
			{
				return mstrValue;
			}
			set
			{
				mstrValue = value;
			}
		}

		public int ID
		{
			get
			{
				return mintID;
			}
			set
			{
				mintID = value;
			}
		}


		public override string ToString()
		{
			return mstrValue;
		}
	}
}
