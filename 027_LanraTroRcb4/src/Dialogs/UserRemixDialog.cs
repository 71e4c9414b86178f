/*
 * Lets the user edit two mixing sources and their signed rates for each servo, and turns the rows
 * into command strings. The caller sets Rcb4Settings and ProgramCode before showing the dialog.
 * Load builds the group and port tables, and Shown then calls ReloadMixingList, which fills two
 * lists from the 13-byte mixing commands in ProgramCode or, for servos without one, from each
 * servo's stored mixing values. Clicking a cell places one shared ComboBox or NumericUpDown over
 * it, and leaving, closing or pressing Return writes the value back into the cell. OK rebuilds
 * ProgramCode and Hint from checked rows through GenerateCommand, and the context menu sends
 * selected or checked rows straight to ComPort.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Extensions.Components;

namespace LanraTro.Rcb4.Dialogs
{
    public partial class UserRemixDialog : Form
	{
        /// <summary>
        /// Supplies the fonts, servo list, AD port names and ComPort. It must be set before the
        /// form loads, since Load and every later handler read it without a null check.
        /// </summary>
        private Rcb4 rcb4Settings;
        public Rcb4 Rcb4Settings
        {
            get { return rcb4Settings; }
            set { rcb4Settings = value; }
        }

        /// <summary>
        /// The single in-place editor currently over a port cell. mixSettingListView_MouseDown
        /// disposes the previous one before creating another, and the leave handlers accept it
        /// being null.
        /// </summary>
        private ComboBox operationComboBox;
        /// <summary>
        /// The single in-place editor over a rate cell, limited to -128..127 and handled the same
        /// way as operationComboBox.
        /// </summary>
        private NumericUpDown operationNumericUpDown;

        /// <summary>
        /// On entry it holds the caller's program lines, which ReloadMixingList scans for mixing
        /// commands; after OK it holds the generated commands. OKButton_Click clears it first, so
        /// non-mixing lines given on entry are not kept.
        /// </summary>
        private Extensions.Collections.StringList programCode = new Extensions.Collections.StringList();
        public Extensions.Collections.StringList ProgramCode 
        {
            set { programCode = value; }
            get { return programCode; }
        }
        /// <summary>
        /// Maps each fixed port name to its address in insertion order, which is also the order the
        /// port ComboBox lists them in. It is filled once in Load.
        /// </summary>
        private Extensions.Collections.NameObjectCollection portList = new Extensions.Collections.NameObjectCollection();

        public UserRemixDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs before Shown, so the groups and portList already exist when ReloadMixingList
        /// assigns groups by key and looks up port names.
        /// </summary>
        private void UserRemixDialog_Load(object sender, EventArgs e)
        {
            this.Font = rcb4Settings.DisplayFont;
            this.mixSettingListView1.Font = rcb4Settings.DisplayFont;
            this.mixSettingListView2.Font = rcb4Settings.DisplayFont;

            // The keys are the enum names, which ReloadMixingList uses to find the group for each
            // row.
            this.mixSettingListView1.Groups.Add(ServoItem.Groups.Body.ToString(), Properties.Resources.GroupBody);
            this.mixSettingListView1.Groups.Add(ServoItem.Groups.Arm.ToString(), Properties.Resources.GroupArm);
            this.mixSettingListView1.Groups.Add(ServoItem.Groups.Leg.ToString(), Properties.Resources.GroupLeg);
            this.mixSettingListView1.Groups.Add(ServoItem.Groups.Ext.ToString(), Properties.Resources.GroupExt);
            this.mixSettingListView2.Groups.Add(ServoItem.Groups.Body.ToString(), Properties.Resources.GroupBody);
            this.mixSettingListView2.Groups.Add(ServoItem.Groups.Arm.ToString(), Properties.Resources.GroupArm);
            this.mixSettingListView2.Groups.Add(ServoItem.Groups.Leg.ToString(), Properties.Resources.GroupLeg);
            this.mixSettingListView2.Groups.Add(ServoItem.Groups.Ext.ToString(), Properties.Resources.GroupExt);


            // The two arrays pair by index, so they must stay the same length: OFF pairs with
            // 0xFFFF, U01 with 0x4462, and so on up to U20 with 0x4488.
            string[] portNames = new string[]{Properties.Resources.OFF, "U01", "U02", "U03", "U04", "U05", "U06", "U07", "U08", "U09", "U10", "U11", "U12", "U13", "U14", "U15", "U16", "U17", "U18", "U19", "U20"};
            int[] portAddresses = new int[] {0xFFFF, 0x4462, 0x4464, 0x4466, 0x4468, 0x446a, 0x446c, 0x446e, 0x4470, 0x4472, 0x4474, 0x4476, 0x4478, 0x447a, 0x447c, 0x447e, 0x4480, 0x4482, 0x4484, 0x4486, 0x4488};
            for ( int i=0; i<portNames.Length; i++ )
            {
                this.portList.Add(portNames[i], portAddresses[i]);
            }

            // Wheel scrolling moves rows under the editors, so any open ComboBox or NumericUpDown
            // is committed and closed.
            this.mixSettingListView1.MouseWheel += new MouseEventHandler(mixSettingListView_MouseWheel);
            this.mixSettingListView2.MouseWheel += new MouseEventHandler(mixSettingListView_MouseWheel);

            // Both lists share one context menu; the Tag lets the click handlers reach the strip
            // and its SourceControl to learn which list was right-clicked.
            this.menuWriteChecked.Tag = this.contextMenuStrip;
            this.menuWriteSelected.Tag = this.contextMenuStrip;
        }

        /// <summary>
        /// Filling the lists here, after Load, lets the caller set ProgramCode and Rcb4Settings at
        /// any time before the dialog is shown.
        /// </summary>
        private void UserRemixDialog_Shown(object sender, EventArgs e)
        {
            this.ReloadMixingList();
        }

        /// <summary>
        /// Rebuilds the list items from the program code and the servo settings
        /// </summary>
        public void ReloadMixingList()
        {
            // Maps a device number to the last mixing command seen for it.
            Dictionary<byte, Extensions.Collections.ByteList> mixingStructure = new Dictionary<byte, Extensions.Collections.ByteList>();
            foreach ( string str in this.programCode )
            {
                Extensions.Collections.ByteList cmd = new Extensions.Collections.ByteList();
                // Parses a comma-separated byte line; the resulting Count decides whether the line
                // is treated as a mixing command.
                cmd.CommaText = str;
                // Only commands of exactly 13 bytes count as mixing commands; other lines are
                // ignored here. Byte 4 is the device number; if two such commands share it, the
                // later one is kept.
                if ( cmd.Count == 13 )
                {
                    mixingStructure[cmd[4]] = cmd;
                }
            }

            // Rows for servos on port 0 go to the first list and rows for SIO2 to the second;
            // servos on any other port get no row.
            List<ListViewItem> items1 = new List<ListViewItem>();
            List<ListViewItem> items2 = new List<ListViewItem>();
            foreach ( ServoItem item in this.rcb4Settings.ServoConfigParams.AllValues )
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = item.Name;
                // Columns are 0 name, 1 ID, 2 first source, 3 first rate, 4 second source and 5
                // second rate; mixSettingListView_MouseDown and GenerateCommand rely on this
                // order.
                lvi.SubItems.Add(item.ID.ToString());

                string porttext = string.Empty;
                string adname = string.Empty;

                int addr0 = 0;
                sbyte rate0 = 0;
                int addr1 = 0;
                sbyte rate1 = 0;
                // A mixing command in ProgramCode takes priority over the mixing values stored in
                // the servo settings, and rows built from such a command start checked.
                if ( mixingStructure.ContainsKey(item.DeviceNumber) )
                {
                    Extensions.Collections.ByteList cmd = mixingStructure[item.DeviceNumber];
                    // Bytes 6-7 and 9-10 hold the two source addresses and bytes 8 and 11 the
                    // rates, the same order in which GenerateCommand packs its six payload bytes.
                    // The rate byte is read as signed, so 0xF6 shows as -10.
                    addr0 = Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[]{cmd[6], cmd[7]});
                    rate0 = (sbyte)cmd[8];
                    addr1 = Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[]{cmd[9], cmd[10]});
                    rate1 = (sbyte)cmd[11];

                    porttext = string.Empty;
                    // The address is first tried as an AD port with bit 0x4000 cleared. Only if
                    // that gives the None text is it matched exactly against portList, and if
                    // neither matches, the cell stays empty.
                    adname = this.rcb4Settings.GetADPortName(addr0 & ~0x4000);
                    if ( adname != Properties.Resources.None )
                    {
                        porttext = adname;
                    }
                    else
                    {
                        for ( int j=0; j<this.portList.Count; j++ )
                        {
                            System.Collections.DictionaryEntry entry = this.portList[j];
                            if ( (int)entry.Value == addr0 )
                            {
                                porttext = (string)entry.Key;
                                break;
                            }
                        }
                    }
                    lvi.SubItems.Add(porttext);
                    lvi.SubItems.Add(rate0.ToString());

                    // Same two-step lookup for the second source address.
                    porttext = string.Empty;
                    adname = this.rcb4Settings.GetADPortName(addr1 & ~0x4000);
                    if ( adname != Properties.Resources.None )
                    {
                        porttext = adname;
                    }
                    else
                    {
                        for ( int j=0; j<this.portList.Count; j++ )
                        {
                            System.Collections.DictionaryEntry entry = this.portList[j];
                            if ( (int)entry.Value == addr1 )
                            {
                                porttext = (string)entry.Key;
                                break;
                            }
                        }
                    }
                    lvi.SubItems.Add(porttext);
                    lvi.SubItems.Add(rate1.ToString());

                    lvi.Checked = true;

                    // Removing the entry means a second servo with the same device number falls
                    // back to its stored settings instead of reusing this command.
                    mixingStructure.Remove(item.DeviceNumber);
                }
                else
                {
                    // Without a command, the row shows the servo's stored mixing values and stays
                    // unchecked. A None AD name shows as OFF, and portList is not consulted on
                    // this path.
                    string targetText = string.Empty;
                    addr0 = item.Mixing1Address;
                    rate0 = (sbyte)item.Mixing1Rate;
                    addr1 = item.Mixing2Address;
                    rate1 = (sbyte)item.Mixing2Rate;

                    targetText = this.rcb4Settings.GetADPortName(item.Mixing1Address & ~0x4000);
                    if ( targetText == Properties.Resources.None )
                    {
                        lvi.SubItems.Add(Properties.Resources.OFF);
                    }
                    else
                    {
                        lvi.SubItems.Add(targetText);
                    }
                    lvi.SubItems.Add(((sbyte)item.Mixing1Rate).ToString());
                    
                    targetText = this.rcb4Settings.GetADPortName(item.Mixing2Address & ~0x4000);
                    if ( targetText == Properties.Resources.None )
                    {
                        lvi.SubItems.Add(Properties.Resources.OFF);
                    }
                    else
                    {
                        lvi.SubItems.Add(targetText);
                    }
                    lvi.SubItems.Add(((sbyte)item.Mixing2Rate).ToString());
                }

                // The row Tag holds its ServoItem, though the draw and command code look servos up
                // by row text instead.
                lvi.Tag = item;

                if ( item.Port == 0 )
                {
                    // A servo group outside the four cases leaves the row without a group.
                    switch ( item.Group )
                    {
                        case ServoItem.Groups.Body:
                            lvi.Group = this.mixSettingListView1.Groups[ServoItem.Groups.Body.ToString()];
                            break;

                        case ServoItem.Groups.Arm:
                            lvi.Group = this.mixSettingListView1.Groups[ServoItem.Groups.Arm.ToString()];
                            break;

                        case ServoItem.Groups.Leg:
                            lvi.Group = this.mixSettingListView1.Groups[ServoItem.Groups.Leg.ToString()];
                            break;

                        case ServoItem.Groups.Ext:
                            lvi.Group = this.mixSettingListView1.Groups[ServoItem.Groups.Ext.ToString()];
                            break;
                    }
                    items1.Add(lvi);
                }
                else if ( item.Port == LanraTro.Rcb4.Ics.ICSBase.Ports.SIO2 )
                {
                    switch ( item.Group )
                    {
                        case ServoItem.Groups.Body:
                            lvi.Group = this.mixSettingListView2.Groups[ServoItem.Groups.Body.ToString()];
                            break;

                        case ServoItem.Groups.Arm:
                            lvi.Group = this.mixSettingListView2.Groups[ServoItem.Groups.Arm.ToString()];
                            break;

                        case ServoItem.Groups.Leg:
                            lvi.Group = this.mixSettingListView2.Groups[ServoItem.Groups.Leg.ToString()];
                            break;

                        case ServoItem.Groups.Ext:
                            lvi.Group = this.mixSettingListView2.Groups[ServoItem.Groups.Ext.ToString()];
                            break;
                    }
                    items2.Add(lvi);
                }
            }
            // Swapping in the prebuilt rows between BeginUpdate and EndUpdate replaces any earlier
            // rows and redraws each list once.
            this.mixSettingListView1.BeginUpdate();
            this.mixSettingListView2.BeginUpdate();
            this.mixSettingListView1.Items.Clear();
            this.mixSettingListView2.Items.Clear();
            this.mixSettingListView1.Items.AddRange(items1.ToArray());
            this.mixSettingListView2.Items.AddRange(items2.ToArray());
            this.mixSettingListView1.EndUpdate();
            this.mixSettingListView2.EndUpdate();
        }

        /// <summary>
        /// Owner drawing is on in the designer, so headers must ask for default drawing or they
        /// would not be painted.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Colors the row by the mode of the servo found by row text: Normal is turquoise, Extern
        /// green and any other mode white. Any exception from the lookup is swallowed, so drawing
        /// always falls back to the default renderer.
        /// </summary>
        private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            try
            {
                ServoItem servoItem = this.rcb4Settings.ServoConfigParams[e.Item.Text] as ServoItem;
                if ( servoItem != null )
                {
                    switch ( servoItem.Mode )
                    {
                        case LanraTro.Rcb4.Ics.ICSBase.Modes.Normal:
                            if (e.Item.BackColor != Color.PaleTurquoise) e.Item.BackColor = Color.PaleTurquoise; // Mono repaints on every set
                            break;

                        case LanraTro.Rcb4.Ics.ICSBase.Modes.Extern:
                            if (e.Item.BackColor != Color.PaleGreen) e.Item.BackColor = Color.PaleGreen; // Mono repaints on every set
                            break;

                        default:
                            if (e.Item.BackColor != Color.White) e.Item.BackColor = Color.White; // Mono repaints on every set
                            break;
                    }
                }
            }
            catch
            {
            }
            e.DrawDefault = true;
        }

        /// <summary>
        /// Both leave handlers accept null senders, so this does nothing when no editor is open.
        /// </summary>
        private void mixSettingListView_MouseWheel(object sender, MouseEventArgs e)
        {
            this.ComboBox_Leave(this.operationComboBox, e);
            this.NumericUpDown_Leave(this.operationNumericUpDown, e);
        }

        /// <summary>
        /// Creates the NumericUpDown used to edit a sub item
        /// </summary>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <param name="digit">Number of decimal places</param>
        /// <param name="inc">Increment</param>
        /// <param name="rect">Bounds of the NumericUpDown</param>
        /// <param name="item">Sub item being edited</param>
        /// <returns>NumericUpDown object</returns>
        private NumericUpDown GenerateNumericUpDown(decimal min, decimal max, int digit, decimal inc, Rectangle rect, ListViewItem.ListViewSubItem item)
        {
            NumericUpDown numUpDown = new NumericUpDown();
            numUpDown.TextAlign = HorizontalAlignment.Right;
            numUpDown.Bounds = rect;
            numUpDown.Maximum = max;
            numUpDown.Minimum = min;
            numUpDown.DecimalPlaces = digit;
            numUpDown.Increment = inc;
            try
            {
                // Text that fails to parse, or falls outside min..max, makes the Value setter
                // throw, so the editor starts at 0 instead.
                numUpDown.Value = decimal.Parse(item.Text);
            }
            catch
            {
                numUpDown.Value = 0;
            }
            numUpDown.Tag = item;

            return numUpDown;
        }

        /// <summary>
        /// Commits the value as a whole number into the tagged cell, then disposes the editor,
        /// which also removes it from the list's controls.
        /// </summary>
        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown numUpDown = sender as NumericUpDown;
            if ( numUpDown != null )
            {
                (numUpDown.Tag as ListViewItem.ListViewSubItem).Text = numUpDown.Value.ToString("0");
                numUpDown.Dispose();
                numUpDown = null;
            }
        }

        /// <summary>
        /// Updates the cell on every change and shows the row's generated command in the status bar
        /// as a live preview; the status bar shows an empty string when the row cannot be encoded.
        /// </summary>
        private void operationNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            ListViewItem.ListViewSubItem item = this.operationNumericUpDown.Tag as ListViewItem.ListViewSubItem;
            item.Text = this.operationNumericUpDown.Value.ToString();

            try
            {
                ListViewItem lvi = item.Tag as ListViewItem;
                this.statusLabel.Text = this.GenerateCommand(lvi);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the ComboBox used to edit a sub item
        /// </summary>
        /// <param name="rect">Bounds of the ComboBox</param>
        /// <param name="item">Sub item being edited</param>
        /// <param name="menus">Menu strings</param>
        /// <returns>ComboBox object</returns>
        private ComboBox GenerateComboBox(Rectangle rect, ListViewItem.ListViewSubItem item, string[] menus)
        {
            ComboBox combo = new ComboBox();
            combo.Items.AddRange(menus);
            combo.Bounds = rect;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Tag = item;

            // Preselects the entry equal to the cell text; if none matches, no item is selected
            // and the text stays empty.
            for ( int i=0; i<menus.Length; i++ )
            {
                if ( item.Text == menus[i] )
                {
                    combo.SelectedIndex = i;
                    break;
                }
            }

            return combo;
        }

        /// <summary>
        /// An empty selection is written back as OFF, so a cell never ends up blank after editing.
        /// </summary>
        private void ComboBox_Leave(object sender, EventArgs e)
        {
            ComboBox cmbBox = sender as ComboBox;
            if ( cmbBox != null )
            {
                if ( cmbBox.Text == string.Empty )
                {
                    (cmbBox.Tag as ListViewItem.ListViewSubItem).Text = Properties.Resources.OFF;
                }
                else
                {
                    (cmbBox.Tag as ListViewItem.ListViewSubItem).Text = cmbBox.Text;
                }
                cmbBox.Dispose();
                cmbBox = null;
            }
        }

        /// <summary>
        /// Commits the choice as soon as the drop-down closes, previews the command in the status
        /// bar, then closes the editor.
        /// </summary>
        private void operationComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ListViewItem.ListViewSubItem item = this.operationComboBox.Tag as ListViewItem.ListViewSubItem;
            if ( this.operationComboBox.Text == string.Empty )
            {
                item.Text = Properties.Resources.OFF;
            }
            else
            {
                item.Text = this.operationComboBox.Text;
            }

            try
            {
                ListViewItem lvi = item.Tag as ListViewItem;
                this.statusLabel.Text = this.GenerateCommand(lvi);
            }
            catch
            {
            }

            ComboBox_Leave(sender, e);
        }

        /// <summary>
        /// Only the rate editor is closed on scroll; an open ComboBox stays where it was placed.
        /// </summary>
        private void mixSettingListView_Scroll(ListViewEx.ScrollDirections scrollDirection)
        {
            if ( this.operationNumericUpDown != null )
            {
                this.NumericUpDown_Leave(this.operationNumericUpDown, new EventArgs());
            }
        }

        /// <summary>
        /// Opens an in-place editor over the clicked cell, replacing any previous one; clicks
        /// outside a row do nothing.
        /// </summary>
        private void mixSettingListView_MouseDown(object sender, MouseEventArgs e)
        {
            ListView listView = sender as ListView;

            ListViewHitTestInfo hittest = listView.HitTest(e.X, e.Y);
            if ( hittest.Item == null )
            {
                return;
            }

            // X is the row index and Y the column index, and Y picks the kind of editor below.
            Point location = new Point(hittest.Item.Index, hittest.Item.SubItems.IndexOf(hittest.SubItem));
            Rectangle rect = listView.Items[location.X].SubItems[location.Y].Bounds;
            ListViewItem.ListViewSubItem subitem = listView.Items[location.X].SubItems[location.Y];
                // The cell's Tag points back to its row, so the change handlers can call
                // GenerateCommand for that row.
                subitem.Tag = listView.Items[location.X];
            Point p = new Point(rect.Left, rect.Top);
            Size s = new Size(rect.Width, rect.Height);

            if ( this.operationComboBox != null )
            {
                this.operationComboBox.Dispose();
            }
            if ( this.operationNumericUpDown != null )
            {
                this.operationNumericUpDown.Dispose();
            }

            // Columns 2 and 4 get a list of portList names and columns 3 and 5 a rate editor; the
            // name and ID columns are not editable.
            switch ( location.Y )
            {
                case 2:
                case 4:
                    this.operationComboBox = this.GenerateComboBox(new Rectangle(p, s), subitem, this.portList.AllKeys);
                    this.operationComboBox.Leave += new EventHandler(ComboBox_Leave);
                    this.operationComboBox.DropDownClosed += new EventHandler(operationComboBox_DropDownClosed);

                    this.operationComboBox.Parent = listView;
                    listView.Controls.Add(operationComboBox);
                    this.operationComboBox.Show();
                    break;

                case 3:
                case 5:
                    // The range -128..127 with no decimals matches the signed byte each rate is
                    // packed into.
                    this.operationNumericUpDown = this.GenerateNumericUpDown(-128, 127, 0, 1, new Rectangle(p, s), subitem);
                    this.operationNumericUpDown.Parent = listView;
                    listView.Controls.Add(this.operationNumericUpDown);
                    this.operationNumericUpDown.Leave += new EventHandler(NumericUpDown_Leave);
                    this.operationNumericUpDown.ValueChanged += new EventHandler(operationNumericUpDown_ValueChanged);
                    this.operationNumericUpDown.KeyDown += new KeyEventHandler(operationNumericUpDown_KeyDown);

                    this.operationNumericUpDown.Show();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Return commits the value and closes the editor without waiting for focus to leave.
        /// </summary>
        private void operationNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Return )
            {
                NumericUpDown numUpDown = sender as NumericUpDown;
                (numUpDown.Tag as ListViewItem.ListViewSubItem).Text = numUpDown.Value.ToString("0");
                this.NumericUpDown_Leave(sender, e);
            }
        }

        /// <summary>
        /// Builds one mixing command for a row and returns it as comma text, or returns an empty
        /// string when it cannot. That happens for an unknown servo name, Mode 0, a source name
        /// found neither in portList nor as an AD port, or a rate text that sbyte.Parse rejects,
        /// such as 200.
        /// </summary>
        private string GenerateCommand(ListViewItem item)
        {
            Extensions.Collections.ByteList cmd = new Extensions.Collections.ByteList();
            ServoItem servoItem = this.rcb4Settings.ServoConfigParams[item.Text] as ServoItem;
            if ( servoItem == null )
            {
                return string.Empty;
            }
            if ( servoItem.Mode == 0 )
            {
                return string.Empty;
            }

            try
            {
                byte[] op0 = new byte[2] {0, 0};
                byte[] op1 = new byte[2] {0, 0};
                // Fixed names, including OFF, map straight to their address. Any other text is
                // treated as an AD port name and gets bit 0x4000 set, mirroring the bit
                // ReloadMixingList clears when decoding.
                if ( this.portList.Contains(item.SubItems[2].Text) == true )
                {
                    op0 = Extensions.Converter.ByteConverter.Int16ToByteArray((int)this.portList[item.SubItems[2].Text]);
                }
                else
                {
                    try
                    {
                        op0 = Extensions.Converter.ByteConverter.Int16ToByteArray(this.rcb4Settings.GetADAddressByADPortName(item.SubItems[2].Text) | 0x4000);
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }

                // The signed rate is stored as its two's-complement byte, so -10 becomes 246.
                byte ratio0 = (byte)sbyte.Parse(item.SubItems[3].Text);

                if ( this.portList.Contains(item.SubItems[4].Text) == true )
                {
                    op1 = Extensions.Converter.ByteConverter.Int16ToByteArray((int)this.portList[item.SubItems[4].Text]);
                }
                else
                {
                    try
                    {
                        op1 = Extensions.Converter.ByteConverter.Int16ToByteArray(this.rcb4Settings.GetADAddressByADPortName(item.SubItems[4].Text) | 0x4000);
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
                byte ratio1 = (byte)sbyte.Parse(item.SubItems[5].Text);

                // The six payload bytes are first address, first rate, second address and second
                // rate, which ReloadMixingList reads back from bytes 6 to 11.
                cmd.Bytes = Command.MoveComToDevice(
                    14, servoItem.DeviceNumber,
                    new byte[]{op0[0], op0[1], ratio0, op1[0], op1[1], ratio1});

                return cmd.CommaText;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Names of the rows that OK turned into commands, each followed by a space, for example "A
        /// B ".
        /// </summary>
        private string hint = string.Empty;
        public string Hint
        {
            set { hint = value; }
            get { return hint; }
        }

        /// <summary>
        /// Rebuilds ProgramCode and Hint from the checked rows of the first list and then the
        /// second, in row order. Unchecked rows and rows that GenerateCommand cannot encode are
        /// left out. The button's DialogResult closes the form afterwards.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.programCode.Clear();
            this.hint = string.Empty;
            for ( int i=0; i<this.mixSettingListView1.Items.Count; i++ )
            {
                ListViewItem lvi = this.mixSettingListView1.Items[i];
                if ( lvi.Checked == true )
                {
                    string str = this.GenerateCommand(lvi);
                    if ( str != string.Empty )
                    {
                        this.programCode.Add(str);
                        this.hint += lvi.Text + " ";
                    }
                }
            }
            for ( int i=0; i<this.mixSettingListView2.Items.Count; i++ )
            {
                ListViewItem lvi = this.mixSettingListView2.Items[i];
                if ( lvi.Checked == true )
                {
                    string str = this.GenerateCommand(lvi);
                    if ( str != string.Empty )
                    {
                        this.programCode.Add(str);
                        this.hint += lvi.Text + " ";
                    }
                }
            }
        }

        /// <summary>
        /// Set only by Cancel, so FormClosing can tell a cancel from other ways of closing.
        /// </summary>
        private bool isCancel = false;
        private void CanselButton_Click(object sender, EventArgs e)
        {
            this.isCancel = true;
        }

        /// <summary>
        /// With UseExitButtonAsOkButton, closing by any means other than Cancel reports OK. That
        /// path does not run OKButton_Click, so ProgramCode keeps whatever it held before.
        /// </summary>
        private void UserRemixDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ( this.rcb4Settings.UseExitButtonAsOkButton == true && this.isCancel == false )
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Sends the commands for the selected rows of the list the menu was opened on. A missing
        /// or closed ComPort shows a warning and sends nothing.
        /// </summary>
        private void menuWriteSelected_Click(object sender, EventArgs e)
        {
            if ( this.rcb4Settings.ComPort == null )
            {
                MessageBox.Show(
                    Properties.Resources.ComPortIsClosed,
                    Properties.Resources.DialogTitleConfirm,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            if ( this.rcb4Settings.ComPort.IsOpen == false )
            {
                MessageBox.Show(
                    Properties.Resources.ComPortIsClosed,
                    Properties.Resources.DialogTitleConfirm,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            if ( sender is ToolStripMenuItem )
            {
                ContextMenuStrip cms = (sender as ToolStripMenuItem).Tag as ContextMenuStrip;
                if ( cms == null )
                {
                    return;
                }

                if ( cms.SourceControl is ListViewEx )
                {
                    Extensions.Collections.StringList program = new Extensions.Collections.StringList();
    
                    ListViewEx ctlr = cms.SourceControl as ListViewEx;
                    for ( int i=0; i<ctlr.SelectedItems.Count; i++ )
                    {
                        ListViewItem lvi = ctlr.SelectedItems[i];
                        string str = this.GenerateCommand(lvi);
                        if ( str != string.Empty )
                        {
                            program.Add(str);
                        }
                    }
                    // Nothing is sent when no selected row could be encoded.
                    if ( program.Count == 0 )
                    {
                        return;
                    }

                    Extensions.Collections.ByteList cmd = new Extensions.Collections.ByteList();
                    byte[] ackBytes = new byte[4];
                    // Each command is sent and acknowledged in turn; the first failure shows an
                    // error and stops, and commands already sent are not undone.
                    foreach ( string str in program.ToStringArray() )
                    {
                        cmd.CommaText = str;
                        if ( Command.Synchronize(this.rcb4Settings.ComPort, cmd.Bytes, ref ackBytes) == false )
                        {
                            MessageBox.Show(
                                Properties.Resources.ComPortRecvError,
                                Properties.Resources.DialogTitleError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like menuWriteSelected_Click but takes the checked rows of the source list instead
        /// of the selected ones.
        /// </summary>
        private void menuWriteChecked_Click(object sender, EventArgs e)
        {
            if ( this.rcb4Settings.ComPort == null )
            {
                MessageBox.Show(
                    Properties.Resources.ComPortIsClosed,
                    Properties.Resources.DialogTitleConfirm,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            if ( this.rcb4Settings.ComPort.IsOpen == false )
            {
                MessageBox.Show(
                    Properties.Resources.ComPortIsClosed,
                    Properties.Resources.DialogTitleConfirm,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            if ( sender is ToolStripMenuItem )
            {
                ContextMenuStrip cms = (sender as ToolStripMenuItem).Tag as ContextMenuStrip;
                if ( cms == null )
                {
                    return;
                }
                if ( cms.SourceControl is ListViewEx )
                {
                    Extensions.Collections.StringList program = new Extensions.Collections.StringList();

                    ListViewEx ctlr = cms.SourceControl as ListViewEx;
                    foreach ( ListViewItem lvi in ctlr.CheckedItems )
                    {
                        string str = this.GenerateCommand(lvi);
                        if ( str != string.Empty )
                        {
                            program.Add(str);
                        }
                    }

                    if ( program.Count == 0 )
                    {
                        return;
                    }

                    Extensions.Collections.ByteList cmd = new Extensions.Collections.ByteList();
                    byte[] ackBytes = new byte[4];
                    foreach ( string str in program.ToStringArray() )
                    {
                        cmd.CommaText = str;
                        // ackBytes is reused across commands and its contents are not examined
                        // here; only the bool result decides success.
                        if ( Command.Synchronize(this.rcb4Settings.ComPort, cmd.Bytes, ref ackBytes) == false )
                        {
                            MessageBox.Show(
                                Properties.Resources.ComPortRecvError,
                                Properties.Resources.DialogTitleError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
        }
    }
}
