/*
 * Turns a button-state integer from one of two KRC layouts into a list of button symbols. Each
 * layout is an enum of flag values, and each method tests every member of its enum against the
 * code, adding that button's symbol to a list that it then returns as text. The 2B layout sets the
 * 0xF000 bits on every member. The 7B layout uses plain single bits and has no member for 0x0080.
 */
using System;

using Extensions.Data;
using Extensions.IO;
using Extensions.Collections;

namespace LanraTro
{
    public class Krc
    {

        /// <summary>
        /// KRC2B形式の入力ボタン状態コード
        /// </summary>
        public enum Button2BCodes
        {
            /// <summary>ボタンが押されていない</summary>
            Neutral = 0xF000,

            /// <summary>S1を押している</summary>
            Shift1 = 0xF100,

            /// <summary>S2を押している</summary>
            Shift2 = 0xF200,

            /// <summary>S3を押している</summary>
            Shift3 = 0xF400,

            /// <summary>S4を押している</summary>
            Shift4 = 0xF800,

            /// <summary>左上を押している</summary>
            LU = 0xF001,

            /// <summary>左下を押している</summary>
            LD = 0xF002,

            /// <summary>左右を押している</summary>
            LR = 0xF004,

            /// <summary>左左を押している</summary>
            LL = 0xF008,

            /// <summary>右上を押している</summary>
            RU = 0xF010,

            /// <summary>右下を押している</summary>
            RD = 0xF020,

            /// <summary>右右を押している</summary>
            RR = 0xF040,

            /// <summary>右左を押している</summary>
            RL = 0xF080,
        }

        /// <summary>
        /// ボタンコマンド制御がKRC7BとなるKRRのボタン状態コード
        /// </summary>
        public enum Button7BCodes
        {
            /// <summary>ボタンが押されていない</summary>
            Neutral = 0,

            /// <summary>S1を押している</summary>
            Shift1 = 0x0200,

            /// <summary>S2を押している</summary>
            Shift2 = 0x0400,

            /// <summary>S3を押している</summary>
            Shift3 = 0x0800,

            /// <summary>S4を押している</summary>
            Shift4 = 0x1000,

            /// <summary>左上を押している</summary>
            LU = 0x0001,

            /// <summary>左下を押している</summary>
            LD = 0x0002,

            /// <summary>左右を押している</summary>
            LR = 0x0004,

            /// <summary>左左を押している</summary>
            LL = 0x0008,

            /// <summary>右上を押している</summary>
            RU = 0x0010,

            /// <summary>右下を押している</summary>
            RD = 0x0020,

            /// <summary>右右を押している</summary>
            RR = 0x0040,

            /// <summary>右左を押している</summary>
            RL = 0x0100,
        }

        /// <summary>
        /// KRC2Bのボタン入力状態を文字列表現で返す
        /// </summary>
        /// <param name="code">ボタンコード</param>
        /// <returns>押されているボタンのリストを表現した文字列</returns>
        public static string GetKrcButton2BSymbol(int code)
        {
            StringList l = new StringList();
            // The list uses "+" as its delimiter, so the returned text has the form "↑+S1" rather
            // than a comma-separated list.
            l.Delimiter = "+";

            // Enum.GetValues returns members sorted by value, not in declaration order. Arrows
            // (0xF001 to 0xF008) are therefore added first, then the face buttons (0xF010 to
            // 0xF080), then the shifts (0xF100 to 0xF800).
            foreach (Button2BCodes c in Enum.GetValues(typeof(Button2BCodes)))
            {
                // The masked value matches a case only when the code contains every bit of that
                // member, including the shared 0xF000 bits. For example, 0xF101 gives "↑" and
                // "S1", while 0x0101 gives nothing because 0x0101 & 0xF001 is 0x0001.
                switch ((int)c & code)
                {
                    case (int)Button2BCodes.Shift1:
                        l.Add("S1"); break;

                    case (int)Button2BCodes.Shift2:
                        l.Add("S2"); break;

                    case (int)Button2BCodes.Shift3:
                        l.Add("S3"); break;

                    case (int)Button2BCodes.Shift4:
                        l.Add("S4"); break;

                    case (int)Button2BCodes.LU:
                        l.Add("↑"); break;

                    case (int)Button2BCodes.LD:
                        l.Add("↓"); break;

                    case (int)Button2BCodes.LR:
                        l.Add("→"); break;

                    case (int)Button2BCodes.LL:
                        l.Add("←"); break;

                    case (int)Button2BCodes.RU:
                        l.Add("△"); break;

                    case (int)Button2BCodes.RD:
                        l.Add("×"); break;

                    case (int)Button2BCodes.RR:
                        l.Add("○"); break;

                    case (int)Button2BCodes.RL:
                        l.Add("□"); break;

                    // Neutral lands here. Its mask either leaves 0xF000 or a part of it, and none
                    // of those values is a case, so neutral adds no symbol.
                    default:
                        break;
                }
            }

            // The enum values are all distinct, so each symbol is added at most once. A code with
            // no matching bits returns the text of an empty list.
            return l.CommaText;
        }

        /// <summary>
        /// KRC7Bのボタン入力状態を文字列表現で返す
        /// </summary>
        /// <param name="code">ボタンコード</param>
        /// <returns>押されているボタンのリストを表現した文字列</returns>
        public static string GetKrcButton7BSymbol(int code)
        {
            StringList l = new StringList();
            l.Delimiter = "+";

            // Sorted order is LU 0x0001 through RR 0x0040, then RL 0x0100, then S1 0x0200 through
            // S4 0x1000. For example, code 0x0221 yields "↑", "×" and "S1" in that order.
            foreach (Button7BCodes c in Enum.GetValues(typeof(Button7BCodes)))
            {
                // Each member here is a single bit, so a match needs only that bit in the code.
                // Bit 0x0080 has no member, so setting it adds no symbol.
                switch ((int)c & code)
                {
                    case (int)Button7BCodes.Shift1:
                        l.Add("S1"); break;

                    case (int)Button7BCodes.Shift2:
                        l.Add("S2"); break;

                    case (int)Button7BCodes.Shift3:
                        l.Add("S3"); break;

                    case (int)Button7BCodes.Shift4:
                        l.Add("S4"); break;

                    case (int)Button7BCodes.LU:
                        l.Add("↑"); break;

                    case (int)Button7BCodes.LD:
                        l.Add("↓"); break;

                    case (int)Button7BCodes.LR:
                        l.Add("→"); break;

                    case (int)Button7BCodes.LL:
                        l.Add("←"); break;

                    case (int)Button7BCodes.RU:
                        l.Add("△"); break;

                    case (int)Button7BCodes.RD:
                        l.Add("×"); break;

                    case (int)Button7BCodes.RR:
                        l.Add("○"); break;

                    case (int)Button7BCodes.RL:
                        l.Add("□"); break;

                    // Neutral is 0, so its mask is always 0, which is not a case. Unmapped bits
                    // also contribute nothing here.
                    default:
                        break;
                }
            }

            // The result is joined the same way as the 2B method, using the "+" delimiter set
            // above. A code of 0 returns the text of an empty list.
            return l.CommaText;
        }
    }
}
