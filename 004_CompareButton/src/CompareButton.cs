/*
 * Runs a flowchart step that reads a controller input value from the robot board and picks the
 * next step by comparing it with a stored constant. Run takes the read address, the constant and
 * the comparison code from the two ProgramCode entries. It then sends a fresh memory-read command
 * over the board's COM port and follows the True or False line leaving this step. ShowDialog lets
 * the user edit those two entries through ButtonConfigDialog.
 */
namespace CompareButton
{
    using Extensions.Collections;
    using Extensions.Converter;
    using Flowchart.Activity;
    using LanraTro.Rcb4;
    using LanraTro.Rcb4.Dialogs;
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class CompareButton : ActivityBase, IActivity
    {
        public CompareButton()
        {
        }

        /// <summary>
        /// Returns the Japanese label only when the UI culture string is exactly "ja-JP"; every
        /// other culture gets the English text.
        /// </summary>
        public string Description
        {
            get
            {
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "コントローラーボタンで分岐";
                }
                return "Compare button input value of wireless controller and determine the destination";
            }
        }

        public string Group =>
            "Compare";

        public string BaseName =>
            "CmpButton";

        public object Clone() =>
            new CompareButton();

        public override ActivityBase Run()
        {
            base.Checked = true;
            Thread.Sleep(100);
            Byte[] buffer;
            // Defaults to this step, so a failed read, malformed code or a missing outgoing line
            // all hand back the same step.
            ActivityBase nextActivity = this;
            var port = (base.MyCanvas.DataPack as Rcb4).ComPort;
            // Any count other than two skips the comparison entirely, keeping nextActivity as
            // this.
            if (base.ProgramCode.Count == 2)
            {
                var rcvdata = new ByteList();
                var sddata = new ByteList();
                rcvdata.CommaText = base.ProgramCode[0].ToString();
                sddata.CommaText = base.ProgramCode[1].ToString();
                // Byte 1 of each entry identifies the command, so both must match before any other
                // offsets are trusted.
                if ((rcvdata[1] == Command.CMD_SUB) && (sddata[1] == Command.CMD_CJMP))
                {
                    int address = ByteConverter.ByteArrayToInt(rcvdata[3, 3]);
                    // Only address 0x350 is read as two bytes; every other address is treated as a
                    // one-byte value.
                    byte rcvsize = (byte) ((address == 0x350) ? 2 : 1);
                    int btn;
                    if (rcvsize == 2)
                    {
                        btn = ByteConverter.ByteArrayToInt16(new byte[] { rcvdata[7], rcvdata[6] });
                    }
                    else
                    {
                        btn = rcvdata[6];
                    }
                    byte judge = sddata[5];
                    sddata.Bytes = Command.MoveRamToCom(address, rcvsize);
                    // The reply holds rcvsize data bytes plus three others, and the value starts
                    // at index 2.
                    buffer = new byte[rcvsize + 3];
                    if (Command.Synchronize(port, sddata.Bytes, ref buffer))
                    {
                        int input = (address == 0x350) ? ByteConverter.ByteArrayToInt(new byte[] { buffer[3], buffer[2] }) : buffer[2];
						bool flag = false;
						// Unknown codes leave flag false and take the False line. For example,
						// with code 10, btn 3 and input 5, 5 > 3 sets flag and the True line is
						// followed.
						switch (judge)
						{
							case 5:
								if (input == btn)
									flag = true;
								break;
							case 10:
								if (input > btn)
									flag = true;
								break;
							case 15:
								if (input >= btn)
									flag = true;
								break;
							case 8:
								if (input < btn)
									flag = true;
								break;
							case 13:
								if (input <= btn)
									flag = true;
								break;
							case 4:
								if (input != btn)
									flag = true;
								break;
							}

                        if (flag)
                        {
                            // The first True line starting at this step wins; if there is none,
                            // nextActivity stays this.
                            foreach (Flowchart.Line line in base.Lines)
                            {
                                if ((line.ConnectMode == Flowchart.Line.ConnectModes.True) && (line.From == this))
                                {
                                    nextActivity = line.To;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Mirrors the True search, using the first False line that starts
                            // here.
                            foreach (Flowchart.Line line2 in base.Lines)
                            {
                                if ((line2.ConnectMode == Flowchart.Line.ConnectModes.False) && (line2.From == this))
                                {
                                    nextActivity = line2.To;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // On a failed exchange, the step waits 200 ms and returns itself, so the
                        // read is tried again.
                        Thread.Sleep(200);
                    }
                }
                else
                {
                    Thread.Sleep(200);
                }
            }
            base.Checked = false;
            return base.Run(nextActivity);
        }

        public DialogResult ShowDialog()
        {
            var dialog = new ButtonConfigDialog {
                ActiveActivity = this
            };
            dialog.Rcb4Settings = base.MyCanvas.DataPack as Rcb4;
            // Existing code is preloaded only when it has the expected two entries; otherwise the
            // dialog starts empty.
            if (base.ProgramCode.Count == 2)
            {
                foreach (string str in base.ProgramCode)
                {
                    dialog.ProgramCode.Add(str);
                }
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The code is replaced wholesale, not merged, so the dialog's list becomes the
                // complete program for this step.
                base.ProgramCode.Clear();
                foreach (string str2 in dialog.ProgramCode)
                {
                    base.ProgramCode.Add(str2);
                }
                base.Hint = dialog.Hint;
            }
            // OK is returned whatever the user chose in the dialog.
            return DialogResult.OK;
        }

        /// <summary>
        /// This and the following explicit IActivity members only forward to the matching
        /// ActivityBase members and add no logic.
        /// </summary>
        int IActivity.ImageIndex
        {
            get
            {
                return base.ImageIndex;
            }
            set
            {
                base.ImageIndex = value;
            }
        }

        Guid IActivity.GUID
        {
            get
            {
                return base.GUID;
            }
            set
            {
                base.GUID = value;
            }
        }

        string IActivity.Path
        {
            get
            {
                return base.Path;
            }
            set
            {
                base.Path = value;
            }
        }

        Point IActivity.Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
            }
        }

        Size IActivity.Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }

        StringList IActivity.ProgramCode
        {
            get
            {
                return base.ProgramCode;
            }
            set
            {
                base.ProgramCode = value;
            }
        }

        string IActivity.Hint
        {
            get
            {
                return base.Hint;
            }
            set
            {
                base.Hint = value;
            }
        }
    }
}
