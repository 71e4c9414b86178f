/*
 * Edits one flowchart step that compares an analog input port with a reference value and branches
 * to a chosen activity. On Shown the dialog refills its controls from the five command strings in
 * ProgramCode. Each committed change of port, comparison or destination, and each change of the
 * reference value, calls SetCommand, which rebuilds those strings and the Hint text. The
 * destination box also rewrites the ConnectMode of the active activity's outgoing lines. While
 * sync is on and the serial port is open, a timer polls the port's current value from the
 * controller and shows whether the comparison holds at that moment.
 */
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;
using System;
using System.Windows.Forms;

namespace LanraTro.Rcb4.Dialogs
{
    public partial class CompareADDialog : Form
    {
        /// <summary>
        /// Flowchart step being edited; it must be set before the dialog is shown, because Shown
        /// and the destination handler walk its Lines.
        /// </summary>
        private ActivityBase activeActivity = null;
        /// <summary>
        /// Must be set before the form loads: Load reads its font, FormClosing reads its
        /// exit-button option and the sync code uses its ComPort.
        /// </summary>
        private Rcb4 rcb4Settings = null;
        /// <summary>
        /// Serves as both input and output: five comma-separated command strings when a step is
        /// being re-edited, and the rebuilt commands after any edit.
        /// </summary>
        private StringList programCode = new StringList();
        private string hint = string.Empty;
        /// <summary>
        /// Added to both the reference and the port value before they are compared on the
        /// controller.
        /// </summary>
        private const Int16 CompCarry = 0x0800;
        /// <summary>
        /// Set only by the Cancel button, so FormClosing can tell a Cancel click apart from any
        /// other way of closing.
        /// </summary>
        private bool isCancel = false;

        public CompareADDialog()
        {
            InitializeComponent();
        }

        public ActivityBase ActiveActivity
        {
            get { return this.activeActivity; }
            set { this.activeActivity = value; }
        }

        public Rcb4 Rcb4Settings
        {
            get { return this.rcb4Settings; }
            set { this.rcb4Settings = value; }
        }

        public StringList ProgramCode
        {
            get { return this.programCode; }
            set { this.programCode = value; }
        }

        public string Hint
        {
            get { return this.hint; }
            set { this.hint = value; }
        }

        /// <summary>
        /// Rebuilds ProgramCode and Hint from the current control values, and does nothing beyond
        /// clearing Hint until a port, a comparison and a destination are all selected.
        /// </summary>
        private void SetCommand()
        {
            hint = string.Empty;
            if(this.adPortSelectBox.SelectedIndex == -1)
            {
                return;
            }
            else if (this.compSelectBox.SelectedIndex==-1)
            {
                return;
            }
            else if (this.selectDestBox.SelectedIndex == -1)
            {
                return;
            }

            this.programCode.Clear();
            ByteList moveAD = new ByteList();
            ByteList moveHigh = new ByteList();
            ByteList consLow = new ByteList();
            ByteList com = new ByteList();
            ByteList jump_mi = new ByteList();

            // Each port's value occupies two bytes, so port index 3 reads from AdValueAddress + 6.
            int adAddress = Rcb4.AdValueAddress + (this.adPortSelectBox.SelectedIndex * 2);
            // Adding the same 0x0800 to both operands leaves their difference unchanged and keeps
            // the reference, limited to -1023..1023, within 1025..3071; for example -1023 becomes
            // 1025.
            byte[] refValue = ByteConverter.Int16ToByteArray((int)refValueUpDown.Value + CompCarry);
            // Two-byte RAM working slots: the shifted reference goes into calcReg and a copy of
            // the port value into adReg.
            int calcReg = 0x048a;
            int adReg = 0x048c;
            byte[] constLow = ByteConverter.Int16ToByteArray(CompCarry);

            // Order of the generated commands: load the shifted reference, copy the port value,
            // add 0x0800 to that copy, subtract one slot from the other, then jump on the chosen
            // result type.
            moveAD.Bytes = Command.MoveComToRam(calcReg, refValue);
            moveHigh.Bytes = Command.MoveRamToRam(adAddress, adReg, 2);
            consLow.Bytes = Command.Add(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, 0, adReg, 0, 0, 2, constLow);
            Command.CalcResultTypes resultType = Command.GetCompareType(this.compSelectBox.Text);
            // ProgramCode has already been cleared at this point, so an unknown comparison text
            // leaves it empty and Hint blank.
            if (resultType == Command.CalcResultTypes.Non)
            {
                return;
            }
            com.Bytes = Command.Sub(Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose, calcReg, adReg , 0, 0, 2, new byte[1]);
            jump_mi.Bytes = Command.CompareJump(int.MaxValue, resultType);

            // Shown reads these back by position (index 1 for the port address, 0 for the
            // reference, 4 for the comparison type), so this order must not change.
            programCode.Add(moveAD.CommaText);
            programCode.Add(moveHigh.CommaText);
            programCode.Add(consLow.CommaText);
            programCode.Add(com.CommaText);
            programCode.Add(jump_mi.CommaText);
            statusLabel.Text = programCode[3];

            // Builds readable text such as "if <port name> >= 512" from the port address, the
            // comparison symbol and the unshifted reference.
            Hint = string.Format("if {0} {1} {2}", this.Rcb4Settings.GetADPortName(adAddress), Command.GetCompareSymbol(resultType), (int)refValueUpDown.Value);
        }

