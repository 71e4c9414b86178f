using Extensions.Converter;

namespace LanraTro.Rcb4.Ports
{
    /// <summary>
    /// PIOポートクラス
    /// 10入力の汎用デジタル入力ポート
    /// </summary>
    public class PIO : PortBase
    {
        #region コンストラクタ
        /// <summary>
        /// Passes the port name "Pio", the caller's start and the data count to PortBase. The
        /// properties below use indexes 0 and 1, so the port needs at least two data bytes.
        /// </summary>
        public PIO(int start, int datacount) : base("Pio", start, datacount)
        {
            
        }

        /// <summary>
        /// This constructor sets nothing itself and relies on the parameterless PortBase
        /// constructor.
        /// </summary>
        public PIO()
        {
        }
        #endregion

        #region プロパティ
        public bool Pio1
        {
            // Only a GetBit result of exactly 1 counts as true; any other result reads as false.
            get { return (Command.GetBit(this[0], 0) == 1 ? true : false); }
            // The setter reads the current byte 0 and passes only bit 0 to ClearBit or SetBit,
            // then stores the result back in byte 0. Setting one line therefore starts from the
            // byte the other lines already share.
            set { this[0] = (value == false ? Command.ClearBit(this[0], 0) : Command.SetBit(this[0], 0)); }
        }
        public bool Pio2
        {
            get { return (Command.GetBit(this[0], 1) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 1) : Command.SetBit(this[0], 1)); }
        }
        public bool Pio3
        {
            get { return (Command.GetBit(this[0], 2) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 2) : Command.SetBit(this[0], 2)); }
        }
        public bool Pio4
        {
            get { return (Command.GetBit(this[0], 3) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 3) : Command.SetBit(this[0], 3)); }
        }
        public bool Pio5
        {
            get { return (Command.GetBit(this[0], 4) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 4) : Command.SetBit(this[0], 4)); }
        }
        public bool Pio6
        {
            get { return (Command.GetBit(this[0], 5) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 5) : Command.SetBit(this[0], 5)); }
        }
        public bool Pio7
        {
            get { return (Command.GetBit(this[0], 6) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 6) : Command.SetBit(this[0], 6)); }
        }
        public bool Pio8
        {
            get { return (Command.GetBit(this[0], 7) == 1 ? true : false); }
            set { this[0] = (value == false ? Command.ClearBit(this[0], 7) : Command.SetBit(this[0], 7)); }
        }
        public bool Pio9
        {
            get { return (Command.GetBit(this[1], 0) == 1 ? true : false); }
            set { this[1] = (value == false ? Command.ClearBit(this[1], 0) : Command.SetBit(this[1], 0)); }
        }
        public bool Pio10
        {
            get { return (Command.GetBit(this[1], 1) == 1 ? true : false); }
            set { this[1] = (value == false ? Command.ClearBit(this[1], 1) : Command.SetBit(this[1], 1)); }
        }

        /// <summary>
        /// 2byte値
        /// </summary>
        public int Value
        {
            // The getter builds a two-element array from bytes 0 and 1 and lets
            // ByteConverter.ByteArrayToInt combine them.
            get { return ByteConverter.ByteArrayToInt(new byte[] { this[0], this[1] }); }
            set
            {
                // The setter stores only the first two elements of the converted array. This
                // overwrites all eight lines of byte 0 and every bit of byte 1, including bits
                // that belong to no line.
                var buff = ByteConverter.Int16ToByteArray(value);
                this[0] = buff[0];
                this[1] = buff[1];
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ポート番号で値取得
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool GetPioValue(int port)
        {
            // Starts at 0 so that an unknown port number falls through to false.
            byte value = 0;

            // The cases map port numbers to the same byte and bit as the PioN properties. For
            // example, port 9 reads bit 0 of byte 1, and port 3 reads bit 2 of byte 0.
            switch (port)
            {
                case 1:
                    value = Command.GetBit(this[0], 0);
                    break;
                case 2:
                    value = Command.GetBit(this[0], 1);
                    break;
                case 3:
                    value = Command.GetBit(this[0], 2);
                    break;
                case 4:
                    value = Command.GetBit(this[0], 3);
                    break;
                case 5:
                    value = Command.GetBit(this[0], 4);
                    break;
                case 6:
                    value = Command.GetBit(this[0], 5);
                    break;
                case 7:
                    value = Command.GetBit(this[0], 6);
                    break;
                case 8:
                    value = Command.GetBit(this[0], 7);
                    break;
                case 9:
                    value = Command.GetBit(this[1], 0);
                    break;
                case 10:
                    value = Command.GetBit(this[1], 1);
                    break;
                // Port numbers outside 1 to 10, such as 0 or 11, read as not set instead of
                // throwing.
                default:
                    value = 0;
                    break;
            }

            // Like the properties, only a bit value of 1 gives true.
            return (value == 1 ? true : false);
        }

        /// <summary>
        /// ポートナンバで設定
        /// </summary>
        /// <param name="port"></param>
        /// <param name="value"></param>
        public void SetPioValue(int port , bool value)
        {
            // The switch sends each number to the matching PioN setter, so the bit layout is
            // defined in the properties alone.
            switch (port)
            {
                case 1:
                    Pio1 = value;
                    break;
                case 2:
                    Pio2 = value;
                    break;
                case 3:
                    Pio3 = value;
                    break;
                case 4:
                    Pio4 = value;
                    break;
                case 5:
                    Pio5 = value;
                    break;
                case 6:
                    Pio6 = value;
                    break;
                case 7:
                    Pio7 = value;
                    break;
                case 8:
                    Pio8 = value;
                    break;
                case 9:
                    Pio9 = value;
                    break;
                case 10:
                    Pio10 = value;
                    break;
                // An unknown port number changes no data.
                default:
                    break;
            }
        }

        /// <summary>
        /// デジタルポート名
        /// </summary>
        /// <returns></returns>
        public static string[] PortNames()
        {
            // Element i holds the name of line i + 1, so the array index is one less than the port
            // number used by GetValue and SetValue. A new array is built on each call.
            return new string[] { "PIO1", "PIO2", "PIO3", "PIO4", "PIO5", "PIO6", "PIO7", "PIO8", "PIO9", "PIO10"};
        }

        /// <summary>
        /// ポートナンバで値取得
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool GetValue(int port)
        {
            // Stays false when the number matches no case, because this switch has no default
            // branch.
            bool value = false;
            // Reads through the PioN getters, so for every port number it returns the same result
            // as GetPioValue.
            switch (port)
            {
                case 1:
                    value = Pio1;
                    break;
                case 2:
                    value = Pio2;
                    break;
                case 3:
                    value = Pio3;
                    break;
                case 4:
                    value = Pio4;
                    break;
                case 5:
                    value = Pio5;
                    break;
                case 6:
                    value = Pio6;
                    break;
                case 7:
                    value = Pio7;
                    break;
                case 8:
                    value = Pio8;
                    break;
                case 9:
                    value = Pio9;
                    break;
                case 10:
                    value = Pio10;
                    break;             
            }
            return value;
        }


        /// <summary>
        /// ポートナンバで設定
        /// </summary>
        /// <param name="port"></param>
        /// <param name="value"></param>
        public void SetValue(int port , bool value)
        {
            // Works like SetPioValue. A port number outside 1 to 10 matches no case and leaves the
            // data unchanged.
            switch (port)
            {                
                case 1:
                    Pio1 = value;
                    break;
                case 2:
                    Pio2 = value;
                    break;
                case 3:
                    Pio3 = value;
                    break;
                case 4:
                    Pio4 = value;
                    break;
                case 5:
                    Pio5 = value;
                    break;
                case 6:
                    Pio6 = value;
                    break;
                case 7:
                    Pio7 = value;
                    break;
                case 8:
                    Pio8 = value;
                    break;
                case 9:
                    Pio9 = value;
                    break;
                case 10:
                    Pio10 = value;
                    break;
            }
        }
        #endregion
    }
}
