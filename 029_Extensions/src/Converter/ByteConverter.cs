/*
 * Converts between integers and little-endian byte arrays. Reading builds the value from the last
 * byte back toward the first. Writing goes through ToBytes, which takes successive 8-bit shifts of
 * the value and keeps the lowest count bytes.
 */
#region using
using System;
#endregion

namespace Extensions.Converter
{
	/// <summary>
	/// 数値とバイト列を変換します。バイト列はすべて下位バイトが先のリトルエンディアンです。
	/// </summary>
	public static class ByteConverter
	{
		/// <summary>
		/// 1～4バイトを符号なしの値に変換します。{0x02, 0x01}は0x0102です。
		/// </summary>
		public static int ByteArrayToInt(this byte[] bytes)
		{
			int value = 0;
			// Only the first four bytes are read. For {0x02, 0x01}, i starts at 1 and gives 0x01,
			// then 0x0102. Four bytes with the top bit set give a negative int, and an empty array
			// gives 0.
			for (int i = System.Math.Min(bytes.Length, 4) - 1; i >= 0; i--)
			{
				value = (value << 8) | bytes[i];
			}
			return value;
		}

		/// <summary>
		/// 下位と上位の2バイトを符号なしの値に変換します。
		/// </summary>
		public static int ByteArrayToInt(byte low, byte high)
		{
			return low | (high << 8);
		}

		/// <summary>
		/// 先頭2バイトを符号なし16ビット値に変換します。3バイト目以降は無視します。符号付きの値は(short)で得ます。
		/// </summary>
		public static int ByteArrayToInt16(params byte[] bytes)
		{
			// This needs at least two bytes, or it throws IndexOutOfRangeException; {0xFF, 0xFF}
			// gives 65535.
			return bytes[0] | (bytes[1] << 8);
		}

		/// <summary>
		/// 2～4バイトを値に変換します。{0x40, 0x00, 0x00}は64です。
		/// </summary>
		public static int ByteArrayToInt32(byte[] bytes)
		{
			// This forwards to ByteArrayToInt, so fewer than two bytes are also accepted and bytes
			// past the fourth are ignored.
			return ByteArrayToInt(bytes);
		}

		/// <summary>
		/// 下位16ビットを2バイトにします。513は{0x01, 0x02}です。
		/// </summary>
		public static byte[] Int16ToByteArray(int value)
		{
			return ToBytes(value, 2);
		}

		/// <summary>
		/// 4バイトにします。
		/// </summary>
		public static byte[] IntToByteArray(int value)
		{
			return ToBytes(value, 4);
		}

		/// <summary>
		/// 8バイトにします。
		/// </summary>
		public static byte[] Int64ToByteArray(long value)
		{
			return ToBytes(value, 8);
		}

		/// <summary>
		/// 2の補数のまま符号なしにします。-1は0xFFです。
		/// </summary>
		public static byte SByteToByte(sbyte value)
		{
			// unchecked keeps the bit pattern, so -128 becomes 0x80.
			return unchecked((byte)value);
		}

		private static byte[] ToBytes(long value, int count)
		{
			byte[] bytes = new byte[count];
			for (int i = 0; i < count; i++)
			{
				// The cast keeps the low 8 bits of each shift. For 513 and count 2, a shift of 0
				// gives 0x01 and a shift of 8 gives 0x02.
				bytes[i] = (byte)(value >> (8 * i));
			}
			return bytes;
		}
	}
}