        private void CompareADCVDialog_Shown(object sender, EventArgs e)
        {
            //初期化
            this.selectDestBox.BaseActivity = this.activeActivity;
            // The comparison items are added here, so the restore switch below depends on the
            // order in which they are added.
            this.compSelectBox.Items.AddRange(Command.GetCompareSymbols());
            ByteList codeBox = new ByteList();

            // Only a complete five-command step is restored; any other count leaves the controls
            // empty for a new step.
            if (this.programCode.Count == 5)
            {
                try
                {
                    // Bytes 6 and 7 of the copy command hold the source address, from which the
                    // port index is derived by reversing the calculation in SetCommand.
                    codeBox.CommaText = this.programCode[1];
                    int reg = ByteConverter.ByteArrayToInt16(new byte[] { codeBox[6], codeBox[7] });
                    this.adPortSelectBox.SelectedIndex = (reg - Rcb4.AdValueAddress) / 2;

                    codeBox.CommaText = this.programCode[0];
                    // Setting Value raises ValueChanged and so calls SetCommand. The comparison
                    // box has no selection yet, so that call stops at its check, leaving
                    // ProgramCode intact until index 4 has been read.
                    this.refValueUpDown.Value = (decimal)(ByteConverter.ByteArrayToInt16(new byte[] { codeBox[6], codeBox[7] }) - CompCarry);

                    codeBox.CommaText = this.ProgramCode[4];
                    // Byte 5 of the jump command is the result type; each case index must match
                    // that item's position in compSelectBox.
                    switch (codeBox[5])
                    {
                        case (byte)Command.CalcResultTypes.Equals:
                            this.compSelectBox.SelectedIndex = 0;break;
                        case (byte)Command.CalcResultTypes.GreaterThan:
                            this.compSelectBox.SelectedIndex = 1; break;
                        case (byte)Command.CalcResultTypes.GreaterThanOrEqualTo:
                            this.compSelectBox.SelectedIndex = 2; break;
                        case (byte)Command.CalcResultTypes.LessThan:
                            this.compSelectBox.SelectedIndex = 3; break;
                        case (byte)Command.CalcResultTypes.LessThanOrEqualTo:
                            this.compSelectBox.SelectedIndex = 4; break;
                        case (byte)Command.CalcResultTypes.NotEquals:
                            this.compSelectBox.SelectedIndex = 5; break;
                    }
                }
                catch { }
            }

            // Reselects the destination whose outgoing line is currently marked True; when several
            // are marked, the last one found wins. Selecting it raises SelectedIndexChanged, which
            // marks the outgoing lines again.
            this.selectDestBox.MakeItems();
            if (activeActivity != ActivityBase.Empty)
            {
                string selectedActivityName = string.Empty;
                foreach (Line line in activeActivity.Lines)
                {
                    if (line.From == activeActivity)
                    {
                        if (line.ConnectMode == Line.ConnectModes.True)
                        {
                            selectedActivityName = line.To.Text;
                        }
                    }
                }
                for (int i = 0; i < this.selectDestBox.Items.Count; i++)
                {
                    if (this.selectDestBox.Items[i].ToString() == selectedActivityName)
                    {
                        this.selectDestBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        #region' 制御' 
        private void selectDestBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetCommand();
        }

        private void adPortSelectBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetCommand();
        }

        private void compSelectBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetCommand();
        }

        private void refValueUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetCommand();
        }

        private void syncCheckBox_Click(object sender, EventArgs e)
        {
            // With no port object, sync cannot start, so the box is unchecked straight away.
            if (this.rcb4Settings.ComPort == null)
            {
                this.syncCheckBox.Checked = false;
                return;
            }

            //通信が開いていた場合のみ同期をする
            if (this.rcb4Settings.ComPort.IsOpen)
            {
                // The timer follows the check state only while the port is open; otherwise the
                // timer is left as it was.
                if (this.syncCheckBox.Checked == true)
                {
                    this.syncTimer.Enabled = true;
                }
                else
                {
                    this.syncTimer.Enabled = false;
                }
            }
        }

        private void adRecButton_Click(object sender, EventArgs e)
        {
            int parse;
            try
            {
                parse = int.Parse(this.adValuetextBox.Text);
            }
            catch
            {
                parse = 0;
            }

            // Unparsable text gives 0. The up-down accepts only -1023..1023, so a value outside
            // that range is clamped to the nearest limit.
            this.refValueUpDown.Value = Math.Max(this.refValueUpDown.Minimum, Math.Min(this.refValueUpDown.Maximum, (decimal)parse));
        }

