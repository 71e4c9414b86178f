/*
 * Evaluates a compare step of a flowchart by reading values from the robot controller over the
 * serial port and picking the next activity. The two saved program lines are a SUB line, giving a
 * RAM register and a constant or a second register, and a CJMP line, giving a comparison code. Run
 * reads the operands through Command.Synchronize, compares them, and follows the outgoing Line
 * whose ConnectMode matches the result. ShowDialog edits those two lines, and the explicit
 * IActivity members forward to the ActivityBase members of the same name.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Flowchart;
using Flowchart.Activity;
using Extensions.Collections;
using Extensions.Converter;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using System.IO.Ports;

namespace CompareValue
{
    /// <summary>
    /// A flowchart activity that branches on a register compare; it can be run and edited through a
    /// dialog.
    /// </summary>
    public class CompareValue : ActivityBase, IActivity
    {
        public CompareValue() : base()
        {
        }


        public string Description
        {
            get
            {
                // Only the exact culture name "ja-JP" gets the Japanese text; every other culture,
                // including other Japanese variants, gets English.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "パラメータを比較します";
                }
                else
                {
                    return "Compare spacific variables and determine the distination";
                }
            }
        }
        public string Group
        {
            get
            {
                return "Compare";
            }
        }
        public string BaseName
        {
            get
            {
                return "CmpValue";
            }
        }

        /// <summary>
        /// Returns a fresh instance, so ProgramCode, Hint, Location and the other state are not
        /// carried over to the copy.
        /// </summary>
        public object Clone()
        {
            return new CompareValue();
        }

        public override ActivityBase Run()
        {
            Checked = true;
            // Stays as this activity when the program code is not a valid SUB/CJMP pair or no
            // matching line is found, so base.Run receives the same activity again.
            ActivityBase next = this;
            // Assumes DataPack holds an Rcb4; any other object makes the cast null and the ComPort
            // access throw.
            SerialPort serial = (MyCanvas.DataPack as Rcb4).ComPort;

            // Anything other than exactly two program lines skips the whole compare.
            if (ProgramCode.Count == 2)
            {
                ByteList left = new ByteList();
                ByteList right = new ByteList();
                ByteList register = new ByteList();

                // Each program line is comma text parsed into bytes; index 1 holds the command
                // byte.
                left.CommaText = ProgramCode[0].ToString();
                right.CommaText = ProgramCode[1].ToString();

                // Only a SUB line followed by a CJMP line is understood as a compare.
                if (left[1] == Command.CMD_SUB && right[1] == Command.CMD_CJMP)
                {
                    byte[] recv = new byte[5];
                    int comReg = -1;

                    //右辺
                    int ramReg = (left[3, 3]).ByteArrayToInt();

                    //歩数が取れない時に困るので
                    int reg4l = int.MaxValue;
                    // These start at int.MaxValue, which no sbyte or short reading can equal, so a
                    // failed or skipped read can be detected afterwards.
                    int reg4r = int.MaxValue;

                    //右辺
                    byte cmpType = right[5];

                    // The SUB line's length picks the operand form: 8 bytes means a one-byte
                    // constant, 9 a two-byte constant, and 10 a second register address.
                    if (left.Count == 8)
                    {
                        //sbyte
                        reg4l = (sbyte)left[6];
                        // A one-byte read gets a 4-byte reply, with the value at recv[2].
                        recv = new byte[4];
                        register.Bytes = Command.MoveRamToCom(ramReg, 1);
                        if (Command.Synchronize(serial, register.Bytes, ref recv))
                        {
                            reg4r = (sbyte)recv[2];
                        }
                    }
                    else if (left.Count == 9)
                    {
                        //short
                        reg4l = (short)left[6, 2].ByteArrayToInt();
                        // A two-byte read uses the 5-byte buffer allocated above, with the value
                        // in recv[2] and recv[3].
                        register.Bytes = Command.MoveRamToCom(ramReg, 2);
                        if (Command.Synchronize(serial, register.Bytes, ref recv))
                        {
                            reg4r = (short)new byte[] { recv[2], recv[3] }.ByteArrayToInt();
                        }
                    }
                    else if (left.Count == 10)
                    {
                        //int
                        //マニュアル上正しく出ないので面倒くささ倍増のうんこ仕様の恐れあり
                        comReg = left[6, 3].ByteArrayToInt();
                        // With a register operand, both values are read from the controller, and
                        // ramReg decides whether both are read as two-byte or one-byte signed
                        // values.
                        if (ramReg >= 1122)
                        {
                            //short
                            register.Bytes = Command.MoveRamToCom(comReg, 2);

                            if (Command.Synchronize(serial, register.Bytes, ref recv))
                            {
                                reg4l = (short)new byte[] { recv[2], recv[3] }.ByteArrayToInt();
                            }

                            register.Bytes = Command.MoveRamToCom(ramReg, 2);

                            if (Command.Synchronize(serial, register.Bytes, ref recv))
                            {
                                reg4r = (short)new byte[] { recv[2], recv[3] }.ByteArrayToInt();
                            }
                        }
                        else
                        {
                            //sbyte
                            register.Bytes = Command.MoveRamToCom(comReg, 1);
                            // The buffer is reallocated to 4 bytes because a one-byte read gets a
                            // shorter reply.
                            recv = new byte[4];
                            if (Command.Synchronize(serial, register.Bytes, ref recv))
                            {
                                reg4l = (sbyte)recv[2];
                            }
                            register.Bytes = Command.MoveRamToCom(ramReg, 1);
                            if (Command.Synchronize(serial, register.Bytes, ref recv))
                            {
                                reg4r = (sbyte)recv[2];
                            }
                        }
                    }

                    // Reached when a read failed or the SUB length was not 8, 9 or 10; Empty is
                    // passed on instead of taking either branch.
                    if (reg4l == int.MaxValue || reg4r == int.MaxValue)
                    {
                        next = Flowchart.Activity.ActivityBase.Empty;
                    }
                    else
                    {
                        bool yes = false;
                        // reg4r, the RAM register value, is the left side of each test. For
                        // example, with reg4r = -5, reg4l = 100 and code 8, -5 < 100 holds, so the
                        // True line is taken. An unlisted code leaves yes false and takes the
                        // False line.
                        switch (cmpType)
                        {
                            case 5:
                                if (reg4r == reg4l) { yes = true; }
                                break;
                            case 10:
                                if (reg4r > reg4l) { yes = true; }
                                break;
                            case 15:
                                if (reg4r >= reg4l) { yes = true; }
                                break;
                            case 8:
                                if (reg4r < reg4l) { yes = true; }
                                break;
                            case 13:
                                if (reg4r <= reg4l) { yes = true; }
                                break;
                            case 4:
                                if (reg4r != reg4l) { yes = true; }
                                break;

                        }

                        if (yes)
                        {
                            //branch yes
                            foreach (Line line in Lines)
                            {
                                if (line.ConnectMode == Line.ConnectModes.True &&
                                    line.From == this)
                                {
                                    next = line.To;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //branch no
                            foreach (Line line in Lines)
                            {
                                if (line.ConnectMode == Line.ConnectModes.False &&
                                    line.From == this)
                                {
                                    next = line.To;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Pauses 100 ms with Checked set before clearing it, so the check state stays up
            // between compare steps.
            System.Threading.Thread.Sleep(100);
            Checked = false;
            // The chosen activity is handed to ActivityBase.Run, which decides what happens next.
            return base.Run(next);
        }



        /// <summary>
        /// ダイアログを表示し、各種プロパティを設定します。
        /// ダイアログがOKで閉じられた場合は、DialogResult.OKを返します。
        /// </summary>
        /// <returns>ダイアログの結果</returns>
		public DialogResult ShowDialog()
        {
            CompareValueDialog dialog = new CompareValueDialog();
            dialog.Rcb4Settings = MyCanvas.DataPack as Rcb4;

            // The dialog is seeded only from a complete pair; otherwise it starts with no program
            // code.
            if (ProgramCode.Count == 2)
            {
                foreach (string s in ProgramCode)
                {
                    dialog.ProgramCode.Add(s);
                }
            }

            dialog.ActiveActivity = this;
            DialogResult result = dialog.ShowDialog();
            // ProgramCode and Hint are replaced only on OK; a cancelled dialog leaves them
            // unchanged.
            if (result == DialogResult.OK)
            {
                ProgramCode.Clear();
                foreach (string s in dialog.ProgramCode)
                {
                    ProgramCode.Add(s);
                }
                Hint = dialog.Hint;
            }

            return result;
        }

        #region IActivity メンバ

        /// <summary>
        /// The IActivity members are explicit implementations that read and write the matching
        /// ActivityBase members, so no separate state is kept here.
        /// </summary>
        int IActivity.ImageIndex
        {
            get
            {
                return ImageIndex;
            }
            set
            {
                ImageIndex = value;
            }
        }

        Guid IActivity.GUID
        {
            get
            {
                return GUID;
            }
            set
            {
                GUID = value;
            }
        }

        string IActivity.Path
        {
            get
            {
                return Path;
            }
            set
            {
                Path = value;
            }
        }

        Point IActivity.Location
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        Size IActivity.Size
        {
            get
            {
                return Size;
            }
            set
            {
                Size = value;
            }
        }

        StringList IActivity.ProgramCode
        {
            get
            {
                return ProgramCode;
            }
            set
            {
                ProgramCode = value;
            }
        }

        string IActivity.Hint
        {
            get
            {
                return Hint;
            }
            set
            {
                Hint = value;
            }
        }

        #endregion
    }
}
