namespace LanraTro.Rcb4.Memory
{
	using System;
	using System.Xml.Serialization;
	using Extensions.Collections;
	using LanraTro.Rcb4.Ports;

	/// <summary>
	/// RAM の概要の説明です。
	/// </summary>
	[XmlInclude(typeof(NameObjectCollection))]
	public class RAM : PortBase
	{
		/// <summary>
		/// デフォルトのコンストラクタ。
		/// </summary>
		public RAM() : base()
		{
		}

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="start">開始アドレス</param>
		/// <param name="datacount">データ数</param>
		public RAM(int start, int datacount) : base("RAM", start, datacount)
		{
		}
	}
}
