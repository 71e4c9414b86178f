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
using Rcb4ConfigPanel = LanraTro.Rcb4.Ports.CONFIG;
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
                // The combo box order must match these indexes. Any unknown value falls back to
                // the first entry.
                case Rcb4ConfigPanel.OptFrameTime.MsF0:
                    this.frameSelectBox.SelectedIndex = 0;
                    break;
                case Rcb4ConfigPanel.OptFrameTime.Ms16:
                    this.frameSelectBox.SelectedIndex = 1;
                    break;
                case Rcb4ConfigPanel.OptFrameTime.Ms32:
                    this.frameSelectBox.SelectedIndex = 2;
                    break;
                case Rcb4ConfigPanel.OptFrameTime.Ms48:
                    this.frameSelectBox.SelectedIndex = 3;
                    break;
                default:
                    this.frameSelectBox.SelectedIndex = 0;
                    break;
            }
            switch (MainForm.Rcb4Settings.Config.Baudrate)
            {
                case Rcb4ConfigPanel.Baudrates._115200bps:
                    this.baudrateSelectBox.SelectedIndex = 0;
                    break;
                case Rcb4ConfigPanel.Baudrates._625Kbps:
                    this.baudrateSelectBox.SelectedIndex = 1;
                    break;
                case Rcb4ConfigPanel.Baudrates._1250Kbps:
                    this.baudrateSelectBox.SelectedIndex = 2;
                    break;
                default:
                    this.baudrateSelectBox.SelectedIndex = 0;
                    break;
            }
            switch (MainForm.Rcb4Settings.Config.IcsBaudrate)
            {
                // This box has only two entries, so 625 Kbps has no index here and falls back to
                // 0.
                case Rcb4ConfigPanel.Baudrates._115200bps:
                    this.IcsBaudrateBox.SelectedIndex = 0;
                    break;
                case Rcb4ConfigPanel.Baudrates._1250Kbps:
                    this.IcsBaudrateBox.SelectedIndex = 1;
                    break;
                default:
                    this.IcsBaudrateBox.SelectedIndex = 0;
                    break;
            }
            // 画像ファイル
            if (File.Exists(MainForm.Rcb4Settings.PictureFileName))
            {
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

            // Index 0 is always "None" in every motion list. Both the searches and the fallbacks
            // below rely on this.
            lowVoltageMotionSelectBox1.Items.Add(Resource.None);
            lowVoltageMotionSelectBox2.Items.Add(Resource.None);
            lowVoltageMotionSelectBox3.Items.Add(Resource.None);
            startupMotionSelectBox.Items.Add(Resource.None);

            // All four lists get the same names in the same order. The search below scans only the
            // first list and uses the index it finds for every box.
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
                PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[i.ToString()] as PriorityMotion;
                if (priorityMotion != null)
                {
                    // 選択された動作が見つかったかどうか
                    int itemIndex = -1;
                    for (int j = 0; j < this.lowVoltageMotionSelectBox1.Items.Count; j++)
                    {
                        // Matching is by display name. Two motions with the same name always
                        // resolve to the first one.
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
                        // The stored threshold is a raw 10-bit reading scaled to volts as Value /
                        // 1023 × 4.9 × 5. For example, 512 gives 512 / 1023 × 24.5 ≈ 12.26. The
                        // UpDown controls must accept that range, or setting Value throws.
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
            else if (MainForm.Rcb4Settings.StartupMotionAddress == 248704)
            {
                startupMotionSelectBox.SelectedIndex = 0;
            }
            else
            {
                int startupAddress = MainForm.Rcb4Settings.StartupMotionAddress;
                if ((startupAddress & 0xf) != 0x0)
                {
                    // Addresses whose low four bits are not zero are snapped to a motion slot
                    // boundary. For example, 5049 gives (5049 − 3000) / 2048 = 1, so the address
                    // becomes 1 × 2048 + 2944 = 4992. The corrected address is written back into
                    // the settings, not only used for display.
                    int index = (startupAddress -3000) / (2048);
                    MainForm.Rcb4Settings.StartupMotionAddress = (index * 2048) + 2944;                    
                }

                // Motion i in the collection sits at list index i + 1, because index 0 is the
                // "None" entry. The collection order and the list order must therefore stay the
                // same. If no address matches, the selection is left unchanged.
                for (int i = 0; i < MainForm.Rcb4Settings.MotionDataCollection.Count; i++)
                {
                    if ((int)(MainForm.Rcb4Settings.MotionDataCollection[i].Value as Motion).Address == MainForm.Rcb4Settings.StartupMotionAddress)
                    {
                        startupMotionSelectBox.SelectedIndex = i + 1;
                        break;
                    }
                }
            }
            startupMotionSelectBox.EndUpdate();

            priorityMotionListView.BeginUpdate();
            priorityMotionListView.Items.Clear();
            // The list shows entries with keys "3" to "12" as rows 1 to 10, after the three
            // low-voltage slots.
            for (int i = 0; i < 10; i++)
            {
                int key = i + 3;
                int itemKey = i + 1;
                PriorityMotion priorityMotion = MainForm.Rcb4Settings.PriorityMotionCollection[key.ToString()] as PriorityMotion;
                ListViewItem item = new ListViewItem(itemKey.ToString());

                if (priorityMotion != null)
                {
                    // Port 65535 marks an unassigned port. The same value maps to "None" in the
                    // peripherals table below.
                    string portName = 
                        ((int)priorityMotion.Port == 65535) ? Resource.None : priorityMotion.Port.ToString();

                    item.SubItems.Add(portName);

                    string rangeName = Command.GetCompareSymbol(priorityMotion.CompareType);
                    item.SubItems.Add((rangeName == string.Empty) ? Resource.None : rangeName);

                    // The value column depends on the port's display name. Voltage and AD ports
                    // show the raw number, PIO ports show ON for any nonzero value, and all other
                    // ports show "None".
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
                    // An empty row still gets four subitems so that every row has the same column
                    // count.
                    item.SubItems.AddRange(new string[4] { Resource.None, Resource.None, Resource.None, Resource.None });
                }
                priorityMotionListView.Items.Add(item);
            }
            priorityMotionListView.EndUpdate();

            // The table is filled only once, on the first reload. Later reloads reuse it, and
            // adding a duplicate name would throw.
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

                // The AD entries are single-bit values from 1 to 512, one bit per channel AD0 to
                // AD9.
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

        private void priorityMotionListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void priorityMotionListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Even rows are tinted so that rows alternate in colour. Setting BackColor here
            // changes the item itself before the default drawing runs.
            if (e.ItemIndex % 2 == 0)
            {
                e.Item.BackColor = Color.AliceBlue;
            }
            else
            {
                e.Item.BackColor = Color.White;
            }
            e.DrawDefault = true;
        }

        /// <summary>
        /// 低電圧検出機能・姿勢復帰機能の状態確認用コマンドを出力します。
        /// </summary>
        private ByteList PriorityMotionCommand(PriorityMotion priorityMotion)
        {
            ByteList commands = new ByteList();

            // An address of −1 means there is no target motion, so an empty command list is
            // returned. Ports outside both groups also yield an empty list.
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
                    // Clearing bit 14 turns the ICS3 port value into an area index, e.g. 0x4022
                    // becomes 0x22. The ICS3 ports therefore only differ below that bit.
                    int descIndex = (int)priorityMotion.Port & (~(1 << 14));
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
                    // Every AD port uses the same fixed index 58 and always compares with if2. It
                    // ignores the motion's own CompareType, unlike the ICS3 branch.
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
            // The old markers are removed from both panels before new ones are built, so a reload
            // never duplicates them.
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

                // A zero rate is replaced with 1.0 and stored back on the item, so a zero ratio
                // never reaches the markers.
                if (item.DisplayRate == 0.0M)
                {
                    item.DisplayRate = 1.0M;
                }

                listItem.SubItems.Add(item.DisplayRate.ToString("F4"));

                listItem.Checked = (item.Mode == ICSServo.Modes.Normal);

                // Only ServoMotor items get position and trim markers. Items without a marker have
                // a null Tag, which the rate editor checks for.
                if (item.Mode == ICSServo.Modes.Normal)
                {
                    ServoConfigPanel so = GenerateServoItem(item);
                    ServoConfigPanel st = GenerateTrimItem(item);
                    listItem.Tag = so; buttons.Add(so);
                    trimButtons.Add(st);
                }

                // Items on ports other than SIO1 and SIO2 are left out of both lists. A group
                // outside G00 to G03 leaves the item ungrouped.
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
            sio1ListView.BeginUpdate();
            sio2ListView.BeginUpdate();

            // Both lists are cleared and refilled in one update block, which avoids a redraw for
            // each item.
            sio1ListView.Items.Clear();
            sio2ListView.Items.Clear();

            sio1ListView.Items.AddRange(SIO1Items.ToArray());
            sio2ListView.Items.AddRange(SIO2Items.ToArray());

            sio1ListView.EndUpdate();
            sio2ListView.EndUpdate();

            positionPanel.SuspendLayout(); 
            positionPanel.Controls.AddRange(buttons.ToArray());
            positionPanel.ResumeLayout();

            trimPanel.SuspendLayout();
            trimPanel.Controls.AddRange(trimButtons.ToArray());
            trimPanel.ResumeLayout();
        }

        private void sioListView_Scroll(ListViewEx.ScrollDirections scrollDirection)
        {
            if (displayRateUpDown != null)
            {
                // Scrolling would leave the editor floating over the wrong row, so the edit is
                // closed first.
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
            // A null label means the edit was cancelled without any change. An empty label is
            // refused.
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
                // Names are keys in the servo collection, so a name already in use is refused with
                // a beep. Renaming a servo to its own current name is also refused this way.
                if (MainForm.Rcb4Settings.ServoConfigParams.Contains(e.Label))
                {
                    e.CancelEdit = true;
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }

                (MainForm.Rcb4Settings.ServoConfigParams[name] as ServoItem).Name = e.Label;
                // The key is swapped after setting Name, so the item and its key stay equal. The
                // marker lookup that follows needs the new key.
                MainForm.Rcb4Settings.ServoConfigParams.SwapKey(name, e.Label);

                foreach (Control control in positionPanel.Controls)
                {
                    if (control is ServoConfigPanel)
                    {
                        ServoConfigPanel panel = control as ServoConfigPanel;
                        // Markers are matched by their old name. Only the first match is updated.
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
                    // The press point is kept so that MouseMove can tell a drag from a click.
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
                    // The subitem's Tag holds its row. The ValueChanged handler uses it to reach
                    // the marker stored in the row's Tag.
                    item.Tag = (sender as ListView).Items[loc.X];

                    // クリックされたサブアイテム上にオブジェクトを表示する
                    Point strLoc = new Point(rect.Left, rect.Top);
                    Size strSize = new Size(rect.Width, rect.Height);

                    // Only one editor exists at a time, and any earlier one is disposed first.
                    if (this.displayRateUpDown != null)
                    {
                        this.displayRateUpDown.Dispose();
                    }

                    // Column 2 is the display rate, editable from 0 to 3 in steps of 0.1 with four
                    // decimals.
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
                NumericUpDown_Leave(sender, e);
            }
        }

        void displayRateUpDown_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown updown = sender as NumericUpDown;
            ListViewItem item = (updown.Tag as ListViewItem.ListViewSubItem).Tag as ListViewItem;
            // Rows without a marker have no ServoConfigPanel in their Tag, so their value change
            // does not reach a marker or servo.
            if (item.Tag is ServoConfigPanel)
            {
                ServoConfigPanel panel = item.Tag as ServoConfigPanel;
                panel.Ratio = updown.Value;
                (panel.ServoData as ICSServo).DisplayRate = updown.Value;
            }
        }

        private void sioListView_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPoint = Point.Empty;
        }

        private void sioListView_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDownPoint != Point.Empty)
            {
                Rectangle newRect = new Rectangle(
                    mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                    mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                    SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);

                // A drag starts only once the pointer leaves the system drag rectangle centred on
                // the press point. The press point is then reset, so one press starts at most one
                // drag.
                if (!newRect.Contains(e.X, e.Y))
                {
                    ListView listView = sender as ListView;
                    if (listView.SelectedItems.Count > 0)
                    {
                        listView.DoDragDrop(listView.SelectedItems, DragDropEffects.All);
                    }
                    mouseDownPoint = Point.Empty;
                }
            }
        }

        private void picureBox_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            // A press with Ctrl held is ignored here. Without Shift, the current selection is
            // cleared first.
            if (Control.ModifierKeys == Keys.Control)
            {
                return;
            }
            if (Control.ModifierKeys != Keys.Shift)
            {
                DeSelectAll();
            }
            if (e.Button == MouseButtons.Left)
            {
                // Clicks alternate: the first stores the start point, and the second draws the
                // rubber rectangle if an end point was set, then resets.
                if (this.drawFlag == false)
                {
                    this.ptStart = e.Location;
                    this.drawFlag = true;
                    this.ptEnd = Point.Empty;
                }
                else
                {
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