        /// <summary>
        /// Runs once per tick while sync is on, and shows "-" until both a port and a comparison
        /// have been chosen.
        /// </summary>
        private void syncTimer_Tick(object sender, EventArgs e)
        {
            // Processes pending messages so that the held-key check below sees the current
            // modifier state.
            Application.DoEvents();

            // Holding Ctrl, Shift and Alt together stops syncing.
            if (Control.ModifierKeys == (Keys.Control | Keys.Shift | Keys.Alt))
            {
                this.syncCheckBox.Checked = false;
                this.syncTimer.Enabled = false;
                return;
            }

            int address = 0;
            if (adPortSelectBox.SelectedIndex < 0 || compSelectBox.SelectedIndex < 0)
            {
                truthBoxNull();
                return;
            }
            address = Rcb4.AdValueAddress + (adPortSelectBox.SelectedIndex * 2);

            byte[] receive = new byte[5];
            ByteList command = new ByteList();
            // Requests the two bytes at the port's value address; the status strip shows the
            // request being sent.
            command.Bytes = Command.Move(Command.DeviceTypes.Main, Command.DeviceTypes.RAM, address, 0, 0, 0, 2);
            this.statusLabel.Text = command.CommaText;

            // If the exchange fails, syncing stops and the result box resets to "-" rather than
            // leaving an old answer shown.
            if (!Command.Synchronize(this.rcb4Settings.ComPort, command.Bytes, ref receive))
            {
                this.syncCheckBox.Checked = false;
                this.syncTimer.Enabled = false;
                truthBoxNull();
                return;
            }

            // Bytes 2 and 3 of the five-byte reply hold the port value.
            int data = ByteConverter.ByteArrayToInt16(new byte[] { receive[2], receive[3] });
            this.adValuetextBox.Text = data.ToString();


            Command.CalcResultTypes comp = Command.GetCompareType(compSelectBox.Text);
            Int16 refValue = (Int16)this.refValueUpDown.Value;
            // Compares locally with the raw, unshifted reference, because both sides here are
            // plain numbers.
            if (runComp(comp, (Int16)data, refValue))
            {
                truthBoxTrue();
            }
            else
            {
                truthBoxFalse();
            }
        }

        private void truthBoxTrue()
        {
            truthTextBox.Text = "True";
            truthTextBox.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
        }

        private void truthBoxFalse()
        {
            truthTextBox.Text = "False";
            truthTextBox.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
        }

        /// <summary>
        /// Same background color the designer gives the box, marking the state where no result is
        /// known.
        /// </summary>
        private void truthBoxNull()
        {
            truthTextBox.Text = "-";
            truthTextBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        }

        /// <summary>
        /// Applies the chosen comparison to the live value; a type not listed, such as Non, gives
        /// false.
        /// </summary>
        private bool runComp(Command.CalcResultTypes comp, Int16 adData, Int16 refData)
        {
            bool result = false;
            switch (comp)
            {
                case Command.CalcResultTypes.Equals:
                    if (adData == refData)
                    {
                        result = true;
                    }
                    break;

                case Command.CalcResultTypes.GreaterThan:
                    if (adData > refData)
                    {
                        result = true;
                    }
                    break;

                case Command.CalcResultTypes.GreaterThanOrEqualTo:
                    if (adData >= refData)
                    {
                        result = true;
                    }
                    break;

                case Command.CalcResultTypes.LessThan:
                    if (adData < refData)
                    {
                        result = true;
                    }
                    break;

                case Command.CalcResultTypes.LessThanOrEqualTo:
                    if (adData <= refData)
                    {
                        result = true;
                    }
                    break;

                case Command.CalcResultTypes.NotEquals:
                    if (adData != refData)
                    {
                        result = true;
                    }
                    break;
            }
            return result;
        }

        private void CompareADCVDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.syncTimer.Enabled = false;
            // When the exit button counts as OK, any close other than the Cancel button returns
            // OK, so closing from the title bar keeps the edits.
            if (this.rcb4Settings.UseExitButtonAsOkButton && !this.isCancel)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Marks the outgoing line whose target text matches the selection as True and every other
        /// outgoing line of the active activity as False; incoming lines are left unchanged.
        /// </summary>
        private void selectDestBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.selectDestBox.SelectedIndex != -1)
            {
                foreach (Line line in this.activeActivity.Lines)
                {
                    if (line.From == this.activeActivity)
                    {
                        if (line.To.Text == this.selectDestBox.Text)
                        {
                            line.ConnectMode = Line.ConnectModes.True;
                        }
                        else
                        {
                            line.ConnectMode = Line.ConnectModes.False;
                        }
                    }
                }
            }
        }

        #endregion

        private void CompareADDialog_Load(object sender, EventArgs e)
        {
            this.Font = rcb4Settings.DisplayFont;//ユーザー設定のフォントに変更
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Runs before the form closes, so FormClosing sees the flag and does not turn the
            // result into OK.
            this.isCancel = true;
        }
    }
}
