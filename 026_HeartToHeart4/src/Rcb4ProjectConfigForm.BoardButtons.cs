/*
 * Drives the project form's controller buttons. Each one builds command bytes with Command or
 * Rcb4Settings and sends them through MainForm.SendCommand, and holding exactly Shift and Control
 * during the click becomes the first argument of every SendCommand and Reboot call. The RAM write
 * suspends the board, pushes active servo data and a slot address table, frees and resumes the
 * links, then holds them and moves the servos to their positions. The RAM read fills the baud rate
 * and frame time boxes and can copy servo data back into the project. The ROM write and the format
 * run inside a ProgressDialog after a suspend.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using WeifenLuo.WinFormsUI.Docking;
using Flowchart;
using LanraTro.Rcb4;
using Extensions.Converter;
using Extensions.Collections;
using HeartToHeart4.Dialog;
using HeartToHeart4.Properties;
using LanraTro.Rcb4.Ics;

namespace HeartToHeart4
{
    public partial class Rcb4ProjectConfigForm : DockContent
    {
        #region メソッド
        #region for servo device
        private void writeToRamButton_Click(object sender, EventArgs e)
        {
            // Equality, not a flag test: Shift+Control+Alt gives false, and so does Shift alone.
            bool isModified = (Control.ModifierKeys == (Keys.Shift | Keys.Control));
            ByteList cmd = new ByteList();
            // One 4-byte reply buffer is reused by ref for every step of the sequence.
            byte[] buf = new byte[4];
            // Each step that follows returns at its first failed send, so later steps, including
            // Resume and the final move, are then not sent.
            cmd.Bytes = MainForm.Rcb4Settings.Suspend();
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //// サーボデータ
            foreach (string key in MainForm.Rcb4Settings.ServoConfigParams)
            {
                ServoItem servo = MainForm.Rcb4Settings.ServoConfigParams[key] as ServoItem;
                // Frames is cleared on every servo, stopped ones included, before any device data
                // is sent.
                servo.Frames = 0;
                // Servos in Stop mode are skipped here and get 0xffff in the table below.
                if (servo.Mode != ICSBase.Modes.Stop)
                {
                    cmd.Bytes = Command.MoveComToDevice(0x00, servo.DeviceNumber, servo.Data.Bytes);
                    if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
                    {
                        MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            //// サーボチェック
            cmd.Clear();
            // Builds one 16-bit entry per ServoConfigParams index, in index order, so the table's
            // entry order follows the collection's order.
            for (int i = 0; i < MainForm.Rcb4Settings.ServoConfigParams.Count; i++)
            {
                DictionaryEntry ent = MainForm.Rcb4Settings.ServoConfigParams[i];
                int addr = 0xffff;
                try
                {
                    // If the value is not a ServoItem, the cast yields null, the empty catch
                    // swallows the exception and addr keeps 0xffff.
                    if ((ent.Value as ServoItem).Mode != ICSBase.Modes.Stop)
                    {
                        // Example: index 3 active gives SlotBase + 3 * SlotSize; a stopped servo
                        // at index 4 gives 0xffff.
                        addr = ServoItem.SlotBase + i * ServoItem.SlotSize;
                    }
                    else
                    {
                        addr = 0xffff;
                    }
                }
                catch
                {
                }
                cmd.AddRange(ByteConverter.Int16ToByteArray(addr));
            }
            // The whole address table goes to RAM in one command, starting at address 68.
            cmd.Bytes = Command.MoveComToRam(68, cmd.Bytes);
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //// リンクを開放してからつないで反映させる
            cmd.Clear();
            // Free takes every servo index from 0 up to ServoCount - 1, not just the active ones.
            for (int i = 0; i < Rcb4.ServoCount; i++) cmd.Add((byte)i);
            cmd.Bytes = Command.LinkFree(cmd.Bytes);
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Resume follows the free, and the hold follows only after the pause below.
            cmd.Bytes = MainForm.Rcb4Settings.Resume();
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Blocks the UI thread for half a second between resume and link hold.
            System.Threading.Thread.Sleep(500);
            cmd.Clear();
            for (int i = 0; i < Rcb4.ServoCount; i++) cmd.Add((byte)i);
            cmd.Bytes = Command.LinkHold(cmd.Bytes);
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Key -1 with value 128 is always added first. Each active servo then maps its
            // DeviceNumber to its Position.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            dic.Add(-1, 128);
            foreach (string key in MainForm.Rcb4Settings.ServoConfigParams)
            {
                ServoItem servo = MainForm.Rcb4Settings.ServoConfigParams[key] as ServoItem;
                if (servo.Mode != ICSBase.Modes.Stop)
                {
                    // Dictionary.Add throws ArgumentException if two active servos share a
                    // DeviceNumber.
                    dic.Add(servo.DeviceNumber, servo.Position);
                }
            }
            cmd.Bytes = Command.RunConstFrameServo(dic);
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void readFromRamButton_Click(object sender, EventArgs e)
        {
            bool isModified = (Control.ModifierKeys == (Keys.Shift | Keys.Control));
            ByteList cmd = new ByteList();
            // Reads 2 bytes from RAM address 0 into a 5-byte buffer.
            cmd.Bytes = Command.MoveRamToCom(0, 2);
            byte[] buf = new byte[5];
            if (MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                // The two data bytes arrive at offsets 2 and 3 of the reply and are written into
                // Config before the Baudrate and FrameTime properties are read.
                MainForm.Rcb4Settings.Config[0] = buf[2];
                MainForm.Rcb4Settings.Config[1] = buf[3];
                // Box indexes 0 to 2 follow the order 115200, 625000, 1250000.
                switch (MainForm.Rcb4Settings.Config.Baudrate)
                {
                    case LanraTro.Rcb4.Ports.CONFIG.Baudrates.Br115200:
                        {
                            baudrateSelectBox.SelectedIndex = 0;
                            break;
                        }
                    case LanraTro.Rcb4.Ports.CONFIG.Baudrates.Br625000:
                        {
                            baudrateSelectBox.SelectedIndex = 1;
                            break;
                        }
                    case LanraTro.Rcb4.Ports.CONFIG.Baudrates.Br1250000:
                        {
                            baudrateSelectBox.SelectedIndex = 2;
                            break;
                        }
                    default:
                        {
                            // An unknown rate gives index -1, which clears the box's selection.
                            baudrateSelectBox.SelectedIndex = -1;
                            break;
                        }
                }
                // Indexes 0 to 3 stand for 10, 15, 20 and 25 ms; any other value clears the
                // selection.
                switch (MainForm.Rcb4Settings.Config.FrameTime)
                {
                    case LanraTro.Rcb4.Ports.CONFIG.OptFrameTime.Frame10ms:
                        {
                            frameSelectBox.SelectedIndex = 0;
                            break;
                        }
                    case LanraTro.Rcb4.Ports.CONFIG.OptFrameTime.Frame15ms:
                        {
                            frameSelectBox.SelectedIndex = 1;
                            break;
                        }
                    case LanraTro.Rcb4.Ports.CONFIG.OptFrameTime.Frame20ms:
                        {
                            frameSelectBox.SelectedIndex = 2;
                            break;
                        }
                    case LanraTro.Rcb4.Ports.CONFIG.OptFrameTime.Frame25ms:
                        {
                            frameSelectBox.SelectedIndex = 3;
                            break;
                        }
                    default:
                        {
                            frameSelectBox.SelectedIndex = -1;
                            break;
                        }
                }
            }
            else return;

            // Reached only after a successful config read; a failed read returns with no message.
            if (MessageBox.Show(Resources.ConfirmReflectServoDataToPeoject, Resources.DialogTitleConfirm, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // 23 bytes hold the 20 requested data bytes at offsets 2 to 21.
                buf = new byte[23];
                foreach (string key in MainForm.Rcb4Settings.ServoConfigParams)
                {
                    ServoItem servo = MainForm.Rcb4Settings.ServoConfigParams[key] as ServoItem;
                    // Only Normal-mode servos are read back, while the RAM write sends every mode
                    // except Stop.
                    if (servo.Mode == ICSBase.Modes.Normal)
                    {
                        cmd.Bytes = Command.MoveDeviceToCom(0, servo.DeviceNumber, 20);
                        if (MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
                        {
                            // Copies reply bytes 2..21 into Data[0..19] of this servo.
                            for (int i = 0; i < 20; i++) servo.Data[i] = buf[i + 2];
                        }
                        else
                        {
                            // A failed read stops silently, and servos already read keep their new
                            // data.
                            return;
                        }
                    }
                }
            }
        }

        private void saveToRcb4Button_Click(object sender, EventArgs e)
        {
            bool isModified = (Control.ModifierKeys == (Keys.Shift | Keys.Control));
            // Cancel aborts. No runs the home position checks below. Any other result skips them
            // and leaves isHome false.
            HomePositionDialog hpdialog = new HomePositionDialog();
            DialogResult result = hpdialog.ShowDialog();
            if (result == DialogResult.Cancel) return;
            // isHome is reset on each write, so only a No that passes every check leaves it true.
            isHome = false;
            if (result == DialogResult.No)
            {
                // An empty HomePosition table cannot be used as a home pose.
                if (MainForm.Rcb4Settings.HomePosition.Count == 0)
                {
                    MessageBox.Show(Resources.HomePositionNotRecorded, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    int count = 0;
                    foreach (ServoItem servo in MainForm.Rcb4Settings.ServoConfigParams.AllValues)
                    {
                        if (servo.Mode == ICSBase.Modes.Normal)
                        {
                            count++;
                            // Each Normal servo must have an entry keyed by its DeviceNumber.
                            if (MainForm.Rcb4Settings.HomePosition.ContainsKey(servo.DeviceNumber) == false)
                            {
                                MessageBox.Show(Resources.InvalidHomePositionData, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    // HomePosition must hold exactly one entry more than the Normal servos.
                    // Example: 5 Normal servos need 6 entries.
                    if (count != (MainForm.Rcb4Settings.HomePosition.Count - 1))
                    {
                        MessageBox.Show(Resources.InvalidHomePositionData, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    isHome = true;
                }
            }
            byte[] buf = new byte[4];
            ByteList cmd = new ByteList();
            // Processes pending window messages before the serial work starts.
            Application.DoEvents();
            cmd.Bytes = MainForm.Rcb4Settings.Suspend();
            if (!MainForm.SendCommand(isModified, cmd.Bytes, ref buf))
            {
                // A failed suspend returns without any message, unlike the RAM write.
                return;
            }

            // The ROM write itself runs in ProgressDialog_DoWriteAllToROM, and the dialog's result
            // picks the message below.
            progressDialog = new ProgressDialog(Resources.DialogTitleWriteProject, new System.ComponentModel.DoWorkEventHandler(ProgressDialog_DoWriteAllToROM));
            DialogResult dlgRslt = progressDialog.ShowDialog();
            if (dlgRslt == DialogResult.Cancel)
            {
                MessageBox.Show(Resources.ProcessCanceled, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (dlgRslt == DialogResult.Abort)
            {
                MessageBox.Show(string.Format("{0}{1}{2}", Resources.UnrecognizedException, Environment.NewLine, progressDialog.Error.Message), Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Resources.WritingToROMDone, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The reboot and the IsModified flag follow every outcome, including cancel and abort;
            // the reboot's result is not checked.
            progressDialog.Dispose();
            MainForm.Reboot(isModified, 0);
            MainForm.Rcb4Settings.IsModified = true;
        }

        private void freeButton_Click(object sender, EventArgs e)
        {
            // Every servo slot 0 to 34 goes limp, like the link free of the RAM write.
            ByteList cmd = new ByteList();
            byte[] buf = new byte[4];
            for (int i = 0; i < Rcb4.ServoCount; i++) cmd.Add((byte)i);
            cmd.Bytes = Command.LinkFree(cmd.Bytes);
            // Sends a single command, with no suspend or resume around it.
            if (!MainForm.SendCommand(Control.ModifierKeys == (Keys.Shift | Keys.Control), cmd.Bytes, ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void restartButton_Click(object sender, EventArgs e)
        {
            bool isModified = (Control.ModifierKeys == (Keys.Shift | Keys.Control));
            if (MessageBox.Show(Resources.ConfirmReboot, Resources.DialogTitleConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Reboot returns false when the exchange fails, and that shows the receive error.
            if (!MainForm.Reboot(isModified, 0))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formatButton_Click(object sender, EventArgs e)
        {
            bool isModified = (Control.ModifierKeys == (Keys.Shift | Keys.Control));
            if (MessageBox.Show(Resources.ConfirmErase, Resources.DialogTitleConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
            // The board stays suspended afterwards: its program is erased.
            byte[] buf = new byte[4];
            // The suspend is sent before the ProgressDialog is built; if it fails, formatting
            // never starts.
            if (!MainForm.SendCommand(isModified, MainForm.Rcb4Settings.Suspend(), ref buf))
            {
                MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The using block disposes the dialog once its result has been shown.
            using (ProgressDialog dialog = new ProgressDialog(Resources.NowFormatting, new System.ComponentModel.DoWorkEventHandler(ProgressDialog_DoFormat)))
            {
                switch (dialog.ShowDialog())
                {
                    case DialogResult.Cancel:
                        MessageBox.Show(Resources.ProcessCanceled, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case DialogResult.Abort:
                        MessageBox.Show(string.Format("{0}{1}{2}", Resources.UnrecognizedException, Environment.NewLine, dialog.Error.Message), Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Resources.FormatDone, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the ROM the project uses (the startup image and every motion up to the final
        /// Return at 0x3CB80) with 0xFF, in 0x80-byte chunks.
        /// </summary>
        private void ProgressDialog_DoFormat(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker bw = sender as System.ComponentModel.BackgroundWorker;
            byte[] result = new byte[4];
            byte[] blank = new ByteList(0x80, 0xFF).Bytes;
            // Integer division plus one also covers the chunk that starts at or contains
            // NoMotionAddress. Example: if it were 0x100, count is 3 and chunks start at 0x000,
            // 0x080 and 0x100.
            int count = Rcb4.NoMotionAddress / 0x80 + 1;
            for (int i = 0; i < count; i++)
            {
                // The cancel check runs before each chunk, and short-circuiting means no further
                // send once cancellation is pending. A failed send also ends the work with
                // e.Cancel set.
                if (bw.CancellationPending || !MainForm.SendCommandWithoutMessage(Command.MoveComToRom(i * 0x80, blank), ref result))
                {
                    e.Cancel = true;
                    return;
                }
                // Integer percent that never reaches 100. Example: with count 3 it reports 0, 33
                // and 66.
                bw.ReportProgress(i * 100 / count, Resources.NowFormatting);
            }
        }
        #endregion
        #endregion
    }
}
