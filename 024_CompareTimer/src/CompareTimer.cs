/*
 * Branches a flowchart on a timer value held by the controller. The value is read over the serial
 * port and compared with a stored limit. Run decodes the two program-code lines kept by
 * ShowDialog: the first gives the timer id and the comparison value, and the second gives the
 * operator byte. It requests two bytes through Command.MoveRamToCom for that id and compares them
 * with the limit. It then takes the first outgoing Yes or No line and hands its target to
 * base.Run. ShowDialog edits those two lines in CompareTimerDialog and writes them back only on
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;

// 計測中タイマーの値で分岐する
namespace CompareTimer
{
    public class CompareTimer : ActivityBase, IActivity
    {
        # region IActivity 実装
        /// <summary>
        /// Each explicit IActivity member forwards to the ActivityBase property of the same name,
        /// so both views read and write one value.
        /// </summary>
        int IActivity.ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }
        Guid IActivity.GUID { get { return base.GUID; } set { base.GUID = value; } }
        string IActivity.Path { get { return base.Path; } set { base.Path = value; } }
        Point IActivity.Location { get { return base.Location; } set { base.Location = value; } }
        Size IActivity.Size { get { return base.Size; } set { base.Size = value; } }
        StringList IActivity.ProgramCode { get { return base.ProgramCode; } set { base.ProgramCode = value; } }
        string IActivity.Hint { get { return base.Hint; } set { base.Hint = value; } }
        # endregion

        /// <summary>
        /// The Japanese text is chosen only when the UI culture string is exactly "ja-JP"; every
        /// other culture gets the English text.
        /// </summary>
        public string Description { get { return (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP") ? "計測中タイマーの値で分岐する" : "Determine the distination by elapsed time"; } }
        public string Group { get { return "Compare"; } }
        public string BaseName { get { return "CmpTmr"; } }
        /// <summary>
        /// Returns a fresh default instance, so ProgramCode, Hint and position are not carried over
        /// to the clone.
        /// </summary>
        public object Clone() { return new CompareTimer(); }

        public override ActivityBase Run()
        {
            // Checked stays set for the whole evaluation and is cleared just before control passes
            // on.
            base.Checked = true;

            // 通信待ち
            System.Threading.Thread.Sleep(100);

            byte[] reply;
            // Starting from this means every skipped, failed or unmatched path hands this activity
            // itself to base.Run.
            ActivityBase next = this;
            SerialPort sp = (MyCanvas.DataPack as Rcb4).ComPort;
            if (ProgramCode.Count == 2)
            {
                ByteList commands0 = new ByteList();
                ByteList commands = new ByteList();
                commands0.CommaText = this.ProgramCode[0].ToString();
                commands.CommaText = this.ProgramCode[1].ToString();
                // The comparison runs only when ProgramCode has two comma-separated byte lines,
                // the first with 7 at index 1 and the second with 11 at index 1. Otherwise, or
                // when the read fails, it waits 200 ms and next stays this activity.
                if (commands0[1] == Command.CMD_SUB && commands[1] == Command.CMD_CJMP)
                {
                    reply = new byte[5];
                    // The timer id and comparison value come from fixed byte slices of the first
                    // line, so the dialog must store them in that layout.
                    int TimerId = commands0[3, 3].ByteArrayToInt();
                    int cmpValue = commands0[6, 2].ByteArrayToInt();
                    // The operator byte must be read here, before the next line overwrites
                    // commands.Bytes with the read request.
                    byte cmp = commands[5];
                    commands.Bytes = Command.MoveRamToCom(TimerId, 2);
                    if (Command.Synchronize(sp, commands.Bytes, ref reply))
                    {
                        // Only bytes 2 and 3 of the 5-byte reply are used as the timer value.
                        int currentVal = new byte[] { reply[2], reply[3] }.ByteArrayToInt();
                        bool cmpResult = false;
                        // Example: with cmp 0x0A, currentVal 1200 and cmpValue 1000, the result is
                        // true and the Yes line is taken. An operator byte not listed here leaves
                        // cmpResult false, so the No line is taken instead.
                        switch (cmp)
                        {
                            case 0x05:          // EQ ==
                                if (currentVal == cmpValue) cmpResult = true;
                                break;
                            case 0x0A:          // GT >
                                if (currentVal > cmpValue) cmpResult = true;
                                break;
                            case 0x0F:          // GE >=
                                if (currentVal >= cmpValue) cmpResult = true;
                                break;
                            case 0x08:          // LT <
                                if (currentVal < cmpValue) cmpResult = true;
                                break;
                            case 0x0D:          // LE <=
                                if (currentVal <= cmpValue) cmpResult = true;
                                break;
                            case 0x04:          // NEQ !=
                                if (currentVal != cmpValue) cmpResult = true;
                                break;
                        }
                        if (cmpResult)
                        {
                            // The first Yes line leaving this activity wins. If none exists, next
                            // stays this activity.
                            foreach (Flowchart.Line line in base.Lines)
                            {
                                if (line.ConnectMode == Line.ConnectModes.True && line.From == this)
                                {
                                    next = line.To;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The first No line leaving this activity wins. If none exists, next
                            // stays this activity.
                            foreach (Flowchart.Line line in base.Lines)
                            {
                                if (line.ConnectMode == Line.ConnectModes.False && line.From == this)
                                {
                                    next = line.To;
                                    break;
                                }
                            }
                        }
                    }
                    else System.Threading.Thread.Sleep(200);
                }
                else System.Threading.Thread.Sleep(200);
            }

            base.Checked = false;
            // The chosen next activity, or this one, is passed to base.Run, and its result is
            // returned.
            return base.Run(next);
        }

        public DialogResult ShowDialog()
        {
            CompareTimerDialog ctd = new CompareTimerDialog();
            ctd.ActiveActivity = this;
            ctd.Rcb4Settings = base.MyCanvas.DataPack as Rcb4;
            // Existing lines are passed to the dialog only when there are exactly two; otherwise
            // the dialog starts with none.
            if (ProgramCode.Count == 2)
            {
                foreach (string p in this.ProgramCode)
                    ctd.ProgramCode.Add(p);
            }
            DialogResult result = ctd.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK, the stored lines are fully replaced by the dialog's lines and the hint is
                // updated. Cancel leaves both unchanged.
                ProgramCode.Clear();
                foreach (string p in ctd.ProgramCode)
                    this.ProgramCode.Add(p);
                base.Hint = ctd.Hint;
            }
            return result;
        }


    }
}
