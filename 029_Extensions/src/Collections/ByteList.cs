/*
 * Keeps a list of bytes that converts to and from decimal numbers joined by commas, and hands out
 * copies of ranges and fixed-size chunks. The CommaText setter clears the list and reuses
 * Append(string[]), so text is read and written in one format: "1,2,255" holds three bytes. Bytes
 * and the start-and-count indexer return fresh arrays, so changing those arrays leaves the list as
 * it is.
 */
#region using
using System;
using System.Collections.Generic;
#endregion

namespace Extensions.Collections
{
	/// <summary>
	/// バイト列を扱うリストです。CommaTextで10進数のカンマ区切り文字列と相互に変換できます。
	/// </summary>
	public class ByteList : List<byte>
	{
		#region コンストラクタ
		public ByteList()
		{
		}

		/// <summary>
		/// 指定したバイト列を初期内容とします。
		/// </summary>
		public ByteList(byte[] bytes)
			: base(bytes)
		{
		}

		/// <summary>
		/// count個のfillで埋めたリストを作ります。
		/// </summary>
		public ByteList(int count, byte fill)
			: base(count)
		{
			// base(count) only reserves capacity, so the loop does the adding; ByteList(3, 0xFF)
			// holds 255,255,255.
			for (int i = 0; i < count; i++)
			{
				Add(fill);
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// startからcount個のバイトをコピーして返します。
		/// </summary>
		public byte[] this[int start, int count]
		{
			get { return GetRange(start, count).ToArray(); }
		}

		/// <summary>
		/// 内容のコピーを取得します。設定すると内容を置き換えます。
		/// </summary>
		public byte[] Bytes
		{
			get { return ToArray(); }
			set
			{
				Clear();
				AddRange(value);
			}
		}

		/// <summary>
		/// 各バイトを10進数で","連結した文字列を取得します。空のときは""です。
		/// 設定すると内容を置き換え、""を設定すると空になります。
		/// </summary>
		public string CommaText
		{
			get
			{
				// An empty list joins to "", and the setter turns "" back into an empty list.
				return string.Join(",", ConvertAll(b => b.ToString()).ToArray());
			}
			set
			{
				Clear();
				// Wrapping the text in a one-element array lets Append skip null or "" and split
				// anything else.
				Append(new string[] { value });
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// indexの位置からdataの長さ分を上書きします。長さは変わりません。
		/// </summary>
		public void Replace(int index, byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				// This goes through the list indexer, so data reaching past Count throws
				// ArgumentOutOfRangeException partway, after the earlier bytes are already
				// written.
				this[index + i] = data[i];
			}
		}

		/// <summary>
		/// バイト列を末尾に追加します。
		/// </summary>
		public void Append(byte[] bytes)
		{
			AddRange(bytes);
		}

		/// <summary>
		/// CommaTextと同じ書式の文字列をそれぞれ解釈して末尾に追加します。
		/// </summary>
		public void Append(string[] commaTexts)
		{
			foreach (string text in commaTexts)
			{
				if (string.IsNullOrEmpty(text))
				{
					continue;
				}
				foreach (string s in text.Split(','))
				{
					// Each part is trimmed, so "1, 2" parses. An empty part, as in "1,,2", or a
					// value over 255 makes byte.Parse throw, and bytes parsed before it stay
					// added.
					Add(byte.Parse(s.Trim()));
				}
			}
		}

		/// <summary>
		/// 先頭からchunkSizeバイトずつ区切って返します。最後の塊は短いことがあります。
		/// </summary>
		public IEnumerable<byte[]> HexCodes(int chunkSize)
		{
			for (int i = 0; i < Count; i += chunkSize)
			{
				// With 5 bytes and chunkSize 2 this yields [0,1], [2,3] and then [4].
				yield return GetRange(i, System.Math.Min(chunkSize, Count - i)).ToArray();
			}
		}

		/// <summary>
		/// 内容のコピーを返します。
		/// </summary>
		public byte[] ToByteArray()
		{
			return ToArray();
		}
		#endregion
	}
}
