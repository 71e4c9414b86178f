/*
 * Implements a flowchart step that tests a loop counter on an Rcb4 controller and picks the next
 * step from the result. Run needs exactly two stored program-code strings: the first must parse to
 * a command whose byte 1 is CMD_SUB, the second to one whose byte 1 is CMD_CJMP. It sends the
 * first over the canvas's serial port. It then sends a request built by MoveRamToCom from an
 * address in the first command, and follows the True or False outgoing line according to one reply
 * byte. ShowDialog edits those two strings and the hint through LoopCounterDialog.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Extensions;
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace LoopCounter
{
    public class LoopCounter : ActivityBase, IActivity
    {
        // コンストラクタ
        public LoopCounter()
        {
        }
        // IActivityインターフェースで定義されたプロパティ
        // --------------------------------------------
        public string Description
        {
            get
            {
                // Only the exact culture name ja-JP gets the Japanese text; every other culture,
                // including a neutral ja, gets English.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                    return ("繰り返し処理");
                else
                    return ("Loop (repetitive) processing using counter value");
            }
        }
        public string Group
        {
            get { return ("Compare"); }
        }
        public string BaseName
        {
            get { return ("Loop"); }
        }

        // IActivityインターフェースで定義されたメソッド
        // --------------------------------------------
        public object Clone()
        {
            // The clone is a fresh instance; this step's ProgramCode, Hint and position are not
            // carried over.
            return (new LoopCounter());
        }

        public override ActivityBase Run()
        {
            // Checked stays set for the whole step and is cleared before handing over to base.Run;
            // the 100 ms pause happens even when nothing is sent.
            Checked = true;
            Thread.Sleep(100);
            byte[] rData;
            // Because result starts as this step, any failed check or exchange passes this step
            // itself to base.Run.
            ActivityBase result = this;
            // Any entry count other than two skips all communication.
            if (ProgramCode.Count == 2)
            {
                ByteList Initial = new ByteList() { };
                ByteList Start = new ByteList() { };
                // CommaText loads each stored string as comma-separated bytes; the check below
                // reads index 1 of each list.
                Initial.CommaText = ProgramCode[0].ToString();
                Start.CommaText = ProgramCode[1].ToString();
                if (Initial[1] == Command.CMD_SUB && Start[1] == Command.CMD_CJMP)
                {
                    rData = new byte[4];
                    // The address is built from the bytes that Initial[3, 3] selects, so the later
                    // request targets the location the first command refers to.
                    int address = ByteConverter.ByteArrayToInt(Initial[3, 3]);
                    SerialPort com = (MyCanvas.DataPack as Rcb4).ComPort;
                    // The second request is only sent after the first exchange succeeds.
                    if (Command.Synchronize(com, Initial.Bytes, ref rData))
                    {
                        // The stored CJMP bytes are not sent: Start.Bytes is overwritten with a
                        // MoveRamToCom request for address with 0x01, and only this local list
                        // changes, not ProgramCode.
                        Start.Bytes = Command.MoveRamToCom(address, 0x01);
                        if (Command.Synchronize(com, Start.Bytes, ref rData))
                        {
                            // A zero counter byte in the reply takes the True branch; any other value
                            // takes the False branch. If no outgoing line of that mode exists, result
                            // stays this step.
                            if (rData[2] == 0x00)
                            {
                                // The first matching line wins; the From check skips lines in
                                // Lines that leave other steps.
                                foreach (Line line in Lines)
                                {
                                    if (line.ConnectMode == Line.ConnectModes.True && line.From == this)
                                    {
                                        result = line.To;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                foreach (Line line in Lines)
                                {
                                    if (line.ConnectMode == Line.ConnectModes.False && line.From == this)
                                    {
                                        result = line.To;
                                        break;
                                    }
                                }
                            }

                        }
                        else
                            Thread.Sleep(200);
                    }
                    else
                        Thread.Sleep(200);
                }
            }
            Checked = false;
            // base.Run receives the chosen next step, or this step when no branch was taken.
            return (base.Run(result));
        }

        public DialogResult ShowDialog()
        {
            LoopCounterDialog Dialog = new LoopCounterDialog();
            Dialog.Rcb4Settings = MyCanvas.DataPack as Rcb4;
            // Stored code is copied into the dialog only when there are exactly two entries;
            // otherwise the dialog starts with an empty list.
            if (ProgramCode.Count == 2)
            {
                foreach (string code in ProgramCode)
                    Dialog.ProgramCode.Add(code);
            }
            Dialog.ActiveActivity = this;
            DialogResult result = Dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK the dialog's list replaces ProgramCode entirely, so the dialog decides how
                // many entries Run will see; any other result leaves ProgramCode and Hint
                // unchanged.
                ProgramCode.Clear();
                foreach (string code in Dialog.ProgramCode)
                    ProgramCode.Add(code);
                Hint = Dialog.Hint;
            }
            return (result);
        }

        // 明示的な IActivity の実装
        // --------------------------------------------
        int IActivity.ImageIndex
        {
            // Each explicit IActivity member here only forwards to the matching ActivityBase
            // member, so both views read and write the same state.
            get { return (base.ImageIndex); }
            set { base.ImageIndex = value; }
        }
        Guid IActivity.GUID
        {
            get { return (base.GUID); }
            set { base.GUID = value; }
        }
        string IActivity.Path
        {
            get { return (base.Path); }
            set { base.Path = value; }
        }
        System.Drawing.Point IActivity.Location
        {
            get { return (base.Location); }
            set { base.Location = value; }
        }
        System.Drawing.Size IActivity.Size
        {
            get { return (base.Size); }
            set { base.Size = value; }
        }
        StringList IActivity.ProgramCode
        {
            get { return (base.ProgramCode); }
            set { base.ProgramCode = value; }
        }
        string IActivity.Hint
        {
            get { return (base.Hint); }
            set { base.Hint = value; }
        }
    }
}
