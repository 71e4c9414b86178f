/*
 * Copies the project settings held in MainForm.Rcb4Settings into the controls of the configuration
 * tabs (project, servo, trim, mixing), and writes each edit the user makes back into those
 * settings, marking them modified. The Reload methods rebuild the lists and panels from the
 * settings, and the event handlers change single fields. In-place editors (a ComboBox or
 * NumericUpDown placed over a list cell) carry the cell in their Tag and the cell carries its row,
 * so the Leave and ValueChanged handlers can find the row and its settings entry. Some edits are
 * also sent to the board through MainForm.SendCommand, either on a button press or while the
 * settings are synchronized.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using LanraTro;
using LanraTro.Rcb4;
using LanraTro.Rcb4.CustomControls;
using LanraTro.Rcb4.Ics;

using Extensions;
using Extensions.Components;
using Extensions.Collections;
using Extensions.Converter;
using ByteConverter = Extensions.Converter.ByteConverter;
using CONFIG = LanraTro.Rcb4.Ports.CONFIG;
using ICS3 = LanraTro.Rcb4.Ics;

using WeifenLuo.WinFormsUI.Docking;
using MainForm = HeartToHeart4.MainForm;
using Resource = HeartToHeart4.Properties.Resources;

namespace HeartToHeart4
{
    public partial class Rcb4ProjectConfigForm : DockContent
    {
        /// <summary>
        /// RCB-4プロジェクトタブの再読込みを行います。
        /// </summary>
        private void ReloadProjectTab()
        {
            // 通信速度
            switch (MainForm.Rcb4Settings.Config.FrameTime)
            {
                // The switch cases follow the same order as the frames array in
                // frameSelectBox_DropDownClosed, so a selected index maps back to the same frame
                // time; a value not listed here is shown as the first entry.
                case CONFIG.OptFrameTime.Frame10ms:
                    this.frameSelectBox.SelectedIndex = 0;
                    break;
                case CONFIG.OptFrameTime.Frame15ms:
                    this.frameSelectBox.SelectedIndex = 1;
                    break;
                case CONFIG.OptFrameTime.Frame20ms:
                    this.frameSelectBox.SelectedIndex = 2;
                    break;
                case CONFIG.OptFrameTime.Frame25ms:
                    this.frameSelectBox.SelectedIndex = 3;
                    break;
                default:
                    this.frameSelectBox.SelectedIndex = 0;
                    break;
            }
            // The three indexes match the rates array in baudrateSelectBox_DropDownClosed; any
            // other stored rate is shown as 115200.
            switch (MainForm.Rcb4Settings.Config.Baudrate)
            {
                case CONFIG.Baudrates.Br115200:
                    this.baudrateSelectBox.SelectedIndex = 0;
                    break;
                case CONFIG.Baudrates.Br625000:
                    this.baudrateSelectBox.SelectedIndex = 1;
                    break;
                case CONFIG.Baudrates.Br1250000:
                    this.baudrateSelectBox.SelectedIndex = 2;
                    break;
                default:
                    this.baudrateSelectBox.SelectedIndex = 0;
                    break;
            }
            // The ICS list has two entries only, matching IcsBaudrateBox_DropDownClosed; 625000 or
            // any other stored value is shown as index 0.
            switch (MainForm.Rcb4Settings.Config.IcsBaudrate)
            {
                case CONFIG.Baudrates.Br115200:
                    this.IcsBaudrateBox.SelectedIndex = 0;
                    break;
                case CONFIG.Baudrates.Br1250000:
                    this.IcsBaudrateBox.SelectedIndex = 1;
                    break;
                default:
                    this.IcsBaudrateBox.SelectedIndex = 0;
                    break;
            }
            // 画像ファイル
            if (File.Exists(MainForm.Rcb4Settings.PictureFileName))
            {
                // When the file is missing, the image is cleared only if the stored name is empty;
                // any other missing name leaves the panel's current image in place.
                positionPanel.Load(MainForm.Rcb4Settings.PictureFileName);
            }
            else if ((MainForm.Rcb4Settings.PictureFileName != "Default") &&
                     (MainForm.Rcb4Settings.PictureFileName == string.Empty))
            {
                positionPanel.Image = null;
            }
            // 背景画像の転送
            trimPanel.Image = positionPanel.Image;
            MainForm.Rcb4Settings.BackgroundImage = positionPanel.Image;

            // プロジェクト名
            projectTitleTextBox.Text = MainForm.Rcb4Settings.ProjectTitle;

            // 動作・角度選択リスト
            lowVoltageMotionSelectBox1.BeginUpdate();
            lowVoltageMotionSelectBox2.BeginUpdate();
            lowVoltageMotionSelectBox3.BeginUpdate();
            startupMotionSelectBox.BeginUpdate();

            lowVoltageMotionSelectBox1.Items.Clear();
            lowVoltageMotionSelectBox2.Items.Clear();
            lowVoltageMotionSelectBox3.Items.Clear();
            startupMotionSelectBox.Items.Clear();

            // "None" is put first in every list, so list index i + 1 matches motion entry i;
            // SelectedMotion relies on this offset.
            lowVoltageMotionSelectBox1.Items.Add(Resource.None);
            lowVoltageMotionSelectBox2.Items.Add(Resource.None);
            lowVoltageMotionSelectBox3.Items.Add(Resource.None);
            startupMotionSelectBox.Items.Add(Resource.None);

            // The names follow AllKeys order, while SelectedMotion and the startup lookup index
            // the collection by position, so list and collection stay in step only while both
            // orders agree.
            foreach (string key in MainForm.Rcb4Settings.MotionDataCollection.AllKeys)
            {
                // 動作選択リストを更新
                Motion motion = MainForm.Rcb4Settings.MotionDataCollection[key] as Motion;
                lowVoltageMotionSelectBox1.Items.Add(motion.Name);
                lowVoltageMotionSelectBox2.Items.Add(motion.Name);
                lowVoltageMotionSelectBox3.Items.Add(motion.Name);
                startupMotionSelectBox.Items.Add(motion.Name);
            }

            // 低電圧検出機能
            for (int i = 0; i < 3; i++)
            {
                // Priority entries with keys "0" to "2" are the three low-voltage levels; keys "3"
                // to "12" are the rows of the priority list below.
                PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[i.ToString()] as PriorityMotion;
                if (priorityMotion != null)
                {
                    // 選択された動作が見つかったかどうか
                    int itemIndex = -1;
                    // The search runs over the first list only; the three lists hold the same
                    // items, so the index found is valid for each of them.
                    for (int j = 0; j < this.lowVoltageMotionSelectBox1.Items.Count; j++)
                    {
                        if (this.lowVoltageMotionSelectBox1.Items[j].ToString() == priorityMotion.Name)
                        {
                            itemIndex = j;
                            break;
                        }
                    }

                    // 発見された場合は指定された動作をセット
                    // 発見出来なかった場合
                    if (itemIndex != -1)
                    {
                        // The stored level is scaled to the value shown: for example 511 gives 511
                        // / 1023 × 4.9 × 5 ≈ 12.24, and 1023 gives 24.5.
                        decimal decValue = ((decimal)priorityMotion.Value / 1023) * 4.9m * 5.0m;
                        switch (i)
                        {
                            case 0:
                                this.lowVoltageMotionSelectBox1.SelectedIndex = itemIndex;
                                this.lowVoltageUpDown1.Value = decValue;
                                break;
                            case 1:
                                this.lowVoltageMotionSelectBox2.SelectedIndex = itemIndex;
                                this.lowVoltageUpDown2.Value = decValue;
                                break;
                            case 2:
                                this.lowVoltageMotionSelectBox3.SelectedIndex = itemIndex;
                                this.lowVoltageUpDown3.Value = decValue;
                                break;
                            default:
                                break;
                        }
                        // 指定された動作をセット
                    }
                    else
                    {
                        // The entry exists but its motion name is not in the lists, so the row
                        // shows None and 0 while the entry itself is kept.
                        switch (i)
                        {
                            case 0:
                                this.lowVoltageMotionSelectBox1.SelectedIndex = 0;
                                this.lowVoltageUpDown1.Value = 0.0M;
                                break;
                            case 1:
                                this.lowVoltageMotionSelectBox2.SelectedIndex = 0;
                                this.lowVoltageUpDown2.Value = 0.0M;
                                break;
                            case 2:
                                this.lowVoltageMotionSelectBox3.SelectedIndex = 0;
                                this.lowVoltageUpDown3.Value = 0.0M;
                                break;
                            default:
                                break;
                        }
                        // なしを選択状態にする
                    }
                }
                else
                {
                    // No entry for this key: the row shows None with a level of 0.
                    switch (i)
                    {
                        case 0:
                            this.lowVoltageMotionSelectBox1.SelectedIndex = 0;
                            this.lowVoltageUpDown1.Value = 0.0M;
                            break;
                        case 1:
                            this.lowVoltageMotionSelectBox2.SelectedIndex = 0;
                            this.lowVoltageUpDown2.Value = 0.0M;
                            break;
                        case 2:
                            this.lowVoltageMotionSelectBox3.SelectedIndex = 0;
                            this.lowVoltageUpDown3.Value = 0.0M;
                            break;
                        default:
                            break;
                    }
                    // なしを選択状態にする
                }
            }
            // 低電圧検出機能

            lowVoltageMotionSelectBox1.EndUpdate();
            lowVoltageMotionSelectBox2.EndUpdate();
            lowVoltageMotionSelectBox3.EndUpdate();

            // 電源投入時の動作
            if (MainForm.Rcb4Settings.StartupMotionAddress == 0)
            {
                startupMotionSelectBox.SelectedIndex = -1;
            }
            else if (MainForm.Rcb4Settings.StartupMotionAddress == Rcb4.NoMotionAddress)
            {
                startupMotionSelectBox.SelectedIndex = 0;
            }
            else
            {
                int startupAddress = MainForm.Rcb4Settings.StartupMotionAddress;
                // An address whose low four bits are set is moved onto a slot boundary: the slot
                // index is recomputed and the address rebuilt as FirstMotionAddress plus a whole
                // number of MotionSlotSize, and the settings are changed to that address.
                if ((startupAddress & 0xf) != 0x0)
                {
                    int index = (startupAddress -3000) / Rcb4.MotionSlotSize;
                    MainForm.Rcb4Settings.StartupMotionAddress = index * Rcb4.MotionSlotSize + Rcb4.FirstMotionAddress;                    
                }

                // The list index is the collection position plus one for the None entry; if no
                // motion has the address, the list stays without a selection after the Clear
                // above.
                for (int i = 0; i < MainForm.Rcb4Settings.MotionDataCollection.Count; i++)
                {
                    if ((MainForm.Rcb4Settings.MotionDataCollection[i].Value as Motion).Address == MainForm.Rcb4Settings.StartupMotionAddress)
                    {
                        startupMotionSelectBox.SelectedIndex = i + 1;
                        break;
                    }
                }
            }
            startupMotionSelectBox.EndUpdate();

            priorityMotionListView.BeginUpdate();
            priorityMotionListView.Items.Clear();
            // Ten rows are built from keys "3" to "12"; the first column shows 1 to 10, so row i
            // always belongs to key i + 3, as PriorityMotionOf expects.
            for (int i = 0; i < 10; i++)
            {
                int key = i + 3;
                int itemKey = i + 1;
                PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[key.ToString()] as PriorityMotion;
                ListViewItem item = new ListViewItem(itemKey.ToString());

                if (priorityMotion != null)
                {
                    // The port shows as its enum name, the same text the peripherals map uses as
                    // key, so the cell editor can find and preselect it.
                    string portName = 
                        (priorityMotion.Port == Rcb4.PeripheralPorts.None) ? Resource.None : priorityMotion.Port.ToString();

                    item.SubItems.Add(portName);

                    // A compare type with no symbol shows as None.
                    string rangeName = Command.GetCompareSymbol(priorityMotion.CompareType);
                    item.SubItems.Add((rangeName == string.Empty) ? Resource.None : rangeName);

                    // The value column is chosen from the port name: the power-voltage port and
                    // the AD ports show the raw value, PIO names show OFF for 0 and ON for any
                    // other value, and every other port, the other ICS3 ports included, shows
                    // None.
                    if (portName.IndexOf(Rcb4.PeripheralPorts.ICS3PowerVoltage_4000.ToString()) >= 0)
                    {
                        item.SubItems.Add(priorityMotion.Value.ToString());
                    }
                    else if (portName.IndexOf("AD") >= 0)
                    {
                        item.SubItems.Add(priorityMotion.Value.ToString());
                    }
                    else if (portName.IndexOf("PIO") >= 0)
                    {
                        if (priorityMotion.Value == 0)
                        {
                            item.SubItems.Add(Resource.OFF);
                        }
                        else
                        {
                            item.SubItems.Add(Resource.ON);
                        }
                    }
                    else
                    {
                        item.SubItems.Add(Resource.None);
                    }

                    item.SubItems.Add((priorityMotion.Name == string.Empty) ? Resource.None : priorityMotion.Name);
                }
                else
                {
                    // A row without an entry shows None in all four columns after its number.
                    item.SubItems.AddRange(new string[4] { Resource.None, Resource.None, Resource.None, Resource.None });
                }
                priorityMotionListView.Items.Add(item);
            }
            priorityMotionListView.EndUpdate();

            // The peripherals map (name to port value) is filled only once, on the first reload;
            // its keys are the menu of the port column and its values become PriorityMotion.Port
            // in PriorityComboBox_Leave.
            if (peripherals.Count == 0)
            {
                peripherals.Add(Resource.None, 65535);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3PowerVoltage_4000.ToString(), 16418);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3PowerTemperature_4004.ToString(), 16420);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4008.ToString(), 16422);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_400C.ToString(), 16424);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4010.ToString(), 16426);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4014.ToString(), 16428);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4018.ToString(), 16430);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_401C.ToString(), 16432);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4020.ToString(), 16434);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4024.ToString(), 16436);
                peripherals.Add(Rcb4.PeripheralPorts.ICS3Servo_4028.ToString(), 16438);

                peripherals.Add(Rcb4.PeripheralPorts.AD0.ToString(), 1);
                peripherals.Add(Rcb4.PeripheralPorts.AD1.ToString(), 2);
                peripherals.Add(Rcb4.PeripheralPorts.AD2.ToString(), 4);
                peripherals.Add(Rcb4.PeripheralPorts.AD3.ToString(), 8);
                peripherals.Add(Rcb4.PeripheralPorts.AD4.ToString(), 16);
                peripherals.Add(Rcb4.PeripheralPorts.AD5.ToString(), 32);
                peripherals.Add(Rcb4.PeripheralPorts.AD6.ToString(), 64);
                peripherals.Add(Rcb4.PeripheralPorts.AD7.ToString(), 128);

                peripherals.Add(Rcb4.PeripheralPorts.AD8.ToString(), 256);
                peripherals.Add(Rcb4.PeripheralPorts.AD9.ToString(), 512);
            }
        }

        /// <summary>
        /// Header cells are left to the default drawing.
        /// </summary>
        private void priorityMotionListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void priorityMotionListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Even rows are tinted so that rows alternate in colour. Setting BackColor here
            // changes the item itself before the default drawing runs; only on a change, as Mono
            // repaints an item on every set and would repaint the list without end.
            if (e.ItemIndex % 2 == 0)
            {
                if (e.Item.BackColor != Color.AliceBlue) e.Item.BackColor = Color.AliceBlue;
            }
            else
            {
                if (e.Item.BackColor != Color.White) e.Item.BackColor = Color.White;
            }
            e.DrawDefault = true;
        }

        private void frameSelectBox_DropDownClosed(object sender, EventArgs e)
        {
            // The order must match the switch in ReloadProjectTab; a negative index (nothing
            // chosen) leaves the setting unchanged.
            CONFIG.OptFrameTime[] frames = { CONFIG.OptFrameTime.Frame10ms, CONFIG.OptFrameTime.Frame15ms,
                                                      CONFIG.OptFrameTime.Frame20ms, CONFIG.OptFrameTime.Frame25ms };
            if (frameSelectBox.SelectedIndex < 0) return;
            MainForm.Rcb4Settings.Config.FrameTime = frames[frameSelectBox.SelectedIndex];
            MainForm.Rcb4Settings.IsModified = true;
        }

        private void baudrateSelectBox_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0, 1 and 2 map to 115200, 625000 and 1250000, the order ReloadProjectTab uses
            // to show the stored rate.
            CONFIG.Baudrates[] rates = { CONFIG.Baudrates.Br115200, CONFIG.Baudrates.Br625000, CONFIG.Baudrates.Br1250000 };
            if (baudrateSelectBox.SelectedIndex < 0) return;
            MainForm.Rcb4Settings.Config.Baudrate = rates[baudrateSelectBox.SelectedIndex];
            MainForm.Rcb4Settings.IsModified = true;
        }

        private void IcsBaudrateBox_DropDownClosed(object sender, EventArgs e)
        {
            // Two entries: 115200 and 1250000.
            CONFIG.Baudrates[] rates = { CONFIG.Baudrates.Br115200, CONFIG.Baudrates.Br1250000 };
            if (IcsBaudrateBox.SelectedIndex < 0) return;
            MainForm.Rcb4Settings.Config.IcsBaudrate = rates[IcsBaudrateBox.SelectedIndex];
            MainForm.Rcb4Settings.IsModified = true;
        }

        private void greenLedCheckButton_Click(object sender, EventArgs e)
        {
            // The checked state is written as Enable or Disable and the settings are marked
            // modified on each click.
            MainForm.Rcb4Settings.Config.GreenLED = greenLedCheckButton.Checked ? CONFIG.OptEnable.Enable : CONFIG.OptEnable.Disable;
            MainForm.Rcb4Settings.IsModified = true;
        }

        /// <summary>
        /// The motion of a motion list entry (index 0 is "None"), or null.
        /// </summary>
        private Motion SelectedMotion(ComboBox box)
        {
            // Index 0 (None), -1 (no selection) and any index past the collection give null; for
            // example index 3 returns collection entry 2.
            if (box.SelectedIndex < 1 || box.SelectedIndex > MainForm.Rcb4Settings.MotionDataCollection.Count) return null;
            return MainForm.Rcb4Settings.MotionDataCollection[box.SelectedIndex - 1].Value as Motion;
        }

        private void lowVoltageUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The Tag of each level control holds its key, "0" to "2", which is also the position
            // of its motion list in boxes.
            NumericUpDown upDown = sender as NumericUpDown;
            ComboBox[] boxes = { lowVoltageMotionSelectBox1, lowVoltageMotionSelectBox2, lowVoltageMotionSelectBox3 };
            PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[upDown.Tag.ToString()] as PriorityMotion;
            // The inverse of the scale ReloadProjectTab shows: volts / (4.9 × 5) × 1023. A level
            // whose motion the list does not show (ReloadProjectTab then shows 0 V) is kept.
            int value = (int)Math.Round(upDown.Value / (4.9m * 5.0m) * 1023);
            // The level is stored only when an entry exists and its list shows a motion, and only
            // when it differs, so a change that rounds to the same number does not mark the
            // settings modified.
            if (priorityMotion != null && SelectedMotion(boxes[int.Parse(upDown.Tag.ToString())]) != null && priorityMotion.Value != value)
            {
                priorityMotion.Value = value;
                MainForm.Rcb4Settings.IsModified = true;
            }
        }

        private void lowVoltageMotionSelectBox_DropDown(object sender, EventArgs e)
        {
            // The list opens wide enough for the longest motion name.
            ComboBox box = sender as ComboBox;
            // The width starts at the box's own width, so the drop-down is never narrower than the
            // box.
            int width = box.Width;
            foreach (object item in box.Items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(item.ToString(), box.Font).Width + SystemInformation.VerticalScrollBarWidth);
            }
            box.DropDownWidth = width;
        }

        private void lowVoltageMotionSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            // The box's Tag is the entry key, "0" to "2", also used as the index of its level
            // control in upDowns.
            string key = box.Tag.ToString();
            NumericUpDown[] upDowns = { lowVoltageUpDown1, lowVoltageUpDown2, lowVoltageUpDown3 };
            Motion motion = SelectedMotion(box);
            PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[key] as PriorityMotion;
            if (motion == null)
            {
                // "None": the entry is dropped, so the ROM image checks nothing for it. Cleared
                // lists (index -1) and entries whose motion the list lacks (ReloadProjectTab
                // shows them as None) are kept.
                if (priorityMotion != null && box.SelectedIndex == 0 && box.Items.Contains(priorityMotion.Name))
                {
                    MainForm.Rcb4Settings.PriorityMotionCollection.Remove(key);
                    MainForm.Rcb4Settings.IsModified = true;
                }
                return;
            }
            if (priorityMotion == null)
            {
                // A new entry takes its level from the matching level control, scaled the same way
                // as in lowVoltageUpDown_ValueChanged.
                priorityMotion = new PriorityMotion();
                priorityMotion.Value = (int)Math.Round(upDowns[int.Parse(key)].Value / (4.9m * 5.0m) * 1023);
                MainForm.Rcb4Settings.PriorityMotionCollection.Add(key, priorityMotion);
            }
            else if (priorityMotion.Address == motion.Address && priorityMotion.Name == motion.Name)
            {
                // Choosing the motion the entry already has changes nothing and does not mark the
                // settings modified.
                return;
            }
            // The motion is called while the power voltage (AD0) is below the level.
            priorityMotion.Name = motion.Name;
            priorityMotion.Address = motion.Address;
            priorityMotion.Port = Rcb4.PeripheralPorts.ICS3PowerVoltage_4000;
            priorityMotion.CompareType = Command.CalcResultTypes.LessThan;
            MainForm.Rcb4Settings.IsModified = true;
        }

        /// <summary>
        /// Calls the motion chosen in box on the board.
        /// </summary>
        private void PlayMotion(ComboBox box)
        {
            Motion motion = SelectedMotion(box);
            if (motion == null) return;
            // The reply buffer holds four bytes; a failed exchange only shows an error box and the
            // selection is not changed.
            byte[] buf = new byte[4];
            if (!MainForm.SendCommand(false, Command.Call(motion.Address), ref buf))
            {
                MessageBox.Show(Resource.ComPortRecvError, Resource.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void playButton1_Click(object sender, EventArgs e)
        {
            PlayMotion(lowVoltageMotionSelectBox1);
        }

        private void playButton2_Click(object sender, EventArgs e)
        {
            PlayMotion(lowVoltageMotionSelectBox2);
        }

        private void playButton3_Click(object sender, EventArgs e)
        {
            PlayMotion(lowVoltageMotionSelectBox3);
        }

        private void playStartupButton_Click(object sender, EventArgs e)
        {
            PlayMotion(startupMotionSelectBox);
        }

        private void startupMotionSelectBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Motion motion = SelectedMotion(startupMotionSelectBox);
            // "None" is the final Return at the end of the motion area.
            MainForm.Rcb4Settings.StartupMotionAddress = (motion == null) ? Rcb4.NoMotionAddress : motion.Address;
            MainForm.Rcb4Settings.IsModified = true;
        }

        /// <summary>
        /// Writes the title to the board's ROM (0xA1B, 32 ASCII bytes padded with spaces).
        /// </summary>
        private void writeProjectTitleButton_Click(object sender, EventArgs e)
        {
            // The text is padded or cut to exactly 32 characters: "Robo" becomes "Robo" followed
            // by 28 spaces, so 32 bytes are always sent; the settings keep the title without the
            // trailing spaces.
            string title = projectTitleTextBox.Text.PadRight(32).Substring(0, 32);
            MainForm.Rcb4Settings.ProjectTitle = title.TrimEnd();
            byte[] bas = new byte[32];
            for (int i = 0; i < 32; i++)
            {
                // Control characters such as tabs or line breaks are sent as spaces.
                bas[i] = char.IsControl(title[i]) ? (byte)0x20 : (byte)title[i];
            }
            byte[] buf = new byte[4];
            if (!MainForm.SendCommand(false, Command.MoveComToRom(0xA1B, bas), ref buf))
            {
                MessageBox.Show(Resource.ComPortRecvError, Resource.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void readProjectTitleButton_Click(object sender, EventArgs e)
        {
            // The reply buffer holds 35 bytes; the 32 title bytes are read from buf[2] to buf[33].
            byte[] buf = new byte[35];
            if (!MainForm.SendCommand(false, Command.MoveRomToCom(0xA1B, 32), ref buf))
            {
                MessageBox.Show(Resource.ComPortRecvError, Resource.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Bytes that are no printable ASCII (an unwritten title reads as 0xFF) become spaces.
            char[] title = new char[32];
            for (int i = 0; i < 32; i++)
            {
                title[i] = (buf[i + 2] < 0x20 || buf[i + 2] > 0x7E) ? ' ' : (char)buf[i + 2];
            }
            // Trailing spaces, including those made from unprintable bytes, are trimmed before the
            // title is shown and stored.
            projectTitleTextBox.Text = new string(title).TrimEnd();
            MainForm.Rcb4Settings.ProjectTitle = projectTitleTextBox.Text;
        }

        #region 優先動作リスト
        private void priorityMotionListView_Scroll(ListViewEx.ScrollDirections scrollDirection)
        {
            // Scrolling would move the cells under an open editor, so any open editor is closed
            // and its value written to its cell first.
            PriorityComboBox_Leave(prioritySrcSelectBox, new EventArgs());
            NumericUpDown_Leave(priorityValueUpDown, new EventArgs());
        }

        private void priorityMotionListView_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel closes open editors for the same reason as scrolling.
            PriorityComboBox_Leave(prioritySrcSelectBox, e);
            NumericUpDown_Leave(priorityValueUpDown, e);
        }

        /// <summary>
        /// Edits a cell of the priority list in place: port, compare and motion with a list, the
        /// value with a NumericUpDown. Row i is the entry of key i + 3.
        /// </summary>
        private void priorityMotionListView_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = priorityMotionListView.HitTest(e.X, e.Y);
            // Open editors are closed before the new one is made; their Leave handlers ignore null
            // or disposed editors, so this is harmless when none is open.
            PriorityComboBox_Leave(prioritySrcSelectBox, e);
            NumericUpDown_Leave(priorityValueUpDown, e);
            if (info.Item == null || info.SubItem == null) return;
            // Column 0 (the row number) and clicks outside a cell open no editor.
            int column = info.Item.SubItems.IndexOf(info.SubItem);
            // The cell's Tag holds its row, so the Leave and ValueChanged handlers can get from
            // the editor to the row and so to its key.
            info.SubItem.Tag = info.Item;
            string[] menus;
            switch (column)
            {
                case 1:
                    menus = peripherals.AllKeys;
                    break;
                case 2:
                    menus = Command.GetCompareSymbols();
                    break;
                case 3:
                    // The value editor accepts -32768 to 65535 in whole steps; its ValueChanged
                    // writes each change straight into the entry.
                    priorityValueUpDown = GenerateNumericUpDown(-32768, 65535, 0, 1, info.SubItem.Bounds, info.SubItem);
                    priorityValueUpDown.Leave += new EventHandler(NumericUpDown_Leave);
                    priorityValueUpDown.ValueChanged += new EventHandler(priorityValueUpDown_ValueChanged);
                    priorityMotionListView.Controls.Add(priorityValueUpDown);
                    priorityValueUpDown.Focus();
                    return;
                case 4:
                    List<string> names = new List<string>();
                    // None is first so that SelectedMotion maps the list index to the collection
                    // position, as in the low-voltage lists.
                    names.Add(Resource.None);
                    foreach (string key in MainForm.Rcb4Settings.MotionDataCollection.AllKeys)
                    {
                        names.Add((MainForm.Rcb4Settings.MotionDataCollection[key] as Motion).Name);
                    }
                    menus = names.ToArray();
                    break;
                default:
                    return;
            }
            prioritySrcSelectBox = new ComboBox();
            prioritySrcSelectBox.DropDownStyle = ComboBoxStyle.DropDownList;
            prioritySrcSelectBox.Bounds = info.SubItem.Bounds;
            prioritySrcSelectBox.Items.AddRange(menus);
            // A cell text that is not in the menu leaves the editor without a selection, and
            // PriorityComboBox_Leave then changes nothing.
            prioritySrcSelectBox.SelectedIndex = Array.IndexOf(menus, info.SubItem.Text);
            prioritySrcSelectBox.Tag = info.SubItem;
            prioritySrcSelectBox.Leave += new EventHandler(PriorityComboBox_Leave);
            // Both Leave and SelectionChangeCommitted end the editor; whichever comes second finds
            // it disposed and returns.
            prioritySrcSelectBox.SelectionChangeCommitted += new EventHandler(PriorityComboBox_Leave);
            priorityMotionListView.Controls.Add(prioritySrcSelectBox);
            prioritySrcSelectBox.Focus();
        }

        /// <summary>
        /// The entry of a priority list row, made when the row has none.
        /// </summary>
        private PriorityMotion PriorityMotionOf(ListViewItem row)
        {
            // The key is the row index plus 3, the same key ReloadProjectTab used to fill the row.
            string key = (row.Index + 3).ToString();
            PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[key] as PriorityMotion;
            if (priorityMotion == null)
            {
                priorityMotion = new PriorityMotion();
                MainForm.Rcb4Settings.PriorityMotionCollection.Add(key, priorityMotion);
            }
            // The settings are marked modified on each call, since every caller is about to change
            // the entry.
            MainForm.Rcb4Settings.IsModified = true;
            return priorityMotion;
        }

        /// <summary>
        /// Ends the list editor of the priority list: its choice goes into the cell and the entry.
        /// </summary>
        private void PriorityComboBox_Leave(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box == null || box.IsDisposed) return;
            ListViewItem.ListViewSubItem cell = box.Tag as ListViewItem.ListViewSubItem;
            ListViewItem row = cell.Tag as ListViewItem;
            // Nothing is written when no item is selected or the text is unchanged, so a click
            // that opens and closes an editor does not create an entry.
            if (box.SelectedIndex >= 0 && box.Text != cell.Text)
            {
                PriorityMotion priorityMotion = PriorityMotionOf(row);
                switch (row.SubItems.IndexOf(cell))
                {
                    case 1:
                        // The port is the value the peripherals map holds for the chosen name,
                        // cast to the port type.
                        priorityMotion.Port = (Rcb4.PeripheralPorts)(int)peripherals[box.Text];
                        break;
                    case 2:
                        priorityMotion.CompareType = Command.GetCompareType(box.Text);
                        break;
                    case 4:
                        Motion motion = SelectedMotion(box);
                        priorityMotion.Name = (motion == null) ? string.Empty : motion.Name;
                        // Choosing None stores an address of -1, for which PriorityMotionCommand
                        // builds no command.
                        priorityMotion.Address = (motion == null) ? -1 : motion.Address;
                        break;
                }
                // The cell text is set after the entry, and the editor is disposed in every case,
                // which also removes it from the list.
                cell.Text = box.Text;
            }
            box.Dispose();
        }

        private void priorityValueUpDown_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown upDown = sender as NumericUpDown;
            ListViewItem row = (upDown.Tag as ListViewItem.ListViewSubItem).Tag as ListViewItem;
            // The editor has no decimal places, so the cast keeps the shown whole number.
            PriorityMotionOf(row).Value = (int)upDown.Value;
        }
        #endregion

        /// <summary>
        /// 低電圧検出機能・姿勢復帰機能の状態確認用コマンドを出力します。
        /// </summary>
        private ByteList PriorityMotionCommand(PriorityMotion priorityMotion)
        {
            // The result is an empty list for an entry without a motion or with a port not handled
            // below, so such an entry adds no bytes.
            ByteList commands = new ByteList();

            if (priorityMotion.Address == -1)
            {
                return commands;
            }

            switch (priorityMotion.Port)
            {
                case Rcb4.PeripheralPorts.ICS3PowerVoltage_4000:
                case Rcb4.PeripheralPorts.ICS3PowerTemperature_4004:
                case Rcb4.PeripheralPorts.ICS3Servo_4008:
                case Rcb4.PeripheralPorts.ICS3Servo_400C:
                case Rcb4.PeripheralPorts.ICS3Servo_4010:
                case Rcb4.PeripheralPorts.ICS3Servo_4014:
                case Rcb4.PeripheralPorts.ICS3Servo_4018:
                case Rcb4.PeripheralPorts.ICS3Servo_401C:
                case Rcb4.PeripheralPorts.ICS3Servo_4020:
                case Rcb4.PeripheralPorts.ICS3Servo_4024:
                case Rcb4.PeripheralPorts.ICS3Servo_4028:
                    // The descriptor index is the port value with bit 14 (16384) cleared: a port
                    // value of 16418 gives 34.
                    int descIndex = (int)priorityMotion.Port & (~(1 << 14));
                    // The entry's value is substituted as a 16-bit constant, then a
                    // compare-and-call to the entry's motion is appended using the entry's compare
                    // type.
                    commands.Bytes = Command.Sub(Command.DeviceTypes.ICS3, Command.DeviceTypes.Constant, Command.SubstitutionTypes.AnotherArea,
                                                 0, descIndex, 0x00, 0x00, 0x00, ByteConverter.Int16ToByteArray(priorityMotion.Value));
                    commands.Append(Command.CompareCall(priorityMotion.Address, priorityMotion.CompareType));
                    break;
                case Rcb4.PeripheralPorts.AD0:
                case Rcb4.PeripheralPorts.AD1:
                case Rcb4.PeripheralPorts.AD2:
                case Rcb4.PeripheralPorts.AD3:
                case Rcb4.PeripheralPorts.AD4:
                case Rcb4.PeripheralPorts.AD5:
                case Rcb4.PeripheralPorts.AD6:
                case Rcb4.PeripheralPorts.AD7:
                case Rcb4.PeripheralPorts.AD8:
                case Rcb4.PeripheralPorts.AD9:
                    // All AD ports use the same fixed index 58 and compare with if2, whatever
                    // compare type the entry holds.
                    commands.Bytes = Command.Sub(Command.DeviceTypes.ICS3, Command.DeviceTypes.Constant, Command.SubstitutionTypes.AnotherArea,
                                                0, 58, 0x00, 0x00, 0x00, ByteConverter.Int16ToByteArray(priorityMotion.Value));
                    commands.Append(Command.CompareCall(priorityMotion.Address, Command.CalcResultTypes.if2));
                    break;
                default:
                    break;
            }
            return commands;
        }

        private void ReloadServoTab()
        {
            // Both panels are emptied before the new servo panels are added, so servos are never
            // shown twice after a reload.
            while (positionPanel.Controls.Count > 0)
            {
                positionPanel.Controls.RemoveAt(0);
            }
            while (trimPanel.Controls.Count > 0)
            {
                trimPanel.Controls.RemoveAt(0);
            }

            List<ListViewItem> SIO1Items = new List<ListViewItem>();
            List<ListViewItem> SIO2Items = new List<ListViewItem>();
            
            List<ServoConfigPanel> buttons = new List<ServoConfigPanel>();
            List<ServoConfigPanel> trimButtons = new List<ServoConfigPanel>();

            foreach (string key in MainForm.Rcb4Settings.ServoConfigParams.AllKeys)
            {
                ServoItem item = (ServoItem)MainForm.Rcb4Settings.ServoConfigParams[key];
                ListViewItem listItem = new ListViewItem(item.Name);
                listItem.SubItems.Add(item.ID.ToString());

                // A display rate of zero is replaced by 1.0 in the servo item itself, so the list
                // and the rate editor never start from zero.
                if (item.DisplayRate == 0.0M)
                {
                    item.DisplayRate = 1.0M;
                }

                listItem.SubItems.Add(item.DisplayRate.ToString("F4"));

                listItem.Checked = (item.Mode == ICSServo.Modes.Normal);

                // Only servos in Normal mode get position and trim panels; the list item's Tag
                // holds the position panel, which displayRateUpDown_ValueChanged uses to update
                // the ratio.
                if (item.Mode == ICSServo.Modes.Normal)
                {
                    ServoConfigPanel so = GenerateServoItem(item);
                    ServoConfigPanel st = GenerateTrimItem(item);
                    listItem.Tag = so; buttons.Add(so);
                    trimButtons.Add(st);
                }

                // Servos on a port other than SIO1 or SIO2 are left out of both lists.
                if (item.Port == ICSServo.Ports.SIO1)
                {
                    switch (item.Group)
                    {
                        case ServoItem.Groups.Body:
                            listItem.Group = sio1ListView.Groups[ServoItem.Groups.Body.ToString()];
                            break;
                        case ServoItem.Groups.Arm:
                            listItem.Group = sio1ListView.Groups[ServoItem.Groups.Arm.ToString()];
                            break;
                        case ServoItem.Groups.Leg:
                            listItem.Group = sio1ListView.Groups[ServoItem.Groups.Leg.ToString()];
                            break;
                        case ServoItem.Groups.Ext:
                            listItem.Group = sio1ListView.Groups[ServoItem.Groups.Ext.ToString()];
                            break;
                    }
                    SIO1Items.Add(listItem);
                }
                else if (item.Port == ICSServo.Ports.SIO2)
                {
                    switch (item.Group)
                    {
                        case ServoItem.Groups.Body:
                            listItem.Group = sio2ListView.Groups[ServoItem.Groups.Body.ToString()];
                            break;
                        case ServoItem.Groups.Arm:
                            listItem.Group = sio2ListView.Groups[ServoItem.Groups.Arm.ToString()];
                            break;
                        case ServoItem.Groups.Leg:
                            listItem.Group = sio2ListView.Groups[ServoItem.Groups.Leg.ToString()];
                            break;
                        case ServoItem.Groups.Ext:
                            listItem.Group = sio2ListView.Groups[ServoItem.Groups.Ext.ToString()];
                            break;
                    }
                    SIO2Items.Add(listItem);
                }
            }
            // The items are built before the update block, so each list is cleared and refilled
            // within a single BeginUpdate and EndUpdate.
            sio1ListView.BeginUpdate();
            sio2ListView.BeginUpdate();

            sio1ListView.Items.Clear();
            sio2ListView.Items.Clear();

            sio1ListView.Items.AddRange(SIO1Items.ToArray());
            sio2ListView.Items.AddRange(SIO2Items.ToArray());

            sio1ListView.EndUpdate();
            sio2ListView.EndUpdate();

            // Layout is suspended while all panels are added at once and resumed afterwards.
            positionPanel.SuspendLayout(); 
            positionPanel.Controls.AddRange(buttons.ToArray());
            positionPanel.ResumeLayout();

            trimPanel.SuspendLayout();
            trimPanel.Controls.AddRange(trimButtons.ToArray());
            trimPanel.ResumeLayout();
        }

        /// <summary>
        /// The trim panels (built by ReloadServoTab) show the servos' trims.
        /// </summary>
        private void ReloadTrimTab()
        {
            // Only controls that are ServoConfigPanel are updated; the trim values are taken from
            // the servo data each panel holds.
            foreach (Control control in trimPanel.Controls)
            {
                ServoConfigPanel panel = control as ServoConfigPanel;
                if (panel != null)
                {
                    panel.Position = panel.ServoData.Trim;
                }
            }
        }

        /// <summary>
        /// Fills the mixing lists (SIO1, SIO2) with every servo's two mixing sources and rates, and
        /// the reference of the chosen port.
        /// </summary>
        private void ReloadMixingTab()
        {
            List<ListViewItem> items1 = new List<ListViewItem>();
            List<ListViewItem> items2 = new List<ListViewItem>();
            // Unlike the servo tab, any servo not on SIO1 goes to the second list.
            foreach (ServoItem item in MainForm.Rcb4Settings.ServoConfigParams.AllValues)
            {
                ListViewItem listItem = new ListViewItem(item.Name);
                listItem.SubItems.Add(item.ID.ToString());
                listItem.SubItems.Add(MixingPortName(item.Mixing1Address));
                // The rates are shown as signed bytes, matching the -128 to 127 range of the rate
                // editor.
                listItem.SubItems.Add(((sbyte)item.Mixing1Rate).ToString());
                listItem.SubItems.Add(MixingPortName(item.Mixing2Address));
                listItem.SubItems.Add(((sbyte)item.Mixing2Rate).ToString());
                listItem.Tag = item;
                ListViewEx listView = (item.Port == ICSServo.Ports.SIO1) ? mixSettingListView1 : mixSettingListView2;
                // The group is looked up by the name of the servo's group, so the list's groups
                // must be named after the group values.
                listItem.Group = listView.Groups[item.Group.ToString()];
                ((item.Port == ICSServo.Ports.SIO1) ? items1 : items2).Add(listItem);
            }
            mixSettingListView1.BeginUpdate();
            mixSettingListView2.BeginUpdate();
            mixSettingListView1.Items.Clear();
            mixSettingListView2.Items.Clear();
            mixSettingListView1.Items.AddRange(items1.ToArray());
            mixSettingListView2.Items.AddRange(items2.ToArray());
            mixSettingListView1.EndUpdate();
            mixSettingListView2.EndUpdate();
            // The reference is shown after the lists are refilled, for the port in portSrcAddress.
            ShowMixingReference();
        }

        /// <summary>
        /// The name portList gives a mixing source address; an unknown one is OFF.
        /// </summary>
        private string MixingPortName(int address)
        {
            // The first port whose value equals the address gives the name; an address no port
            // has, 0xFFFF included, is shown as OFF.
            for (int i = 0; i < portList.Count; i++)
            {
                if ((int)portList[i].Value == address) return (string)portList[i].Key;
            }
            return Resource.OFF;
        }

        /// <summary>
        /// The reference box and track bar show the AD reference of the chosen port (its word
        /// lies 22 bytes below the port's value word).
        /// </summary>
        private void ShowMixingReference()
        {
            // The offset into the AdcReference bytes; an offset before the start or without two
            // bytes left returns with the controls unchanged.
            int index = portSrcAddress - 22 - Rcb4.AdReferenceAddress;
            if (index < 0 || index + 1 >= MainForm.Rcb4Settings.AdcReference.Bytes.Length) return;
            int reference = ByteConverter.ByteArrayToInt16(new byte[] { MainForm.Rcb4Settings.AdcReference[index], MainForm.Rcb4Settings.AdcReference[index + 1] });
            // The reference is clamped into the box's range before it is set; the ValueChanged
            // that follows then finds the same bytes stored and writes nothing.
            mixAdUpDown.Value = Math.Max(mixAdUpDown.Minimum, Math.Min(mixAdUpDown.Maximum, reference));
        }

        private void mixADTrackBar_Scroll(object sender, EventArgs e)
        {
            // Setting the box raises mixAdUpDown_ValueChanged, which stores the new reference and
            // sends it while synchronized.
            mixAdUpDown.Value = mixADTrackBar.Value;
        }

        /// <summary>
        /// A new reference of the chosen AD port: kept in the project and, while synchronized,
        /// written to the board's reference word.
        /// </summary>
        private void mixAdUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The track bar follows the box first, so both show the same value even when the
            // offset check below returns.
            mixADTrackBar.Value = (int)mixAdUpDown.Value;
            int index = portSrcAddress - 22 - Rcb4.AdReferenceAddress;
            if (index < 0 || index + 1 >= MainForm.Rcb4Settings.AdcReference.Bytes.Length) return;
            byte[] word = ByteConverter.Int16ToByteArray((int)mixAdUpDown.Value);
            // Equal bytes mean only the display changed (as from ShowMixingReference), so nothing
            // is marked modified or sent.
            if (MainForm.Rcb4Settings.AdcReference[index] == word[0] && MainForm.Rcb4Settings.AdcReference[index + 1] == word[1]) return;
            MainForm.Rcb4Settings.AdcReference[index] = word[0];
            MainForm.Rcb4Settings.AdcReference[index + 1] = word[1];
            MainForm.Rcb4Settings.IsModified = true;
            if (MainForm.Rcb4Settings.IsSynchronize)
            {
                byte[] buf = new byte[4];
                // The word goes to the board's RAM at the reference address, 22 bytes below the
                // port value address; the reply is not checked.
                MainForm.SendCommand(false, Command.MoveComToRam(portSrcAddress - 22, word), ref buf);
            }
        }

        /// <summary>
        /// Pauses the reading of the chosen port, or goes on with it while sync is on.
        /// </summary>
        private void pauseButton_Click(object sender, EventArgs e)
        {
            // The timer is switched on only when it was off and sync is checked: on turns off, off
            // with sync becomes on, off without sync stays off.
            inputTimer.Enabled = !inputTimer.Enabled && syncButton.Checked;
        }

        private void mixSettingListView_Scroll(ListViewEx.ScrollDirections scrollDirection)
        {
            // Scrolling closes open mixing editors and writes their values to their cells.
            MixingComboBox_Leave(operationComboBox, new EventArgs());
            NumericUpDown_Leave(operationNumericUpDown, new EventArgs());
        }

        private void mixSettingListView_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel closes open mixing editors as scrolling does.
            MixingComboBox_Leave(operationComboBox, e);
            NumericUpDown_Leave(operationNumericUpDown, e);
        }

        /// <summary>
        /// Edits a mixing cell in place: columns 2 and 4 (sources) with the port list, 3 and 5
        /// (rates) from -128 to 127.
        /// </summary>
        private void mixSettingListView_MouseDown(object sender, MouseEventArgs e)
        {
            ListView listView = sender as ListView;
            ListViewHitTestInfo info = listView.HitTest(e.X, e.Y);
            // Open editors are closed and written back before a new one is made.
            MixingComboBox_Leave(operationComboBox, e);
            NumericUpDown_Leave(operationNumericUpDown, e);
            if (info.Item == null || info.SubItem == null) return;
            int column = info.Item.SubItems.IndexOf(info.SubItem);
            // The cell's Tag holds its row, whose Tag holds the servo item; MixingComboBox_Leave
            // and operationNumericUpDown_ValueChanged follow this chain to SetMixing.
            info.SubItem.Tag = info.Item;
            switch (column)
            {
                case 2:
                case 4:
                    operationComboBox = new ComboBox();
                    operationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    operationComboBox.Bounds = info.SubItem.Bounds;
                    operationComboBox.Items.AddRange(portList.AllKeys);
                    // A cell text not in the port list, such as OFF, leaves the editor without a
                    // selection.
                    operationComboBox.SelectedIndex = Array.IndexOf(portList.AllKeys, info.SubItem.Text);
                    operationComboBox.Tag = info.SubItem;
                    operationComboBox.Leave += new EventHandler(MixingComboBox_Leave);
                    operationComboBox.SelectionChangeCommitted += new EventHandler(MixingComboBox_Leave);
                    listView.Controls.Add(operationComboBox);
                    operationComboBox.Focus();
                    break;
                case 3:
                case 5:
                    // The rate editor starts from the cell's number or 0 and writes each change
                    // through its ValueChanged handler.
                    operationNumericUpDown = GenerateNumericUpDown(-128, 127, 0, 1, info.SubItem.Bounds, info.SubItem);
                    operationNumericUpDown.Leave += new EventHandler(NumericUpDown_Leave);
                    operationNumericUpDown.ValueChanged += new EventHandler(operationNumericUpDown_ValueChanged);
                    listView.Controls.Add(operationNumericUpDown);
                    operationNumericUpDown.Focus();
                    break;
            }
        }

        private void MixingComboBox_Leave(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box == null || box.IsDisposed) return;
            ListViewItem.ListViewSubItem cell = box.Tag as ListViewItem.ListViewSubItem;
            // The cell text is changed before SetMixing, because SetMixing reads all four values
            // from the row's texts.
            if (box.SelectedIndex >= 0 && box.Text != cell.Text)
            {
                cell.Text = box.Text;
                SetMixing(cell.Tag as ListViewItem);
            }
            box.Dispose();
        }

        private void operationNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown upDown = sender as NumericUpDown;
            ListViewItem.ListViewSubItem cell = upDown.Tag as ListViewItem.ListViewSubItem;
            // The cell gets the whole number first, since SetMixing parses the rate from the cell
            // text.
            cell.Text = upDown.Value.ToString("0");
            SetMixing(cell.Tag as ListViewItem);
        }

        /// <summary>
        /// Puts a mixing row into its servo's slot image (+14: source 1, rate 1, source 2, rate 2)
        /// and, while synchronized, into the board's slot.
        /// </summary>
        private void SetMixing(ListViewItem row)
        {
            ServoItem servo = row.Tag as ServoItem;
            // Six bytes: source 1 address in bytes 0 and 1, rate 1 in byte 2, source 2 address in
            // bytes 3 and 4, rate 2 in byte 5.
            byte[] mixing = new byte[6];
            for (int i = 0; i < 2; i++)
            {
                string port = row.SubItems[2 + 2 * i].Text;
                // A name not in portList, such as OFF, stores 0xFFFF as the source address, which
                // MixingPortName shows as OFF again.
                ByteConverter.Int16ToByteArray(portList.Contains(port) ? (int)portList[port] : 0xFFFF).CopyTo(mixing, 3 * i);
                // The rate text is parsed as a signed byte and stored as its two's-complement
                // byte: -10 is stored as 246.
                mixing[3 * i + 2] = (byte)sbyte.Parse(row.SubItems[3 + 2 * i].Text);
            }
            for (int i = 0; i < mixing.Length; i++)
            {
                // The six bytes are copied into the servo's data from offset 14, so the project
                // keeps the mixing even when no board is synchronized.
                servo.Data[14 + i] = mixing[i];
            }
            MainForm.Rcb4Settings.IsModified = true;
            if (MainForm.Rcb4Settings.IsSynchronize)
            {
                byte[] buf = new byte[4];
                // While synchronized, the same six bytes are written to the servo's device at
                // offset 14; the reply is not checked.
                MainForm.SendCommand(false, Command.MoveComToDevice(14, servo.DeviceNumber, mixing), ref buf);
            }
        }

        private void sioListView_Scroll(ListViewEx.ScrollDirections scrollDirection)
        {
            // The rate editor is closed and its value written to its cell when the list scrolls.
            if (displayRateUpDown != null)
            {
                NumericUpDown_Leave(this.displayRateUpDown, new EventArgs());
            }
        }

        private void sioListView_MouseWheel(object sender, MouseEventArgs e)
        {
            NumericUpDown_Leave(this.displayRateUpDown, e);
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit ended without a new text, so the name is left alone; an
            // empty label is refused.
            if (e.Label == null) return;
            if (e.Label == string.Empty)
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Item < 0)
            {
                e.CancelEdit = true;
                return;
            }

            if (sender is ListView)
            {
                string name = (sender as ListView).Items[e.Item].Text;
                // A name another servo already has is refused with a beep, since the servo
                // settings are keyed by name.
                if (MainForm.Rcb4Settings.ServoConfigParams.Contains(e.Label))
                {
                    e.CancelEdit = true;
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                (MainForm.Rcb4Settings.ServoConfigParams[name] as ServoItem).Name = e.Label;
                // The item is renamed first and its key then swapped, so the old name still finds
                // the item for the rename.
                MainForm.Rcb4Settings.ServoConfigParams.SwapKey(name, e.Label);

                // The position panel that shows the old name gets the renamed servo and the new
                // text; the search stops at the first match.
                foreach (Control control in positionPanel.Controls)
                {
                    if (control is ServoConfigPanel)
                    {
                        ServoConfigPanel panel = control as ServoConfigPanel;
                        if (panel.InfoText == name)
                        {
                            panel.ServoData = (MainForm.Rcb4Settings.ServoConfigParams[e.Label] as ServoItem);
                            panel.InfoText = e.Label;
                            break;
                        }   
                    }
                }
            }
            else
            {
                e.CancelEdit = true;
            }
        }

        private void sioListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((sender as ListView).GetItemAt(e.X, e.Y) != null)
                {
                    // The press point is kept for sioListView_MouseMove, which starts a drag once
                    // the pointer moves far enough.
                    mouseDownPoint = e.Location;
                    ListView listView = sender as ListView;

                    // クリックされたアイテムの取得
                    ListViewHitTestInfo info = listView.HitTest(e.X, e.Y);
                    if (info.Item == null) return;

                    // 選択されたアイテムのインデックスを保存
                    Point loc = new Point(info.Item.Index, info.Item.SubItems.IndexOf(info.SubItem));

                    // クリックされたサブアイテムの境界線を取得
                    Rectangle rect = (sender as ListView).Items[loc.X].SubItems[loc.Y].Bounds;

                    // クリックされたサブアイテムを取得
                    ListViewItem.ListViewSubItem item = (sender as ListView).Items[loc.X].SubItems[loc.Y];
                    item.Tag = (sender as ListView).Items[loc.X];

                    // クリックされたサブアイテム上にオブジェクトを表示する
                    Point strLoc = new Point(rect.Left, rect.Top);
                    Size strSize = new Size(rect.Width, rect.Height);

                    // Any previous rate editor is disposed before a new cell is handled.
                    if (this.displayRateUpDown != null)
                    {
                        this.displayRateUpDown.Dispose();
                    }

                    // Only column 2, the display rate, gets an editor: 0 to 3 with four decimals
                    // in steps of 0.1.
                    if (loc.Y == 2)
                    {
                        this.displayRateUpDown = 
                            this.GenerateNumericUpDown(0.0M, 3.0M, 4, 0.1M, new Rectangle(strLoc, strSize), item);
                        this.displayRateUpDown.Leave += new EventHandler(this.NumericUpDown_Leave);
                        this.displayRateUpDown.ValueChanged += this.displayRateUpDown_ValueChanged;
                        this.displayRateUpDown.KeyDown += this.displayRateUpDown_KeyDown;
                        this.displayRateUpDown.Parent = listView;
                        listView.Controls.Add(this.displayRateUpDown);
                        this.displayRateUpDown.Show();
                    }
                }
            }
            else
            {
                // Any other button clears the press point, so no drag starts.
                mouseDownPoint = Point.Empty;
            }
        }

        /// <summary>
        /// サーボの割合を決めるNumericUpDownのKeyDown処理
        /// </summary>
        void displayRateUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumericUpDown updown = sender as NumericUpDown;
                (updown.Tag as ListViewItem.ListViewSubItem).Text = updown.Value.ToString("##.####");
                // Return ends the editor through NumericUpDown_Leave, which writes the value to
                // the cell with four decimals and disposes the editor.
                NumericUpDown_Leave(sender, e);
            }
        }

        void displayRateUpDown_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = sender as NumericUpDown;
            ListViewItem item = (updown.Tag as ListViewItem.ListViewSubItem).Tag as ListViewItem;
            // Only rows of Normal-mode servos have a panel in their Tag; for other rows a change
            // is shown in the cell but not stored in the servo.
            if (item.Tag is ServoConfigPanel)
            {
                ServoConfigPanel panel = item.Tag as ServoConfigPanel;
                panel.Ratio = updown.Value;
                // The ratio and the servo's display rate follow each change at once, not only when
                // the editor closes.
                panel.ServoData.DisplayRate = updown.Value;
            }
        }

        /// <summary>
        /// The in-place NumericUpDown over a list cell; its Tag is the cell, and text that is no
        /// number in the range starts it at 0.
        /// </summary>
        private NumericUpDown GenerateNumericUpDown(decimal min, decimal max, int decimals, decimal increment, Rectangle bounds, ListViewItem.ListViewSubItem tag)
        {
            NumericUpDown upDown = new NumericUpDown();
            upDown.TextAlign = HorizontalAlignment.Right;
            upDown.Bounds = bounds;
            upDown.Minimum = min;
            upDown.Maximum = max;
            upDown.DecimalPlaces = decimals;
            upDown.Increment = increment;
            decimal value;
            // The value is set before any handler is attached, so creating the editor raises no
            // change; the text "1.2500" with a range of 0 to 3 starts at 1.25, while "OFF" or an
            // out-of-range number starts at 0.
            upDown.Value = (decimal.TryParse(tag.Text, out value) && value >= min && value <= max) ? value : 0;
            upDown.Tag = tag;
            return upDown;
        }

        /// <summary>
        /// Ends an in-place NumericUpDown (sender may be null or already ended): its value goes into
        /// its cell.
        /// </summary>
        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown upDown = sender as NumericUpDown;
            if (upDown == null || upDown.IsDisposed) return;
            (upDown.Tag as ListViewItem.ListViewSubItem).Text = upDown.Value.ToString("F" + upDown.DecimalPlaces);
            // Disposing the editor removes it from the list and makes later calls for it return
            // early.
            upDown.Dispose();
        }

        private void sioListView_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the press point, so moving without a press starts no
            // drag.
            mouseDownPoint = Point.Empty;
        }

        private void sioListView_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDownPoint != Point.Empty)
            {
                // The rectangle has the system drag size and is centred on the press point: with a
                // 4 by 4 drag size and a press at (100, 50) it spans 98 to 101 across and 48 to 51
                // down.
                Rectangle newRect = new Rectangle(
                    mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                    mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                    SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);

                // A drag starts only once the pointer leaves the system drag rectangle centred on
                // the press point. The press point is reset before the drag starts, so one press
                // starts at most one drag, also when DoDragDrop raises MouseMove before it returns.
                if (!newRect.Contains(e.X, e.Y))
                {
                    ListView listView = sender as ListView;
                    mouseDownPoint = Point.Empty;
                    if (listView.SelectedItems.Count > 0)
                    {
                        // The selected items are handed over as the drag data, with all drop
                        // effects allowed.
                        listView.DoDragDrop(listView.SelectedItems, DragDropEffects.All);
                    }
                }
            }
        }

        private void picureBox_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            // With only Ctrl held the press is ignored; Ctrl with Shift goes on as a Shift press.
            if (Control.ModifierKeys == Keys.Control)
            {
                return;
            }
            // Without Shift every selection is cleared first; with Shift the current selection is
            // kept.
            if (Control.ModifierKeys != Keys.Shift)
            {
                DeSelectAll();
            }
            if (e.Button == MouseButtons.Left)
            {
                // The first left press records the start point and begins the rubber band; the
                // next left press ends it.
                if (this.drawFlag == false)
                {
                    this.ptStart = e.Location;
                    this.drawFlag = true;
                    this.ptEnd = Point.Empty;
                }
                else
                {
                    // When an end point was recorded, DrawRubberRectangle is called with the last
                    // start and end points before the state is cleared.
                    if (this.ptEnd != Point.Empty)
                    {
                        this.DrawRubberRectangle(pictureBox, this.ptStart, this.ptEnd);
                    }
                    this.ptEnd = Point.Empty;
                    this.drawFlag = false;
                }
            }
        }
    }
}
