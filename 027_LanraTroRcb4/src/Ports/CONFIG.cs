/*
 * Wraps a configuration block as two bytes and exposes each bit field as a typed property. Byte 0
 * holds enable bits 0-3, the frame time (bits 4-5) and a baud rate (bits 6-7). Byte 1 holds the
 * read-only zero and carry flags (bits 0-1), the program error bit (2), the ICS baud rate (bits
 * 5-6) and the LED bit (7). Each setter reads its byte through the inherited indexer, changes its
 * own bits with Command's helpers and writes the byte back.
 */
using Extensions.Collections;
using System;
using System.Xml.Serialization;

namespace LanraTro.Rcb4.Ports
{
	/// <summary>
	/// ポート0～3のデータを司るクラス
	/// </summary>
	[Serializable]
	public class CONFIG : PortBase
	{
		/// <summary>
		/// Kept outside the port bytes, so it is not part of Bytes; every new instance starts at
		/// Ack.
		/// </summary>
		private Command.Acknowledges acknowledge = Command.Acknowledges.Ack;

		/// <summary>
		/// デフォルトのコンストラクタ。
		/// </summary>
		public CONFIG() : base()
		{
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="baseConfig">ベースになるCONFIGオブジェクト</param>
		public CONFIG(CONFIG baseConfig) : base()
		{
			// Appends the source's bytes to the list that base() leaves empty; baseConfig must not
			// be null, and its Acknowledge value is not carried over.
			AddRange(baseConfig.Bytes);
		}

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="start">開始アドレス</param>
		/// <param name="datacount">データ数</param>
		public CONFIG(int start, int datacount) : base("Config", start, datacount)
		{
		}

		/// <summary>
		/// ICS3サーボモータのレスポンスに対する機能の有効/無効を切り替えます。
		/// </summary>
		public Command.Acknowledges Acknowledge
		{
			get
			{
				return acknowledge;
			}
			set
			{
				acknowledge = value;
			}
		}

		/// <summary>
		/// 外部IOの使用制限を切り替えます。
		/// </summary>
		public OptEnable EnableSio
		{
			get
			{
				// Bit 0 of byte 0; the other enable properties follow the same pattern on bits 1,
				// 2 and 3.
				if (Command.GetBit(this[0], 0) == 1) return OptEnable.Enable;
				else	return OptEnable.Disable;
			}

			set
			{
				if (value == OptEnable.Disable)							this[0] = Command.ClearBit(this[0], 0);
				else											this[0] = Command.SetBit(this[0], 0);
			}
		}

		/// <summary>
		/// EEPROMからのサーボモータ動作の開始を有効/無効を切り替えます。
		/// </summary>
		public OptEnable EnableRunEeprom
		{
			get
			{
				if (Command.GetBit(this[0], 1) == 1) return OptEnable.Enable;
				else return OptEnable.Disable;
			}

			set
			{
				if (value == OptEnable.Disable)							this[0] = Command.ClearBit(this[0], 1);
				else											this[0] = Command.SetBit(this[0], 1);
			}
		}

		/// <summary>
		/// サーボモータのレスポンスの有効/無効を許可を切り替えます。
		/// </summary>
		public OptEnable EnableServoResponse
		{
			get
			{
				if (Command.GetBit(this[0], 2) == 1) return OptEnable.Enable;
				else return OptEnable.Disable;
			}

			set
			{
				if (value == OptEnable.Disable)							this[0] = Command.ClearBit(this[0], 2);
				else											this[0] = Command.SetBit(this[0], 2);
			}
		}

		/// <summary>
		/// 参照テーブルの有効/無効を切り替えます。
		/// </summary>
		public OptEnable EnableReferenceTable
		{
			get
			{
				if (Command.GetBit(this[0], 3) == 1) return OptEnable.Enable;
				else return OptEnable.Disable;
			}
			set
			{
				if (value == OptEnable.Disable)							this[0] = Command.ClearBit(this[0], 3);
				else											this[0] = Command.SetBit(this[0], 3);
			}
		}

		/// <summary>
		/// フレームタイムを切り替えます。
		/// </summary>
		public OptFrameTime FrameTime
		{
			get
			{
				// The mask keeps bits 4-5, whose four patterns equal the OptFrameTime values, so a
				// plain cast is enough; for example 0xA5 & 0x30 = 0x20 gives Frame20ms.
				return (OptFrameTime)(this[0] & 0x30);
			}

			set
			{
				// Each case writes both bits so the previous frame time cannot remain; a value
				// outside the enum goes to default and is stored as 10 ms.
				switch (value)
				{
					case OptFrameTime.Frame10ms:
						this[0] = Command.ClearBit(this[0], 4);
						this[0] = Command.ClearBit(this[0], 5);
						break;
					case OptFrameTime.Frame15ms:
						this[0] = Command.SetBit(this[0], 4);
						this[0] = Command.ClearBit(this[0], 5);
						break;
					case OptFrameTime.Frame20ms:
						this[0] = Command.ClearBit(this[0], 4);
						this[0] = Command.SetBit(this[0], 5);
						break;
					case OptFrameTime.Frame25ms:
						this[0] = Command.SetBit(this[0], 4);
						this[0] = Command.SetBit(this[0], 5);
						break;
					default:
						this[0] = Command.ClearBit(this[0], 4);
						this[0] = Command.ClearBit(this[0], 5);
						break;
				}
			}
		}

		/// <summary>
		/// フレームタイムを10ms単位の整数で取得、設定します。
		/// </summary>
		public int Frame
		{
			get
			{
				int ret = 10;

				// Converts the decoded frame time to milliseconds (10, 15, 20 or 25); the mask in
				// FrameTime yields only the four defined patterns.
				switch (this.FrameTime)
				{
					case OptFrameTime.Frame10ms:
						ret = 10;
						break;
					case OptFrameTime.Frame15ms:
						ret = 15;
						break;
					case OptFrameTime.Frame20ms:
						ret = 20;
						break;
					case OptFrameTime.Frame25ms:
						ret = 25;
						break;
					default:
						ret = 10;
						break;
				}
				return ret;

			}
		}

		/// <summary>
		/// ICS3通信のボーレート
		/// </summary>
		public Baudrates Baudrate
		{
			get
			{
				// Bits 6-7 of byte 0; the pattern 0xC0, with both bits set, has no case of its own
				// and reads as 1250000, the same as 0x80.
				int val = this[0] & 0xc0;
				Baudrates ret = Baudrates.Br1250000;

				switch (val)
				{
					case 0x00:
						ret = Baudrates.Br115200;
						break;
					case 0x40:
						ret = Baudrates.Br625000;
						break;
					case 0x80:
						ret = Baudrates.Br1250000;
						break;
					default:
						ret = Baudrates.Br1250000;
						break;
				}

				return ret;
			}

			set
			{
				// Stores the code 0x00, 0x40 or 0x80; an undefined enum value clears both bits and
				// reads back as 115200, and a byte holding 0xC0 that is read and written back
				// becomes 0x80.
				switch (value)
				{
					case Baudrates.Br115200:
						this[0] = Command.ClearBit(this[0], 6);
						this[0] = Command.ClearBit(this[0], 7);
						break;
					case Baudrates.Br625000:
						this[0] = Command.SetBit(this[0], 6);
						this[0] = Command.ClearBit(this[0], 7);
						break;
					case Baudrates.Br1250000:
						this[0] = Command.ClearBit(this[0], 6);
						this[0] = Command.SetBit(this[0], 7);
						break;
					default:
						this[0] = Command.ClearBit(this[0], 6);
						this[0] = Command.ClearBit(this[0], 7);
						break;
				}
			}
		}

		/// <summary>
		/// 演算結果がゼロのときは1になる
		/// </summary>
		[XmlIgnore()]
		public bool ZeroFlag
		{
			get
			{
				// Read-only and excluded from XML, like CarrayFlag; bit 0 of byte 1 counts as true
				// only when it equals 1.
				if (Command.GetBit(this[1], 0) != 1) return false;
				return true;
			}
		}

		/// <summary>
		/// 演算結果がキャリーしたら1になる
		/// </summary>
		[XmlIgnore()]
		public bool CarrayFlag
		{
			get
			{
				if (Command.GetBit(this[1], 1) != 1) return false;
				return true;
			}
		}

		/// <summary>
		/// プログラム異常時に
		/// 外部制御機器がプログラム動作の開始/停止を
		/// 判断します
		/// </summary>
		public bool ProgramError
		{
			get
			{
				if (Command.GetBit(this[1], 2) == 1) return true;
				return false;
			}

			set
			{
				if (value == false)		this[1] = Command.ClearBit(this[1], 2);
				else	this[1] = Command.SetBit(this[1], 2);
			}
		}

		/// <summary>
		/// ICS3通信のボーレート
		/// </summary>
		public Baudrates IcsBaudrate
		{
			get
			{
				// Same scheme as Baudrate but on bits 5-6 of byte 1: 0x00, 0x20 and 0x40 map to
				// the three rates, and 0x60 falls to the default 1250000.
				int val = this[1] & 0x60;
				Baudrates ret = Baudrates.Br115200;

				switch (val)
				{
					case 0x00:
						ret = Baudrates.Br115200;
						break;
					case 0x20:
						ret = Baudrates.Br625000;
						break;
					case 0x40:
						ret = Baudrates.Br1250000;
						break;
					default:
						ret = Baudrates.Br1250000;
						break;
				}

				return ret;
			}

			set
			{
				// An undefined enum value clears both bits, which reads back as 115200; no
				// property here uses bits 3 and 4 of byte 1.
				switch (value)
				{
					case Baudrates.Br115200:
						this[1] = Command.ClearBit(this[1], 5);
						this[1] = Command.ClearBit(this[1], 6);
						break;
					case Baudrates.Br625000:
						this[1] = Command.SetBit(this[1], 5);
						this[1] = Command.ClearBit(this[1], 6);
						break;
					case Baudrates.Br1250000:
						this[1] = Command.ClearBit(this[1], 5);
						this[1] = Command.SetBit(this[1], 6);
						break;
					default:
						this[1] = Command.ClearBit(this[1], 5);
						this[1] = Command.ClearBit(this[1], 6);
						break;
				}
			}
		}

		/// <summary>
		/// LED切り替え
		/// </summary>
		public OptEnable GreenLED
		{
			get
			{
				if (Command.GetBit(this[1], 7) == 1) return OptEnable.Enable;
				else	return OptEnable.Disable;
			}
			set
			{
				if (value == OptEnable.Disable)					this[1] = Command.ClearBit(this[1], 7);
				else									this[1] = Command.SetBit(this[1], 7);
			}
		}

		public enum OptEnable
		{
			Disable = 0,
			Enable = 1,
		}

		/// <summary>
		/// Values are the raw patterns of bits 4-5 in byte 0, which lets FrameTime cast the masked
		/// byte directly.
		/// </summary>
		public enum OptFrameTime:byte
		{
			Frame10ms = 0x00,
			Frame15ms = 0x10,
			Frame20ms = 0x20,
			Frame25ms = 0x30,
		}

		public enum Baudrates
		{
			/// <summary>
			/// 115200
			/// </summary>
			Br115200 = 115200,
			/// <summary>
			/// 625000
			/// </summary>
			Br625000 = 625000,
			/// <summary>
			/// 1250000
			/// </summary>
			Br1250000 = 1250000
		}
	}
}
