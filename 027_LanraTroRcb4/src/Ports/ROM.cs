/*
 * ROM holds the results of a ROM read as a named collection of program entries plus an EOF code.
 * ProgramData is a byte list that carries the bytes of one program together with its name, date,
 * number, file name and address. Dump renders these details as one CSV line.
 */
namespace LanraTro.Rcb4.Ports
{
	using System;
	using System.Xml.Serialization;
	using Extensions.Collections;

	/// <summary>
	/// ROM読み出し用コマンドで取得してきた値を格納するクラス。
	/// ROM0～127、ROM0-Init、EOFコードを取得できます。
	/// </summary>
	[XmlInclude(typeof(NameObjectCollection))]
	public class ROM
	{
		private int eof;
		/// <summary>
		/// Starts as an empty collection, so ProgramDatas is never null unless the setter assigns
		/// null.
		/// </summary>
		private NameObjectCollection programDatas = new NameObjectCollection();

		/// <summary>
		/// デフォルトのコンストラクタです。
		/// </summary>
		public ROM()
		{
		}

		/// <summary>
		/// プログラムメモリデータのコレクションを取得／設定します。
		/// </summary>
		public NameObjectCollection ProgramDatas
		{
			get
			{
				return programDatas;
			}
			set
			{
				programDatas = value;
			}
		}

		/// <summary>
		/// EOFコードを取得／設定します。
		/// </summary>
		public int EOF
		{
			get
			{
				return eof;
			}
			set
			{
				eof = value;
			}
		}
	}

	/// <summary>
	/// 各プログラムが格納された情報を取り扱うクラス
	/// </summary>
	public class ProgramData : ByteList
	{
		private string name;
		/// <summary>
		/// Defaults to the day the entry is created, at midnight.
		/// </summary>
		private DateTime date = DateTime.Today;
		private int number;
		private string fileName = string.Empty;
		private int address;

		/// <summary>
		/// デフォルトのコンストラクタ
		/// </summary>
		/// <param name="programName"></param>
		public ProgramData(string programName) : base()
		{
			this.name = programName;
		}

		/// <summary>
		/// プログラム名
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				this.name = value;
			}
		}

		/// <summary>
		/// 登録日
		/// </summary>
		public DateTime Date
		{
			get
			{
				return date;
			}
			set
			{
				this.date = value;
			}
		}

		/// <summary>
		/// プログラム番号
		/// </summary>
		public int Number
		{
			get
			{
				return number;
			}
			set
			{
				this.number = value;
			}
		}

		/// <summary>
		/// ファイル名
		/// </summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		/// <summary>
		/// アドレス番号
		/// </summary>
		public int Address
		{
			get
			{
				return address;
			}
			set
			{
				this.address = value;
			}
		}

		/// <summary>
		/// プログラム情報をCSV形式で返す。
		/// </summary>
		/// <returns></returns>
		public string Dump()
		{
			// Fields appear in the order number, name, date, address; FileName and the program
			// bytes are left out, and ToShortDateString follows the current culture's date format.
			return new StringList() { this.number.ToString(), this.Name, this.date.ToShortDateString(), this.Address.ToString() }.CommaText;
		}
	}
}
