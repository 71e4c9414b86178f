/*
 * Keeps string keys and object values in two parallel lists that share an index. Every method that
 * adds, removes or moves an entry changes both lists together, so keys[i] always belongs to
 * values[i]. Key lookups search linearly with IndexOf, so their cost grows with the count.
 * Enumeration and ICollection.CopyTo yield only the keys, while the integer indexer yields key and
 * value together as a DictionaryEntry.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
#endregion

namespace Extensions.Collections
{
	/// <summary>
	/// 文字列キーとオブジェクトの組を追加した順に保持するコレクションです。
	/// 位置のインデクサがDictionaryEntryを返し、Add(DictionaryEntry)を持つので、
	/// XmlSerializerでキーと値を保ったまま保存と復元ができます。
	/// 列挙するとキーを順に返します。キーは大文字と小文字を区別します。
	/// </summary>
	public class NameObjectCollection : ICollection
	{
		#region フィールド
		/// <summary>
		/// Parallel to values: one index names one entry in both lists.
		/// </summary>
		private List<string> keys = new List<string>();
		private List<object> values = new List<object>();
		#endregion

		#region プロパティ
		/// <summary>
		/// キーに対応する値を取得します。無いときはnullです。
		/// </summary>
		public object this[string key]
		{
			get
			{
				int index = keys.IndexOf(key);
				// A missing key and a key stored with a null value both give null; Contains tells
				// them apart.
				return index < 0 ? null : values[index];
			}
		}

		/// <summary>
		/// 指定位置のキーと値の組を取得します。
		/// </summary>
		public DictionaryEntry this[int index]
		{
			// An index outside 0..Count-1 throws from the List indexer.
			get { return new DictionaryEntry(keys[index], values[index]); }
		}

		public int Count
		{
			get { return keys.Count; }
		}

		/// <summary>
		/// キーを追加順に取得します。
		/// </summary>
		public string[] AllKeys
		{
			get { return keys.ToArray(); }
		}

		/// <summary>
		/// 値を追加順に並べた配列を取得します。
		/// </summary>
		public object[] AllValues
		{
			get { return values.ToArray(); }
		}

		/// <summary>
		/// 値を追加と逆の順に並べた配列を取得します。
		/// </summary>
		public object[] InvertedAllValues
		{
			get
			{
				// ToArray makes a copy, so reversing it leaves the stored order untouched.
				object[] array = values.ToArray();
				Array.Reverse(array);
				return array;
			}
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 末尾に追加します。既にあるキーを追加するとArgumentExceptionになります。
		/// </summary>
		public void Add(string key, object value)
		{
			// List.Contains compares ordinally and case-sensitively, so "A" and "a" are separate
			// keys.
			if (keys.Contains(key))
			{
				throw new ArgumentException("The key already exists: " + key, "key");
			}
			keys.Add(key);
			values.Add(value);
		}

		/// <summary>
		/// XmlSerializerが復元に使います。
		/// </summary>
		public void Add(DictionaryEntry entry)
		{
			// This throws InvalidCastException when the entry's key is not a string.
			Add((string)entry.Key, entry.Value);
		}

		public bool Contains(string key)
		{
			return keys.Contains(key);
		}

		/// <summary>
		/// キーの組を取り除きます。無いときは何もしません。
		/// </summary>
		public void Remove(string key)
		{
			int index = keys.IndexOf(key);
			if (index >= 0)
			{
				keys.RemoveAt(index);
				values.RemoveAt(index);
			}
		}

		public void Clear()
		{
			keys.Clear();
			values.Clear();
		}

		/// <summary>
		/// 指定位置の組を先頭に移動します。
		/// </summary>
		public void ToFirst(int index)
		{
			// Move removes before it inserts, so index 2 of [a,b,c] gives [c,a,b].
			Move(index, 0);
		}

		/// <summary>
		/// 指定位置の組を末尾に移動します。
		/// </summary>
		public void ToLast(int index)
		{
			// Count-1 is the last position once the removal has shrunk the lists, so index 0 of
			// [a,b,c] gives [b,c,a].
			Move(index, keys.Count - 1);
		}

		/// <summary>
		/// キーの名前を変えます。値と位置はそのままです。
		/// </summary>
		public void SwapKey(string oldKey, string newKey)
		{
			// An unknown oldKey leaves everything unchanged.
			int index = keys.IndexOf(oldKey);
			if (index >= 0)
			{
				keys[index] = newKey;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return keys.GetEnumerator();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)keys).CopyTo(array, index);
		}

		/// <summary>
		/// from must be a valid index. to stays valid after the removal because callers pass at
		/// most the original Count-1.
		/// </summary>
		private void Move(int from, int to)
		{
			string key = keys[from];
			object value = values[from];
			keys.RemoveAt(from);
			values.RemoveAt(from);
			keys.Insert(to, key);
			values.Insert(to, value);
		}
		#endregion
	}
}
