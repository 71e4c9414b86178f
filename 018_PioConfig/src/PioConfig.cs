/*
 * Flowchart activity that keeps one command, stored as comma-separated byte text, for writing the
 * PIO port settings to controller memory. ShowDialog builds that command and Run sends it over the
 * serial port. ShowDialog first copies bytes 6 and 7 of a stored 9-byte command back into the
 * shared PioPort, so the dialog opens with the saved values. On OK it rebuilds the command from
 * the edited settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace PioConfig
{
    public class PioConfig : ActivityBase, IActivity
    {
        #region コンストラクタ
        public PioConfig()
        {
        }
        #endregion

        #region プロパティ

        public string Description
        {
            get
            {
                // The ja-JP UI culture gets Japanese text; every other culture gets English.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "Digital入出力ポート設定";
                }
                else
                {
                    return "Set the PIO port Input/Output.";
                }
            }
        }
        public string Group => "Pio";
        public string BaseName => "PioConfig";

        public object Clone()
        {
            return new PioConfig();
        }

        public override ActivityBase Run()
        {
            // Checked stays true only while the command is being sent.
            Checked = true;
            var tmps = new byte[4];
            var com = (MyCanvas.DataPack as LanraTro.Rcb4.Rcb4).ComPort;
            // With zero or several stored lines nothing is sent, but the activity still continues
            // through base.Run.
            if (ProgramCode.Count == 1)
            {
                var din = new ByteList();
                din.CommaText = ProgramCode[0];
                // The 200 ms pause follows only a Synchronize call that returns true; tmps is a
                // four-byte buffer passed by ref.
                if (Command.Synchronize(com, din.Bytes, ref tmps))
                {
                    Thread.Sleep(200);
                }
            }
            Checked = false;
            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            var dlg = new PioConfigDialog();
            var pio = (MyCanvas.DataPack as LanraTro.Rcb4.Rcb4).PioPort;
            if (ProgramCode.Count == 1)
            {
                // The empty catch leaves PioPort unchanged when the stored text cannot be parsed.
                try
                {
                    var sdin = new ByteList();
                    sdin.CommaText = ProgramCode[0];
                    // Only a 9-byte command is read back, taking its bytes 6 and 7 as the two PIO
                    // port bytes.
                    if (sdin.Count == 9)
                    {
                        pio[0] = sdin[6];
                        pio[1] = sdin[7];
                    }
                }
                catch
                {
                }
            }
            // The dialog gets the canvas settings object whose PioPort was just preloaded.
            dlg.Rcb4Settings = MyCanvas.DataPack as LanraTro.Rcb4.Rcb4;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var reqdata = new ByteList();
                reqdata.Bytes = LanraTro.Rcb4.Command.Move(Command.DeviceTypes.Memory, Command.DeviceTypes.None, 0,
                                                             56, 0, 0, 0,
                                                             dlg.Rcb4Settings.PioPort.Bytes);
                // Clearing first keeps ProgramCode to the single line Run requires.
                ProgramCode.Clear();
                ProgramCode.Add(reqdata.CommaText);
                Hint = dlg.Hint;
            }
            // OK is returned even after a cancel, which leaves ProgramCode and Hint unchanged.
            return DialogResult.OK;
        }

        /// <summary>
        /// These explicit IActivity members just forward to the base class properties.
        /// </summary>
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
        StringList IActivity.ProgramCode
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
