/*
 * Non-generic comparers for Array.Sort: by string length, by int value, and by the number after a
 * three-letter prefix.
 */
using System;
using System.Collections;
using Extensions.Collections;

namespace HeartToHeart4.Common
{
	/// <summary>
	/// 文字列長ソートのため
	/// </summary>
	public class StrlenComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			String s1 = (String)x;
			String s2 = (String)y;
			return s1.Length - s2.Length;
		}
	}

	/// <summary>
	/// int ソートのため
	/// </summary>
	public class IntComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return (int)x - (int)y;
		}
	}

	/// <summary>
	/// COM ソートのため
	/// </summary>
	public class ComComparer: System.Collections.IComparer
	{
		public int Compare(Object x, Object y) 
		{		
			return GetPortNo( (string)x ) - GetPortNo( (string)y );
		}

		private int GetPortNo( string s )
		{
			// COM12 gives 12; strings of three characters or fewer give -1 and so sort first.
			if( s.Length > 3 )
				return Convert.ToInt32( s.Substring( 3, s.Length - 3 ) );

			return -1;
		}
	}
}
