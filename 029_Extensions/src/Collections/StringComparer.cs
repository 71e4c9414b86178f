/*
 * Compares two strings so that runs of digits are ordered by numeric value and every other
 * character by its char code, which puts COM3 before COM12. A null or non-string argument counts
 * as an empty string.
 */
#region using
using System;
using System.Collections;
#endregion

namespace Extensions.Collections
{
	/// <summary>
	/// 文字列中の数字の並びを数値として比べる比較子です。COM3はCOM12より前になります。
	/// </summary>
	public class StringComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			string a = x as string ?? string.Empty;
			string b = y as string ?? string.Empty;
			int i = 0, j = 0;
			while (i < a.Length && j < b.Length)
			{
				if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
				{
					int si = i, sj = j;
					while (i < a.Length && char.IsDigit(a[i])) i++;
					while (j < b.Length && char.IsDigit(b[j])) j++;
					// After leading zeros are dropped, the longer digit run is the larger number,
					// and runs of equal length compare by digit text. For 12 against 3 the lengths
					// 2 and 1 give a positive result. No number is parsed, so runs of any length
					// work, and "07" equals "7".
					string na = a.Substring(si, i - si).TrimStart('0');
					string nb = b.Substring(sj, j - sj).TrimStart('0');
					int result = na.Length != nb.Length ? na.Length - nb.Length : string.CompareOrdinal(na, nb);
					if (result != 0) return result;
				}
				else
				{
					int result = a[i].CompareTo(b[j]);
					if (result != 0) return result;
					i++;
					j++;
				}
			}
			// When one string runs out, the one with more characters left sorts later, so "A"
			// comes before "A1".
			return (a.Length - i) - (b.Length - j);
		}
	}
}
