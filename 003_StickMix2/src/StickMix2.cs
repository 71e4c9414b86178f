/*
 * Flowchart activity that, when run, sends each stored program line as bytes over the controller's
 * serial port, stopping at the first exchange that fails. Its lines are edited in a dialog that
 * works on a copy and writes back only on OK. The explicit interface members forward to the base
 * class properties.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using Flowchart;
using Flowchart.Activity;

using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace StickMix2
{
    public class StickMix2 : ActivityBase, IActivity
    {
        public StickMix2()
        {
        }

        #region IActivity メンバ

        public string Description
        {
            get
            {
                // The culture name must be exactly "ja-JP" for the Japanese text; any other
                // culture gets English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                    return "アナログスティックの値をミキシングソースに割り当てる";
                else
                    return "Assing the mixing factor based on the wireless controller's stick value";
            }
        }

        public string Group
        {
            get { return "Advance"; }
        }

        public string BaseName
        {
            get { return "StickMix2"; }
        }

        /// <summary>
        /// Built with the empty constructor, so nothing from this instance is passed to the copy.
        /// </summary>
        public object Clone()
        {
            return new StickMix2();
        }

        public override Flowchart.Activity.ActivityBase Run()
        {
            // Checked stays set while the lines are sent and is cleared after the loop, whether it
            // finished or broke off.
            Checked = true;
            Extensions.Collections.ByteList c = new Extensions.Collections.ByteList();
            byte[] rx = new byte[4];
            SerialPort p = (MyCanvas.DataPack as LanraTro.Rcb4.Rcb4).ComPort;
            foreach (string tx in ProgramCode)
            {
                // Each entry is comma-separated byte text, parsed into c before it is sent.
                c.CommaText = tx;
                // The second byte picks the reply length: 0x00 expects a 4-byte reply, any other
                // value expects 5.
                if (c[1] == 0x00)
                    rx = new byte[4];
                else
                    rx = new byte[5];
                // A failed exchange stops the loop, so later lines are not sent.
                if (!Command.Synchronize(p, c.Bytes, ref rx)) break;
            }
            Checked = false;
            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            StickMixing2Dialog dialog = new StickMixing2Dialog();
            dialog.Rcb4Settings = this.MyCanvas.DataPack as LanraTro.Rcb4.Rcb4;
            // The dialog edits its own copy, so Cancel leaves ProgramCode and Hint unchanged.
            dialog.ProgramCode.Clear();
            foreach (string s in ProgramCode)
                dialog.ProgramCode.Add(s);
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                ProgramCode.Clear();
                foreach (string s in dialog.ProgramCode)
                    ProgramCode.Add(s);
                Hint = dialog.Hint;
            }
            return result;
        }

        int IActivity.ImageIndex
        {
            get { return ImageIndex; }
            set { ImageIndex = value; }
        }

        Guid IActivity.GUID
        {
            get { return GUID; }
            set { GUID = value; }
        }

        string IActivity.Path
        {
            get { return Path; }
            set { Path = value; }
        }

        Point IActivity.Location
        {
            get { return Location; }
            set { Location = value; }
        }

        Size IActivity.Size
        {
            get { return Size; }
            set { Size = value; }
        }

        Extensions.Collections.StringList IActivity.ProgramCode
        {
            get { return ProgramCode; }
            set { ProgramCode = value; }
        }

        string IActivity.Hint
        {
            get { return Hint; }
            set { Hint = value; }
        }

        #endregion
    }
}
