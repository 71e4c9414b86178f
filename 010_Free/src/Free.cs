/*
 * Flowchart step that sends one stored command to the Rcb4 controller's serial port and waits for
 * its completion reply. ShowDialog fills ProgramCode through LinkFreeDialog. Run parses that code
 * into bytes, sends it, then briefly widens the port's read timeout for the reply.
 */
using Extensions.Collections;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Free
{
    public class Free : Flowchart.Activity.ActivityBase, IActivity
    {
        public Free()
        {

        }
        public string Description
        {
            get
            {

                // The Japanese UI culture gets the Japanese text, and every other culture gets
                // English.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "指定したサーボモーターを脱力する";
                }
                else
                {
                    return "Puts the selected servomotor to be free (powerless) state";
                }

            }
        }
        public string Group
        {
            get
            {
                return "Position";
            }
        }
        public string BaseName
        {
            get
            {
                return "Free";
            }
        }
        public object Clone()
        {
            return new Free();
        }
        #region IActivity

        public override ActivityBase Run()
        {
            Checked = true;
            byte[] data = new byte[4];
            // A command is sent only when ProgramCode holds exactly one entry. With zero entries
            // or more than one, Run skips straight to base.Run.
            if (this.ProgramCode.Count == 1)
            {

                ByteList message = new ByteList();
                // The stored entry is comma-separated byte text, which ByteList parses into the
                // bytes that are sent.
                message.CommaText = this.ProgramCode[0];
                Rcb4 r = MyCanvas.DataPack as Rcb4;
                var port = r.ComPort;
                // The completion wait happens only when Synchronize returns true. Otherwise Run
                // continues without waiting.
                if (Command.Synchronize(port, message.Bytes, ref data))
                {
                    int t = port.ReadTimeout;
                    // Reply wait scales with the frame count in message[7]: one frame period per unit
                    // plus five spare frames, e.g. Frame 10 and message[7] 3 give 80.
                    int interval = r.Config.Frame * (message[7] + 5);
                    port.ReadTimeout = interval;
                    byte[] packet = new byte[Command.COMPLETION_LENGTH];
                    if (Command.WaitResponse(port, ref packet) == false)
                    {
                        // The original timeout is restored on both the failure path and the
                        // success path, so later reads on the shared port keep their usual
                        // timeout.
                        port.ReadTimeout = t;
                        return ActivityBase.Empty;
                    }
                    port.ReadTimeout = t;
                }
            }

            Checked = false;
            return base.Run();
        }

        /// <summary>
        /// The dialog edits a copy of ProgramCode. Only OK replaces ProgramCode and Hint, so Cancel
        /// leaves the activity unchanged.
        /// </summary>
        public DialogResult ShowDialog()
        {
            LinkFreeDialog f = new LinkFreeDialog();
            f.Rcb4Settings = MyCanvas.DataPack as Rcb4;
            foreach (string s in this.ProgramCode)
            {
                f.ProgramCode.Add(s);
            }
            DialogResult ret = f.ShowDialog();
            if (ret == DialogResult.OK)
            {
                this.ProgramCode.Clear();
                foreach (string s in f.ProgramCode)
                {
                    this.ProgramCode.Add(s);
                }
                Hint = f.Hint;
            }
            return ret;
        }
        #endregion
    }
}
