/*
 * Lets the user pick servos on a picture of the robot and edit, read or write a six-byte mixing
 * setting for each one. Shown builds one MixingConfigPanel per servo in Normal mode, placed at
 * that servo's location, and fills and checks it when a line of ProgramCode holds a 13-byte
 * command aimed at the servo's RAM address plus 14. Checked panels form the selection, which
 * clicks, a rubber-band drag, the context menu and shortcut keys change; reading and writing send
 * commands for the checked panels over the ComPort of Rcb4Settings. On closing, ProgramCode and
 * Hint are rebuilt from the checked panels, so callers read them after ShowDialog returns.
 * Rcb4Settings must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using Extensions.Components;
using LanraTro.Rcb4.CustomControls;
using Extensions.Converter;
using LanraTro.Rcb4.Ics;
using Extensions.Collections;

namespace LanraTro.Rcb4.Dialogs
{
    public partial class RemixDialog : Form
    {
        #region インスタンス変数

        /// <summary>
        /// Supplies the servo list, display font, picture file, COM port and exit-button behaviour;
        /// Load tolerates null, but Shown dereferences it without a check.
        /// </summary>
        private Rcb4 rcb4Settings;
        /// <summary>
        /// Serves as both input and output: Shown reads it to preset panels, and FormClosing clears
        /// it and refills it with one comma-text command per checked panel.
        /// </summary>
        private StringList programCode = new StringList();

        #endregion

        #region　プロパティ

        public Rcb4 Rcb4Settings
        {
            set { this.rcb4Settings = value; }
            get { return this.rcb4Settings; }
        }

        public StringList ProgramCode
        {
            get { return this.programCode; }
            set { this.programCode = value; }
        }

        #endregion

        #region　コンストラクタ

        public RemixDialog()
        {
            InitializeComponent();
            // Adds optimized double buffering so that repainting the panels during a drag flickers
            // less.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion

        #region　変数

        /// <summary>
        /// Drag corners in positionPanel client coordinates; ptEnd equal to Point.Empty means no
        /// rubber band is on screen yet, so there is nothing to erase.
        /// </summary>
        Point ptStart = Point.Empty;
        Point ptEnd = Point.Empty;

        #endregion

        #region　関数

        //マウスドラッグ関連

        void DrawRubberRectangle(PictureBoxEx panel, Point pt1, Point pt2)
        {
            // ControlPaint.DrawReversibleFrame works in screen coordinates, so both corners are
            // converted from panel coordinates first.
            pt1 = panel.PointToScreen(pt1);
            pt2 = panel.PointToScreen(pt2);
            // The frame is drawn by inverting pixels, so drawing the same rectangle a second time
            // erases it; every caller relies on this to remove the previous frame. Corners may
            // come in any order, e.g. (50,10) and (10,40) give X=10, Y=10, Width=40, Height=30.
            ControlPaint.DrawReversibleFrame(
            new Rectangle
            {
                X = (pt1.X < pt2.X) ? pt1.X : pt2.X,
                Y = (pt1.Y < pt2.Y) ? pt1.Y : pt2.Y,
                Width = Math.Abs(pt1.X - pt2.X),
                Height = Math.Abs(pt1.Y - pt2.Y),
            }, Color.Red, FrameStyle.Dashed);
        }

        /// <summary>
        /// True between the click that starts a drag and the click or button release that ends it.
        /// </summary>
        bool drawFlag = false;
        private void positionPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks are left to the context menu and do not touch the drag or the
            // selection.
            if(e.Button == MouseButtons.Right)
            {
                return;
            }
         
            // A left click starts a drag if none is running; otherwise it erases any frame still
            // shown and ends the drag.
            if (!drawFlag)
            {
                ptStart = e.Location;
                drawFlag = true;
                ptEnd = Point.Empty;
            }
            else
            {
                if (ptEnd != Point.Empty)
                {
                    DrawRubberRectangle(this.positionPanel, ptStart, ptEnd);
                }
                ptEnd = Point.Empty;
                drawFlag = false;
            }
            // Every left click clears the whole selection, so a new drag always starts from
            // nothing selected.
            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    (c as MixingConfigPanel).Checked = false;
                }
            }
        }

        private void positionPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (!drawFlag)
            {
                return;
            }
            // Erases the previous frame before the new one is drawn, so only one frame is ever
            // visible.
            if (ptEnd != Point.Empty)
            {
                DrawRubberRectangle(this.positionPanel, ptStart, ptEnd);
            }
            ptEnd = e.Location;
            DrawRubberRectangle(this.positionPanel, ptStart, ptEnd);

            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    // With Shift alone held, panels touched by the rectangle are added to the
                    // existing checks; otherwise the selection is replaced by exactly the panels
                    // the rectangle touches.
                    if (ModifierKeys == Keys.Shift)
                    {
                        (c as MixingConfigPanel).Checked |= this.ContainAt(c);
                    }
                    else
                    {
                        (c as MixingConfigPanel).Checked = this.ContainAt(c);
                    }
                }
            }
        }

        private void positionPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Erases the last frame and ends the drag; ptStart and ptEnd keep their values until
            // the next click.
            if (drawFlag)
            {
                if (ptEnd != Point.Empty)
                {
                    DrawRubberRectangle(this.positionPanel, ptStart, ptEnd);
                }
                drawFlag = false;
            }
        }

        /// <summary>
        /// Tests whether any of the control's four corners lies inside the drag rectangle, so a
        /// partial overlap is enough. Example: a drag from (10,10) to (50,50) gives X=10, Width=40,
        /// and a 30x30 panel at (40,40) matches through its top-left corner. A control that fully
        /// encloses the rectangle without any corner inside does not match.
        /// </summary>
        bool ContainAt(Control c)
        {
            Rectangle rect;
            rect = new Rectangle();
            rect.X = (ptStart.X < ptEnd.X) ? ptStart.X : ptEnd.X;
            rect.Width = Math.Abs(ptStart.X - ptEnd.X);
            rect.Y = (ptStart.Y < ptEnd.Y) ? ptStart.Y : ptEnd.Y;
            rect.Height = Math.Abs(ptStart.Y - ptEnd.Y);
            if (
                rect.Contains(c.Left, c.Top)
                || rect.Contains(c.Right, c.Bottom)
                || rect.Contains(c.Left, c.Bottom)
                || rect.Contains(c.Right, c.Top)
                )
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// The caller must pass at least five bytes, as the next lines index values[4]; the array
        /// is changed in place and becomes the panel's MixingData.
        /// </summary>
        MixingConfigPanel GenerateMixingPanel(bool check,ServoItem sitem,params byte[] values)
        {
            MixingConfigPanel mixPanel = new MixingConfigPanel();
            mixPanel.InfoText = sitem.Name;

            // Sets bit 0x40 in the second and fifth bytes; for the 0xff defaults this leaves the
            // values unchanged.
            values[1] |= 0x40;
            values[4] |= 0x40;
            mixPanel.MixingData = values;

            // The same RAM address plus 14 that Shown compares against when it matches stored
            // commands, and that reading and writing target.
            mixPanel.DestAddress = sitem.RamAddress + 14;
         
            mixPanel.Tag = sitem;
            mixPanel.Mode = MixingConfigPanel.Modes.Fix;
            
	        mixPanel.Left = sitem.Location.X;
            mixPanel.Top = sitem.Location.Y;
            mixPanel.Checked = check;

            // If any of these assignments throws, the panel is discarded and null is returned;
            // Shown then skips that servo.
            try
            {
                mixPanel.ForeColor = sitem.ForeColor;
                mixPanel.BackColor = sitem.BackColor;
                mixPanel.Font = this.rcb4Settings.DisplayFont;
                // Orders the panels by device number, offset by 100.
                mixPanel.TabIndex = sitem.DeviceNumber + 100;
            }
            catch
            {
                return null;
            }

            mixPanel.ValueChange += mixConfigPanel_ValueChange;
            mixPanel.MixingChannel = MixingConfigPanel.MixingChannels.Mix1;
            return mixPanel;
        }

        private void mixConfigPanel_SelectionChanged(object sender, EventArgs e)
        {
            this.statusLabel.Text = (sender as MixingConfigPanel).ToString();
        }

        private void mixConfigPanel_ValueChange(object sender, EventArgs e)
        {
            // Shows the changed panel's text in the status bar.
            this.statusLabel.Text = (sender as MixingConfigPanel).ToString();
            if ( this.rcb4Settings.IsSynchronize )
            {
            }
        }

        private void RemixDialog_Load(object sender, EventArgs e)
        {
            if(rcb4Settings == null)
            {
                return;
            }
            // Lets the form use the settings' display font; without settings the designer font
            // remains.
            this.Font = this.rcb4Settings.DisplayFont;
        }

        private void RemixDialog_Shown(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged before any panel exists, so that call
            // changes nothing.
            this.mixingChannelSelectBox.SelectedIndex = 0;

            if (this.rcb4Settings.PictureFileName != string.Empty)
            {
                this.positionPanel.ImageFile = this.rcb4Settings.PictureFileName;
            }

            // Works on a copy so that lines already matched can be removed without changing
            // ProgramCode itself.
            StringList list = new StringList();
            foreach(string code in this.programCode)
            {
                list.Add(code);
            }

            ByteList bytes = new ByteList();

            List<MixingConfigPanel> mList = new List<MixingConfigPanel>();
            foreach (ServoItem sitem in this.rcb4Settings.ServoConfigParams.AllValues)
            {

                // Default mixing bytes used when no stored command matches; removeMixingButton
                // resets panels to the same six values.
                byte[] vals = { 0xff, 0xff, 0x01, 0xff, 0xff, 0x01 };

                if (sitem.Mode == ICSBase.Modes.Normal)
                {
                    bool isDetected = false;

                    // The first 13-byte line whose bytes 3 to 5, converted by
                    // ByteConverter.ByteArrayToInt, equal the servo's address plus 14 supplies
                    // bytes 6 to 11 as the mixing data. That line is removed from the copy so it
                    // cannot match a second servo, and the loop stops right after the removal
                    // instead of continuing over the changed list.
                    foreach (string code in list)
                    {
                        bytes.CommaText = code;
                        if (bytes.Count == 13)
                        {
                            if (
                                ByteConverter.ByteArrayToInt
                                (
                                new byte[]
                                {
                                    bytes[3],
                                    bytes[4],
                                    bytes[5],
                                }
                                ) == sitem.RamAddress + 14)
                            {
                                vals = new byte[]
                                {
                                  bytes [6],
                                  bytes [7],
                                  bytes [8],
                                  bytes [9],
                                  bytes [10],
                                  bytes [11],
                                } ;
                                isDetected = true;
                                list.Remove(code);
                                break;
                            }
                        }
                    }

                    // A panel is checked only when a stored command was found for its servo.
                    MixingConfigPanel mixPanel =
                    this.GenerateMixingPanel
                    (
                        isDetected,
                        sitem,
                        vals
                    );  
                    if(mixPanel != null)
                    {
                        mList.Add(mixPanel);
                    }
                }
            }

            // All panels are added in one call while layout is suspended, rather than one layout
            // pass per servo.
            this.positionPanel.SuspendLayout();
            this.positionPanel.Controls.AddRange(mList.ToArray());
            this.positionPanel.ResumeLayout();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled keys still go on to base.ProcessCmdKey, and its result is returned, so they
            // are never consumed here.
            switch ((int)keyData)
            {
                case (int)Keys.Control | (int)Keys.A:
                    this.SelectAll();
                    break;

                case (int)Keys.Escape:
                case (int)Keys.Control | (int)Keys.Shift | (int)Keys.A:
                    this.DeSelectAll();
                    break;

                // Keys 1 and 2 select the first and second entries of the channel box, which the
                // index-changed handler maps to Mix1 and Mix2.
                case (int)Keys.D1:
                    this.mixingChannelSelectBox.SelectedIndex = 0;
                    break;
                case (int)Keys.D2:
                    this.mixingChannelSelectBox.SelectedIndex = 1;
                    break;
                case (int)Keys.R:
                    this.readFromRamButton_Click(this, new EventArgs());
                    break;
                case (int)Keys.W:
                    this.writeToRamButton_Click(this, new EventArgs());
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void SelectAll()
        {
            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    (c as MixingConfigPanel).Checked = true;
                }
            }
        }

        void DeSelectAll()
        {
            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    (c as MixingConfigPanel).Checked = false;
                }
            }
        }
        private void mixingChannelSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MixingConfigPanel.MixingChannels channel = MixingConfigPanel.MixingChannels.Mix1;
            // Any index other than 0 or 1, including -1 for no selection, falls back to Mix1; the
            // choice is applied to every panel, checked or not.
            switch (this.mixingChannelSelectBox.SelectedIndex)
            {
                case 0: channel = MixingConfigPanel.MixingChannels.Mix1; break;
                case 1: channel = MixingConfigPanel.MixingChannels.Mix2; break;
                default: break;
            }

            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    (c as MixingConfigPanel).MixingChannel = channel;
                }
            }
        }

        /// <summary>
        /// Set only in FormClosing: the channel box text followed by the InfoText of each checked
        /// panel, e.g. text "X" with panels "L" and "R" gives "X: L R".
        /// </summary>
        string hint = string.Empty;
        public string Hint
        {
            get { return this.hint; }
            set { this.hint = value; }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.programCode.Clear();

            ByteList bytes = new ByteList();
            string hint = this.mixingChannelSelectBox.Text + ": ";

            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    MixingConfigPanel mixPanel =
                        c as MixingConfigPanel;

                    if (mixPanel.Checked)
                    {
                        bytes.Bytes =
                        Command.MoveComToRam
                        (
                        mixPanel.DestAddress,
                        mixPanel.MixingData
                        );

                        this.programCode.Add(bytes.CommaText);
                        hint = hint + mixPanel.InfoText + " ";
                    }
                }
            }
            this.hint = hint.Trim(' ');
        }

        private void writeToRamButton_Click(object sender, EventArgs e)
        {

            // Without an open COM port nothing is sent.
            if (this.rcb4Settings.ComPort == null)
            {
                return;
            }

            // Builds every packet before sending anything, one per checked panel, each writing its
            // MixingData to its DestAddress.
            List<ByteList> CommandPackets = new List<ByteList>();
            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    MixingConfigPanel mixPanel =
                        c as MixingConfigPanel;

                    if (mixPanel.Checked)
                    {
                        ByteList bytes = new ByteList();

                        bytes.Bytes =
                        Command.MoveComToRam
                        (
                        mixPanel.DestAddress,
                        mixPanel.MixingData
                        );

                        CommandPackets.Add(bytes);
                    }
                }
            }

            if (CommandPackets.Count == 0)
            {
                return;
            }

            byte[] response = new byte[4];

            // Sends the packets in panel order and stops at the first one that fails, so later
            // packets are not sent and earlier ones stay written.
            foreach (ByteList bytes in CommandPackets)
            {
                if (!Command.Synchronize(this.rcb4Settings.ComPort, bytes.Bytes, ref response))
                {
                    this.statusLabel.Text = Properties.Resources.ComPortRecvError;
                    return;
                }
            }

        }

        private void readFromRamButton_Click(object sender, EventArgs e)
        {
            // True only when Shift and Control are held together with no other modifier; a plain
            // Shift does not count.
            bool isShiftDown = (ModifierKeys == (Keys.Shift | Keys.Control));

            if (this.rcb4Settings.ComPort == null)
            {
                return;
            }

            ByteList command = new ByteList();
            // A response of 4 + 2 + 1 + 2 = 9 bytes; the six mixing bytes are taken from positions
            // 2 to 7.
            byte[] response = new byte[4 + 2 + 1 + 2];

            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    MixingConfigPanel mixPanel =
                    c as MixingConfigPanel;

                    if (mixPanel.Checked)
                    {
                        command.Bytes =
                        Command.MoveRamToCom
                        (
                        mixPanel.DestAddress, 6
                        );

                        // With Shift and Control held the command is built and shown in the status
                        // bar but not sent, so the panel keeps its data.
                        if (!isShiftDown &&
                            Command.Synchronize(this.rcb4Settings.ComPort, command.Bytes, ref response)
                            )
                        {
                            // Copies into the panel's existing MixingData array in place, then
                            // sets the channel to Mix1 whatever the channel box shows.
                            mixPanel.MixingData[0] = response[2];
                            mixPanel.MixingData[1] = response[3];
                            mixPanel.MixingData[2] = response[4];
                            mixPanel.MixingData[3] = response[5];
                            mixPanel.MixingData[4] = response[6];
                            mixPanel.MixingData[5] = response[7];
                            mixPanel.MixingChannel = MixingConfigPanel.MixingChannels.Mix1;
                        }
                        // Shows the last read command sent or built; with several panels checked
                        // only the final one stays visible.
                        this.statusLabel.Text = "> " + command.CommaText;
                    }
                }
            }
        }

        private void removeMixingButton_Click(object sender, EventArgs e)
        {
            // Resets every panel, checked or not, to the default bytes used by Shown.
            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    MixingConfigPanel mixPanel =
                        c as MixingConfigPanel;

                    mixPanel.MixingData = new byte[]
                {
                    0xff, 0xff, 0x01 , 0xff, 0xff, 0x01
                };
                    mixPanel.MixingChannel = MixingConfigPanel.MixingChannels.Mix1;
                }
            }
        }
        void menuSmartRead_Click(object sender, EventArgs e)
        {

            this.readFromRamButton_Click(sender, e);

        }
        void menuSmartWrite_Click(object sender, EventArgs e)
        {

            this.writeToRamButton_Click(sender, e);
        }

        private void menuSelectAll_Click(object sender, EventArgs e)
        {
            this.SelectAll();
        }

        private void menuDeSelectAll_Click(object sender, EventArgs e)
        {
            this.DeSelectAll();
        }
        #endregion

        bool isCancel = false;
        private void CanselButton_Click(object sender, EventArgs e)
        {
            // Lets FormClosing tell a Cancel-button close from other ways of closing.
            isCancel = true;
        }

        private void RemixDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel, so ProgramCode and Hint always reflect the
            // checked panels when the dialog returns.
            this.programCode.Clear();

            ByteList bytes = new ByteList();
            string hint = this.mixingChannelSelectBox.Text + ": ";

            foreach (Control c in this.positionPanel.Controls)
            {
                if (c is MixingConfigPanel)
                {
                    MixingConfigPanel mixPanel =
                        c as MixingConfigPanel;

                    // Each checked panel adds one command line that writes its MixingData to its
                    // DestAddress, in the format Shown can parse back.
                    if (mixPanel.Checked)
                    {
                        bytes.Bytes =
                        Command.MoveComToRam
                        (
                        mixPanel.DestAddress,
                        mixPanel.MixingData
                        );

                        this.programCode.Add(bytes.CommaText);
                        hint = hint + mixPanel.InfoText + " ";
                    }
                }
            }
            // Removes the trailing space left after the last name, and the space after the colon
            // when no panel is checked.
            this.hint = hint.Trim(' ');

            // When the settings ask for it, any close not made with the Cancel button, for example
            // the title-bar close button, returns OK.
            if (this.rcb4Settings.UseExitButtonAsOkButton && !isCancel)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
