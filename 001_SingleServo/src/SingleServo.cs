/*
 * Runs one stored command line against the RCB4 controller held by the canvas, and lets the user
 * edit that line through a dialog. Run parses the single ProgramCode entry into bytes, sends it on
 * the controller's serial port and waits for a completion reply before returning base.Run.
 * ShowDialog copies the list in and copies it back only on OK.
 */
using Extensions.Collections;
using Flowchart.Activity;
using LanraTro.Rcb4.Dialogs;
using LanraTro.Rcb4;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System;

namespace SingleServo
{
    public class SingleServo : ActivityBase, IActivity
    {
        public SingleServo() { }

        public string Description
        {
            get
            {
                // Only an exact "ja-JP" UI culture gets the Japanese text; any other culture,
                // including plain "ja", gets English.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "個別サーボモーターの設定";
                }
                return "Simple controller for only a single servomotor";
            }
        }

        public string Group { get { return "Position"; } }

        public string BaseName { get { return "SingleServo"; } }

        public object Clone() { return new SingleServo(); }

        public override ActivityBase Run()
        {
            // Checked stays true if the reply wait fails, because that path returns before it is
            // cleared.
            Checked = true;
            byte[] resCmd = new byte[4];

            // With zero or several code lines nothing is sent.
            if (ProgramCode.Count == 1)
            {
                ByteList bl = new ByteList();
                bl.CommaText = ProgramCode[0];

                Rcb4 rcb4 = MyCanvas.DataPack as Rcb4;
                SerialPort com = rcb4.ComPort;
                // If Synchronize returns false, no reply is awaited and execution still reaches
                // base.Run.
                if (Command.Synchronize(com, bl.Bytes, ref resCmd))
                {
                    int savedTimeout = com.ReadTimeout;
                    // The timeout scales with byte 7 of the command: with Frame 10 and bl[7] = 20
                    // it is 10 * 25 = 250 ms.
                    int timeout = rcb4.Config.Frame * (bl[7] + 5);
                    com.ReadTimeout = timeout;
                    byte[] info = new byte[Command.COMPLETION_LENGTH];
                    bool received = Command.WaitResponse(com, ref info);
                    // Restored before the check so a missed reply does not leave the port on the
                    // longer timeout.
                    com.ReadTimeout = savedTimeout;
                    if (!received) return Empty;
                }
            }

            Checked = false;
            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            SingleServoDialog sd = new SingleServoDialog();
            foreach (string str in ProgramCode)
            {
                sd.ProgramCode.Add(str);
            }
            sd.Rcb4Settings = MyCanvas.DataPack as Rcb4;

            DialogResult result = sd.ShowDialog();

            // Cancel leaves ProgramCode and Hint untouched; OK replaces the whole list.
            if (result == DialogResult.OK)
            {
                ProgramCode.Clear();
                foreach (string str in sd.ProgramCode)
                {
                    ProgramCode.Add(str);
                }
                Hint = sd.Hint;
            }

            return result;
        }

        #region IActivity メンバー

        int IActivity.ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }

        Guid IActivity.GUID { get { return base.GUID; } set { base.GUID = value; } }

        string IActivity.Path { get { return base.Path; } set { base.Path = value; } }

        System.Drawing.Point IActivity.Location { get { return base.Location; } set { base.Location = value; } }

        System.Drawing.Size IActivity.Size { get { return base.Size; } set { base.Size = value; } }

        Extensions.Collections.StringList IActivity.ProgramCode { get { return base.ProgramCode; } set { base.ProgramCode = value; } }

        string IActivity.Hint { get { return base.Hint; } set { base.Hint = value; } }

        #endregion
    }
}
