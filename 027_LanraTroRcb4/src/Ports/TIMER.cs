/*
 * Holds four timer values as consecutive two-byte fields in the data of the port: Timer0 at bytes
 * 0–1, Timer1 at 2–3, Timer2 at 4–5 and Timer3 at 6–7. Each getter joins its pair of bytes with
 * ByteConverter.ByteArrayToInt. Each setter splits the value with IntToByteArray and keeps the
 * first two bytes, so all four timers need at least eight data bytes.
 */
using Extensions.Converter;

namespace LanraTro.Rcb4.Ports
{
    /// <summary>
    /// タイマーポートクラス
    /// 4タイマー
    /// </summary>
    public class TIMER : PortBase
    {
        /// <summary>
        /// Passes the port name "Timer", the start and the data count to PortBase.
        /// </summary>
        public TIMER(int start, int datacount) : base("Timer", start, datacount)
        {
        }

        public TIMER()
        {
        }

        #region メソッド
        /// <summary>
        /// タイマー0
        /// </summary>
        public int Timer0
        {

            // The lower index of the pair becomes the first array element.
            get { return ByteConverter.ByteArrayToInt(new byte[] { this[0], this[1] }); }
            set
            {
                // Only buff[0] and buff[1] are stored. Any further bytes the converter returns are
                // dropped, so a timer keeps only what fits in its two bytes.
                byte[] buff = ByteConverter.IntToByteArray(value);
                this[0] = buff[0];
                this[1] = buff[1];
            }
        }


        /// <summary>
        /// タイマー1
        /// </summary>
        public int Timer1
        {
            // Timer1 starts two bytes after Timer0; each timer is offset by two bytes from the
            // previous one.
            get { return ByteConverter.ByteArrayToInt(new byte[] { this[2], this[3] }); }
            set
            {
                byte[] buff = ByteConverter.IntToByteArray(value);
                this[2] = buff[0];
                this[3] = buff[1];
            }
        }

        /// <summary>
        /// タイマー2
        /// </summary>
        public int Timer2
        {
            get { return ByteConverter.ByteArrayToInt(new byte[] { this[4], this[5] }); }
            set
            {
                byte[] buff = ByteConverter.IntToByteArray(value);
                this[4] = buff[0];
                this[5] = buff[1];
            }
        }

        /// <summary>
        /// タイマー3
        /// </summary>
        public int Timer3
        {
            get { return ByteConverter.ByteArrayToInt(new byte[] { this[6], this[7] }); }
            set
            {
                byte[] buff = ByteConverter.IntToByteArray(value);
                this[6] = buff[0];
                this[7] = buff[1];
            }
        }
        #endregion
    }
}
