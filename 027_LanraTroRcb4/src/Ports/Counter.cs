/*
 * Exposes a port block named "Counter" whose first ten bytes are readable and writable as byte
 * properties, none of them written to XML. It also turns an absolute two-byte address into a
 * counter number by subtracting the block's own Address.
 */
using LanraTro.Rcb4.Ports;
using Extensions.Converter;
using System.Xml.Serialization;

namespace LanraTro.Rcb4.Ports
{
	/// <summary>
	/// UserCounter0～59を取りまとめるクラスです。
	/// </summary>
	public class COUNTER : PortBase
	{
		/// <summary>
		/// デフォルトのコンストラクタ
		/// </summary>
		public COUNTER() : base()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="start">開始アドレス</param>
		/// <param name="datacount">データ数</param>
		public COUNTER(int start, int datacount) : base("Counter", start, datacount)
		{
		}

		/// <summary>
		/// UserCounter0（Num=0）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter1
		{
			// Counter1 maps to index 0 and so on, so CounterN always reads byte N-1; for example,
			// Counter10 reads base[9].
			get
			{
				return base[0];
			}

			set
			{
				base[0] = value;
			}
		}

		/// <summary>
		/// UserCounter1（Num=1）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter2
		{
			get
			{
				return base[1];
			}

			set
			{
				base[1] = value;
			}
		}

		/// <summary>
		/// UserCounter2（Num=2）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter3
		{
			get
			{
				return base[2];
			}
			set
			{
				base[2] = value;
			}
		}

		/// <summary>
		/// UserCounter3（Num=3）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter4
		{
			get
			{
				return base[3];
			}
			set
			{
				base[3] = value;
			}
		}

		/// <summary>
		/// UserCounter4（Num=4）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter5
		{
			get
			{
				return base[4];
			}
			set
			{
				base[4] = value;
			}
		}

		/// <summary>
		/// UserCounter5（Num=5）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter6
		{
			get
			{
				return base[5];
			}
			set
			{
				base[5] = value;
			}
		}

		/// <summary>
		/// UserCounter6（Num=6）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter7
		{
			get
			{
				return base[6];
			}
			set
			{
				base[6] = value;
			}
		}

		/// <summary>
		/// UserCounter7（Num=7）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter8
		{
			get
			{
				return base[7];
			}
			set
			{
				base[7] = value;
			}
		}

		/// <summary>
		/// UserCounter8（Num=8）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter9
		{
			get
			{
				return base[8];
			}
			set
			{
				base[8] = value;
			}
		}

		/// <summary>
		/// UserCounter9（Num=9）を取得、設定します。
		/// </summary>
		[XmlIgnore()]
		public byte Counter10
		{
			get
			{
				return base[9];
			}
			set
			{
				base[9] = value;
			}
		}

		/// <summary>
		/// UserCountnerの番号を取得します。
		/// </summary>
		/// <param name="c_addr">UserCounterのアドレス</param>
		/// <returns></returns>
		public byte GetNumberFromAddress(params byte[] c_addr)
		{
			// Anything shorter than two bytes yields 0, which cannot be told apart from counter 0.
			if (c_addr.Length < 2) return 0;

			// Only the first two bytes form the address; extra bytes are ignored, and an address
			// below the block start is clamped to 0.
			int ret = ByteConverter.ByteArrayToInt16(c_addr[0], c_addr[1]) - this.Address;
			if (ret < 0) return 0;
			// The cast keeps only the low eight bits, so a difference of 300 returns 44.
			return (byte)ret;
		}
	}
}
