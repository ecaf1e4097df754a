/*
 * Splits a string on single spaces and rebuilds it with its words ordered from shortest to
 * longest, joined by one space. Each word is wrapped in a StrElement and sorted in an ArrayList by
 * StringReordererComparer.
 */
using System;
using System.Collections;
using System.Text;

namespace DBImport.Classes {

	public struct StrElement {
		public int pos;
		public int len;
		public string str;
	}

	public class StringReordererComparer : IComparer {

		/// <summary>
		/// Orders by len alone and never reads pos. ArrayList.Sort is not stable, so words of equal
		/// length may come out in any order.
		/// </summary>
		public int Compare(object x, object y) {
				
			if ( ((StrElement)x).len < ((StrElement)y).len )
				return -1;
			if ( ((StrElement)x).len > ((StrElement)y).len )
				return 1;
			else 
				return 0;
		}

	}

	public class StringReorderer {
		private string originalString;
		private ArrayList lstElems;

		public StringReorderer( string inputStr ) {
				originalString = inputStr;
		}
		
		public string ReOrderString() {

				string[] cpWords = originalString.Split( ' ' );
				int nWords = cpWords.Length;
						
				StringBuilder sb = new StringBuilder( nWords );

				// Insert the elements to a sorted list
				lstElems = new ArrayList( nWords );
				for ( int i = 0; i < nWords; i++ )
				{
						StrElement el;
						el.pos = i;
						el.len = cpWords[ i ].Length;
						el.str = cpWords[ i ];
						lstElems.Add(el);
				}

				System.Collections.IComparer ccomp = new StringReordererComparer();
				lstElems.Sort( ccomp );

				foreach ( StrElement el in lstElems )
				{
						sb.Append( string.Format( "{0} ", el.str ) );
				}

				// Each word was followed by a space, so Trim drops the last one: "ccc a bb"
				// becomes "a bb ccc".
				return sb.ToString().Trim();
		}

	}
}
