using Extensions.Converter;

namespace LanraTro.Rcb4.Ics
{
    public class KRI3 : ICSBase
    {
        #region Constructor
        /// <summary>
        /// The frame uses bytes 0 to 10: code, ID, receive address, receive size, two button bytes,
        /// four analog sensors and a checksum.
        /// </summary>
        public KRI3(int start, int datacount) : base("KRI-3", 0, start, datacount)
        {
        }

        public KRI3(string name, int start, int datacount) : base(name, 0, start, datacount)
        {
        }
        public KRI3()
        {
        }
        #endregion

        #region Param

        /// <summary>
        /// ICS device number, kept in a field and not in Data, so it is not part of the byte frame.
        /// </summary>
        private byte deviceNumber = 35;        
        #endregion

        #region Property
        /// <summary>
        /// ICSデバイス番号(35)
        /// </summary>
        public byte DeviceNumber
        {
            get { return this.deviceNumber; }
            set { this.deviceNumber = value; }
        }

        /// <summary>
        /// KRI機種コード(0x01f番台)
        /// </summary>
        public byte Code { get { return this.Data[0]; } set { this.Data[0] = value; }}


        /// <summary>
        /// KRI機器ID
        /// </summary>
        public byte ID { get { return this.Data[1]; } set { this.Data[1] = value; } }

        /// <summary>
        /// 受信データの先頭アドレス
        /// </summary>
        public byte ReceiveDataAddress { get { return this.Data[2]; } set { this.Data[2] = value; } }

        /// <summary>
        /// 受信データのデータサイズ(5)
        /// </summary>
        public byte ReceiveDataSize { get { return this.Data[3]; } set { this.Data[3] = value; } }

        /// <summary>
        /// ボタン 押されていると0，離されていると1
        /// </summary>
        public int ButtonValue { get { return ByteConverter.ByteArrayToInt16(new byte[] { this.Data[4], this.Data[5] }); }
            // The getter reads the same two bytes through ByteArrayToInt16, so it gives the
            // unsigned 16-bit value.
            set
            {
                // Low byte goes first in Data[4] and the high byte in Data[5]; anything above 16
                // bits is dropped.
                this.Data[4] = (byte) value;
                this.Data[5] = (byte) (value >>8);
            }
        }

        /// <summary>
        /// アナログセンサ1
        /// </summary>
        public byte PA1 { get { return this.Data[6]; } set { this.Data[6] = value; } }

        /// <summary>
        /// アナログセンサ2
        /// </summary>
        public byte PA2 { get { return this.Data[7]; } set { this.Data[7] = value; } }

        /// <summary>
        /// アナログセンサ3
        /// </summary>
        public byte PA3 { get { return this.Data[8]; } set { this.Data[8] = value; } }

        /// <summary>
        /// アナログセンサ4
        /// </summary>
        public byte PA4 { get { return this.Data[9]; } set { this.Data[9] = value; } }

        /// <summary>
        /// チェックサム(6byte~9byteデータのXORをとる)
        /// </summary>
        public byte CheckSum { get { return this.Data[10]; } set { this.Data[10] = value; } }
        #endregion
    }
}
