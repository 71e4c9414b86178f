/*
 * A flowchart activity that sends its stored ProgramCode lines, in order, as command packets over
 * the serial port of the canvas's Rcb4 data pack, and edits those lines through a dialog. Run
 * parses each line with ByteList.CommaText and stops at the first command that gets no reply.
 * ShowDialog copies ProgramCode into the dialog and back.
 */
using System.Windows.Forms;
using Flowchart.Activity;
using Extensions.Collections;
using System.IO.Ports;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace UserCalc
{
    public class UserCalc : ActivityBase, IActivity
    {
        public UserCalc()
            : base()
        { }

        public string Description
        {
            get
            {
                // Only the exact culture name "ja-JP" gets the Japanese text, so a neutral "ja" UI
                // culture gets English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "メモリー上の変数に演算を行い、ユーザー変数へ保存する";
                }
                else
                {
                    return "Perform an arithmetical operation to RAM data and save to user variables";
                }
            }
        }

        public string Group
        {
            get { return "Advance"; }
        }

        public string BaseName
        {
            get { return "UCalc"; }
        }

        public object Clone()
        {
            // A new instance is built, and ProgramCode and Hint are not copied by this method.
            return new UserCalc();
        }

        public override ActivityBase Run()
        {
            this.Checked = true;

            SerialPort comport = (base.MyCanvas.DataPack as Rcb4).ComPort;
            // This 4-byte buffer is shared by ref across every non-final command.
            byte[] rBuf = new byte[4];
            ByteList packet = new ByteList();

            for (int i = 0; i < ProgramCode.Count; i++)
            {
                packet.CommaText = ProgramCode[i];
                // The final command is the calculation, whose reply holds 3 bytes plus the data
                // size at byte 8; the commands before it get a 4-byte reply.
                if (i == ProgramCode.Count - 1)
                {
                    // For example, if packet[8] is 2, the reply buffer becomes 5 bytes.
                    rBuf = new byte[3 + packet[8]];
                }

                // After a break the remaining commands are skipped, but the pause and base.Run
                // still happen.
                if (!Command.Synchronize(comport, packet.Bytes, ref rBuf))
                {
                    break;	//シリアルポートから返事がこなければ演算保存できていない
                }
            }

            System.Threading.Thread.Sleep(200);

            this.Checked = false;

            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            UserCalcDialog dialog = new UserCalcDialog();
            dialog.Rcb4Settings = base.MyCanvas.DataPack as Rcb4;
            foreach (string item in ProgramCode)
            {
                dialog.ProgramCode.Add(item);
            }
            // ProgramCode and Hint are replaced only on OK; on cancel they stay as they were.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ProgramCode.Clear();
                foreach (string item in dialog.ProgramCode)
                {
                    ProgramCode.Add(item);
                }
                this.Hint = dialog.Hint;
            }

            // OK is returned even when the dialog was cancelled.
            return DialogResult.OK;
        }
    }
}
