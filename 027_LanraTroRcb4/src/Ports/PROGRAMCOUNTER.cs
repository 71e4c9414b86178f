using System;

namespace LanraTro.Rcb4.Ports
{
	/// <summary>
	/// プログラムカウンタに関するクラスです。
	/// </summary>
	public class PROGRAMCOUNTER : PortBase
	{
		/// <summary>
		/// デフォルトのコンストラクタ。
		/// </summary>
		public PROGRAMCOUNTER() : base()
		{
		}

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="start">開始アドレス</param>
		/// <param name="datacount">データ数</param>
		public PROGRAMCOUNTER(int start, int datacount) : base("Counter", start, datacount)
		{
		}

		/// <summary>
		/// プログラムカウンタを取得、操作します。
		/// </summary>
		public int ProgramCounter
		{
			get
			{
				// The counter spans the first two bytes of the block.
				return Extensions.Converter.ByteConverter.ByteArrayToInt(this[0], this[1]);
			}

			set
			{
				// Only the first two bytes of the converted value are stored, so higher bytes of
				// value are dropped.
				byte[] tmp = Extensions.Converter.ByteConverter.IntToByteArray(value);
				this[0] = tmp[0];
				this[1] = tmp[1];
			}
		}
	}
}
