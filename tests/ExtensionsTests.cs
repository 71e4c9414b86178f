/*
 * Pins the behaviour of the shared collection, converter and file helpers: the delimited text
 * forms of StringList and ByteList, the order and lookup of NameObjectCollection, an XML round
 * trip of both collections inside one class, little-endian byte conversion and filtered file
 * listing. The tests share no state, and only the file test touches the disk, in a temp folder
 * that it deletes again.
 */
#region using
using System.IO;
using System.Xml.Serialization;
using Extensions.Collections;
using Extensions.Converter;
using Extensions.IO;
using Xunit;
#endregion

public class ExtensionsTests
{
	/// <summary>
	/// Both collections are public fields, so XmlSerializer writes them, and the round-trip test
	/// needs both to come back.
	/// </summary>
	public class Holder
	{
		public NameObjectCollection Items = new NameObjectCollection();
		public StringList Lines = new StringList();
	}

	[Fact]
	public void StringListCommaTextJoinsAndSplits()
	{
		StringList list = new StringList() { Delimiter = "+" };
		Assert.Equal("", list.CommaText);
		list.Add("↑");
		list.Add("S1");
		Assert.Equal("↑+S1", list.CommaText);
		// Two delimiters in a row give an empty middle entry; with AllowEmptyEntry still on, an
		// empty text yields one empty entry rather than none.
		list.CommaText = "a++b";
		Assert.Equal(new[] { "a", "", "b" }, list.ToStringArray());
		list.CommaText = "";
		Assert.Single(list);
		list.AllowEmptyEntry = false;
		list.CommaText = "";
		Assert.Empty(list);
	}

	[Fact]
	public void ByteListCommaTextIsDecimalAndReplaces()
	{
		ByteList bytes = new ByteList(new byte[] { 13, 0, 255 });
		Assert.Equal("13,0,255", bytes.CommaText);
		// Setting CommaText replaces the bytes instead of appending to them: the three bytes
		// become two.
		bytes.CommaText = "1,4";
		Assert.Equal(new byte[] { 1, 4 }, bytes.Bytes);
		bytes.CommaText = "";
		Assert.Empty(bytes);
		Assert.Equal("", bytes.CommaText);
	}

	[Fact]
	public void NameObjectCollectionKeepsAndMovesOrder()
	{
		NameObjectCollection items = new NameObjectCollection();
		items.Add("a", 1);
		items.Add("b", 2);
		items.Add("c", 3);
		// ToFirst and ToLast take an index, not a key: index 2 ("c") moves to the front, giving c,
		// a, b; then index 0 (now "c") moves to the end, giving a, b, c, whose values read
		// inverted as 3, 2, 1.
		items.ToFirst(2);
		Assert.Equal(new[] { "c", "a", "b" }, items.AllKeys);
		items.ToLast(0);
		Assert.Equal(new object[] { 3, 2, 1 }, items.InvertedAllValues);
		// A missing key reads as null, while adding a key that is already there throws
		// ArgumentException.
		Assert.Null(items["x"]);
		Assert.Throws<System.ArgumentException>(() => items.Add("a", 0));
	}

	[Fact]
	public void XmlSerializerRoundTripKeepsKeysValuesAndOrder()
	{
		Holder holder = new Holder();
		holder.Items.Add("z", "text");
		holder.Items.Add("a", 5);
		holder.Lines.Add("13,0");
		XmlSerializer serializer = new XmlSerializer(typeof(Holder));
		StringWriter writer = new StringWriter();
		serializer.Serialize(writer, holder);
		Holder loaded = (Holder)serializer.Deserialize(new StringReader(writer.ToString()));
		Assert.Equal(new[] { "z", "a" }, loaded.Items.AllKeys);
		Assert.Equal(new object[] { "text", 5 }, loaded.Items.AllValues);
		Assert.Equal("13,0", loaded.Lines[0]);
	}

	[Fact]
	public void ByteConverterIsLittleEndian()
	{
		// 513 = 0x0201, written low byte first; 0x079C = 1948; two 0xFF bytes read as 65535, so
		// the result is unsigned; and a three-byte array is accepted for Int32.
		Assert.Equal(new byte[] { 0x01, 0x02 }, ByteConverter.Int16ToByteArray(513));
		Assert.Equal(1948, ByteConverter.ByteArrayToInt16(0x9C, 0x07));
		Assert.Equal(0xFFFF, ByteConverter.ByteArrayToInt16(0xFF, 0xFF));
		Assert.Equal(0xFFFF, new byte[] { 0xFF, 0xFF }.ByteArrayToInt());
		Assert.Equal(64, ByteConverter.ByteArrayToInt32(new byte[] { 0x40, 0x00, 0x00 }));
		Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12 }, ByteConverter.IntToByteArray(0x12345678));
	}

	[Fact]
	public void GetFileListGivesFullPathsOfMatchingFiles()
	{
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(folder);
		try
		{
			foreach (string name in new[] { "b.dll", "a.dll", "a.ico" })
			{
				File.WriteAllText(Path.Combine(folder, name), "");
			}
			// Only the .dll files come back, as full paths and in name order: a before b, though b
			// was written first.
			Assert.Equal(new[] { Path.Combine(folder, "a.dll"), Path.Combine(folder, "b.dll") },
				FileEx.GetFileList(folder, "*.dll"));
		}
		finally
		{
			Directory.Delete(folder, true);
		}
	}
}
