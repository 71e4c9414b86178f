/*
 * An ArrayList of strings with a typed indexer and a CommaText view that joins and splits by a
 * settable Delimiter. The setter clears the list and splits by the whole Delimiter string, keeping
 * or dropping empty parts according to AllowEmptyEntry. With the default "," and AllowEmptyEntry
 * true, "a,,b" gives three items; with it false, it gives two.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
#endregion

namespace Extensions.Collections
{
	/// <summary>
	/// 文字列だけを格納するArrayListです。CommaTextで区切り文字付きの1行と相互に変換できます。
	/// </summary>
	public class StringList : ArrayList
	{
		#region フィールド
		private string delimiter = ",";
		private bool allowEmptyEntry = true;
		#endregion

		#region プロパティ
		/// <summary>
		/// 要素を文字列として取得または設定します。
		/// </summary>
		public new string this[int index]
		{
			// The cast throws InvalidCastException if a non-string was stored through an inherited
			// ArrayList member.
			get { return (string)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// CommaTextで使う区切り文字を取得または設定します。既定値は","です。
		/// </summary>
		public string Delimiter
		{
			get { return delimiter; }
			set { delimiter = value; }
		}

		/// <summary>
		/// CommaTextの設定時に空の要素を残すかどうかを取得または設定します。既定値はtrueで、
		/// ""を設定すると空の要素が1つできます。falseのときは空の要素を捨てます。
		/// </summary>
		public bool AllowEmptyEntry
		{
			get { return allowEmptyEntry; }
			set { allowEmptyEntry = value; }
		}

		/// <summary>
		/// 要素をDelimiterで連結した文字列を取得します。設定すると内容を置き換えます。
		/// 引用符による囲みは扱いません。
		/// </summary>
		public string CommaText
		{
			get { return string.Join(delimiter, ToStringArray()); }
			set
			{
				Clear();
				// A null value is treated as "", giving one empty item when empty entries are kept
				// and none otherwise.
				foreach (string s in (value ?? string.Empty).Split(new string[] { delimiter }, StringSplitOptions.None))
				{
					if (allowEmptyEntry || s.Length != 0)
					{
						Add(s);
					}
				}
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 文字列を末尾に追加します。
		/// </summary>
		public int Add(string value)
		{
			return base.Add(value);
		}

		/// <summary>
		/// 要素を順に文字列配列へコピーします。
		/// </summary>
		public string[] ToStringArray()
		{
			// ToArray(typeof(string)) throws if any stored item is not a string.
			return (string[])ToArray(typeof(string));
		}

		/// <summary>
		/// 重複を除いた要素を、最初に現れた順に返します。
		/// </summary>
		public string[] UniqueItemStrings()
		{
			List<string> list = new List<string>();
			foreach (string s in this)
			{
				// The comparison is ordinal and case-sensitive, and the Contains call makes the
				// work grow with the square of the count.
				if (!list.Contains(s))
				{
					list.Add(s);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// 指定した要素を先頭に移動します。見つからないときは何もしません。
		/// </summary>
		public void ToTop(string item)
		{
			int index = IndexOf(item);
			// Index 0 is already at the top and -1 means absent, so both skip the move.
			if (index > 0)
			{
				RemoveAt(index);
				Insert(0, item);
			}
		}

		/// <summary>
		/// 要素を改行で連結した文字列を返します。
		/// </summary>
		public override string ToString()
		{
			// Unlike CommaText, this ignores Delimiter and always joins with line breaks.
			return string.Join(Environment.NewLine, ToStringArray());
		}
		#endregion
	}
}
