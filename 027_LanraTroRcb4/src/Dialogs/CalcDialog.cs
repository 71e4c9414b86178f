/*
 * Builds one arithmetic command that applies an operator and a constant to a single RAM target: a
 * servo's position, trim, mix1 or mix2, an AD reference, a PA slot, a counter or a user parameter.
 * The result is kept as one comma-text line in ProgramCode. On Shown the dialog fills the servo
 * and AD lists and, if ProgramCode already holds exactly one line, decodes it back into the
 * controls while the suspend flag is set. After that, every change to a list, up-down, radio
 * button or operator calls SetCommand, which rebuilds ProgramCode and Hint. The write button sends
 * the stored line through Rcb4Settings.ComPort and shows the value that comes back. Rcb4Settings
 * must be assigned before the form loads, because Load reads its font without a null check.
 */
using System;
using System.Windows.Forms;
using LanraTro.Properties;
using LanraTro.Rcb4.Ics;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs {
    public partial class CalcDialog : Form {

        #region フィールド

        /// <summary>
        /// Source of the servo table, AD port names, COM port, font and close behaviour. Shown
        /// returns early when it is null, but Load, writeButton_Click and FormClosing dereference
        /// it directly.
        /// </summary>
        private Rcb4 rcb4Settings;
        /// <summary>
        /// Holds the command being edited. A caller may pass in a one-line command to decode.
        /// SetCommand always replaces the contents with exactly one line.
        /// </summary>
        private StringList programCode = new StringList();
        /// <summary>
        /// True only while Shown is writing decoded values into controls. Those writes fire the
        /// change handlers, and SetCommand returns at once while this is set, so ProgramCode is not
        /// rebuilt from half-filled controls.
        /// </summary>
        private bool suspend = false;

        /// <summary>
        /// Summary text in the form "type: name operator value". SetCommand clears it on every
        /// call, so it stays empty whenever the latest input did not yield a command.
        /// </summary>
        private string hint;

        /// <summary>
        /// Set only by the Cancel button, so that FormClosing does not turn a cancel into OK.
        /// </summary>
        private bool isCancel = false;

        #endregion

        #region コンストラクタ：CalcDialog() コンストラクタ

        public CalcDialog() {
            this.InitializeComponent();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Read by the caller after the dialog closes to get the generated line.
        /// </summary>
        public StringList ProgramCode {
            get { return programCode; }
            set { programCode = value; }
        }

        public Rcb4 Rcb4Settings {
            get { return rcb4Settings; }
            set { rcb4Settings = value; }
        }

        public string Hint {
            get { return hint; }
            set { hint = value; }
        }

        #endregion

        #region メソッド

        #region フォームイベント


        #region ダイアログ表示時 CalcDialog_Shone()
        /// <summary>
        /// Fills the target lists, then tries to reverse-parse an existing command so the dialog
        /// opens showing it.
        /// </summary>
        private void CalcDialog_Shown(object sender, EventArgs e) {

            if (rcb4Settings == null)
                return;



            // BeginUpdate/EndUpdate batch the four additions so the lists repaint once.
            posSelectBox.BeginUpdate();
            trimSelectBox.BeginUpdate();
            mix1SelectBox.BeginUpdate();
            mix2SelectBox.BeginUpdate();

            // Only servos in Normal or Extern mode are listed, so a list index does not equal the
            // servo's position in AllValues. The four lists receive identical items in the same
            // order, so they always have equal counts.
            foreach (ServoItem s in rcb4Settings.ServoConfigParams.AllValues) {
                if (s.Mode == ICSBase.Modes.Normal || s.Mode == ICSBase.Modes.Extern) {
                    posSelectBox.Items.Add(s.Name);
                    trimSelectBox.Items.Add(s.Name);
                    mix1SelectBox.Items.Add(s.Name);
                    mix2SelectBox.Items.Add(s.Name);
                }
            }

            posSelectBox.EndUpdate();
            trimSelectBox.EndUpdate();
            mix1SelectBox.EndUpdate();
            mix2SelectBox.EndUpdate();

            // AD list index i stands for RAM address 0x0c + 2*i; SetCommand uses the same mapping
            // in reverse.
            adrSelectBox.Items.AddRange(rcb4Settings.GetADPortNames());

            // Decoding needs exactly one line; an empty or multi-line ProgramCode leaves the
            // controls blank.
            if (programCode.Count != 1)
                return;
			
            ByteList bList = new ByteList();

            // Any parse failure, or a value outside an up-down's range, throws into the empty
            // catch. The controls then stay partly filled and suspend is still reset below.
            try {
                bList.CommaText = programCode[0];

                int address = -1;
                int value = 0;

                this.suspend = true;

                // The line's length tells the operand width. Eight bytes carry one operand byte at
                // index 6, nine bytes carry a 16-bit operand at indexes 6–7. The target address is
                // always the three bytes starting at index 3.
                if (bList.Count == 8) {
                    address = ByteConverter.ByteArrayToInt(bList[3, 3]);
                    value = bList[6];
                }
                else if (bList.Count == 9) {
                    address = ByteConverter.ByteArrayToInt(bList[3, 3]);
                    value = (Int16)ByteConverter.ByteArrayToInt16(bList[6, 2]);
                }

                // AD references are two bytes apart from 0x0c, so 0x0c gives index 0, 0x0e gives 1
                // and 0x22 gives 11.
                if (address >= 0x0c && address <= 0x22) {
                    adrSelectBox.SelectedIndex = (address - 0x0c) / 2;
                    adrUpDown.Value = value;
                }
                else if (address >= 0x90 && address < 0x34C) {
                    foreach (ServoItem si in rcb4Settings.ServoConfigParams.AllValues) {
                        if (address == si.RamAddress + 6) {
                            // Setting SelectedIndex fires posSelectBox_SelectedIndexChanged, which
                            // checks posRadioButton. Its SetCommand call returns early because
                            // suspend is set.
                            for (int i = 0; i < posSelectBox.Items.Count; i++) {
                                if (posSelectBox.Items[i].ToString() == si.Name) {
                                    posSelectBox.SelectedIndex = i;
                                    posUpDown.Value = value;
                                    break;
                                }
                            }
                            if (posSelectBox.SelectedIndex != -1)
                                break;
                        }
                        else if (address == si.RamAddress + 2) {
                            for (int i = 0; i < trimSelectBox.Items.Count; i++) {
                                if (trimSelectBox.Items[i].ToString() == si.Name) {
                                    trimSelectBox.SelectedIndex = i;
                                    trimUpDown.Value = value;
                                    break;
                                }
                            }
                            if (trimSelectBox.SelectedIndex != -1)
                                break;
                        }
                        else if (address == si.RamAddress + 16) {
                            // The bound uses trimSelectBox's count, which matches mix1SelectBox
                            // because all four lists were filled together above.
                            for (int i = 0; i < trimSelectBox.Items.Count; i++) {
                                if (mix1SelectBox.Items[i].ToString() == si.Name) {
                                    mix1SelectBox.SelectedIndex = i;
                                    // The cast reinterprets the operand byte as signed, so 0xFF
                                    // becomes -1 and fits the -128..127 range.
                                    mix1UpDown.Value = (sbyte)value;
                                    break;
                                }
                            }
                            if (mix1SelectBox.SelectedIndex != -1)
                                break;
                        }
                        else if (address == si.RamAddress + 19) {
                            for (int i = 0; i < trimSelectBox.Items.Count; i++) {
                                if (mix2SelectBox.Items[i].ToString() == si.Name) {
                                    mix2SelectBox.SelectedIndex = i;
                                    mix2UpDown.Value = (sbyte)value;
                                    break;
                                }
                            }
                            if (mix2SelectBox.SelectedIndex != -1)
                                break;
                        }
                    }
                }
                else if (address >= 0x352 && address <= 0x355) {
                    // PA slots are one byte each: 0x352 is PA1 (index 0) and 0x355 is index 3.
                    int index = address - 0x352;
                    this.paSelectBox.SelectedIndex = index;
                    // paSelectBox has no SelectedIndexChanged handler, so its radio button must be
                    // checked here explicitly.
                    this.paRadioButton.Checked = true;
                    this.paUpDown.Value = value;
                }
                else if (address >= 0x457 && address <= 0x461) {
                    // Counters are one byte apart, so address 0x459 selects index 2.
                    this.counterSelectBox.SelectedIndex = address - 0x457;
                    this.counterUpDown.Value = value;
                }
                else if (address >= 0x462 && address <= 0x48A) {
                    // User parameters are two bytes apart from 0x462, so 0x466 selects index 2.
                    this.userParamSelectBox.SelectedIndex = (address - 0x462) / 2;
                    this.userParamUpDown.Value = value;
                }


                // Byte 1 holds the command code, and it is mapped to an operator entry by
                // position. Reordering the operator list's items would change which operator gets
                // selected.
                switch (bList[1]) {
                    case Command.CMD_ADD:
                        operatorSelectBox.SelectedIndex = 0;
                        break;
                    case Command.CMD_SUB:
                        operatorSelectBox.SelectedIndex = 1;
                        break;
                    case Command.CMD_MUL:
                        operatorSelectBox.SelectedIndex = 2;
                        break;
                    case Command.CMD_DIV:
                        operatorSelectBox.SelectedIndex = 3;
                        break;
                    case Command.CMD_MOD:
                        operatorSelectBox.SelectedIndex = 4;
                        break;
                    default:
                        operatorSelectBox.SelectedIndex = -1;
                        break;
                } // switch(bList[1]) 
            }
            catch {
            }
            // Cleared outside the try so it is reset even when decoding threw. The decoded state
            // does not rebuild ProgramCode until the user changes something.
            this.suspend = false;
        }
        #endregion


        #region メソッド：SetCommand() 計算コマンドを作成する
        /// <summary>
        /// Reads whichever target radio is checked and derives the RAM address, the operand bytes
        /// and the hint fields from it. It builds the command with CalcComToRam and stores it as
        /// the only ProgramCode line. If any step lacks input, it returns and the previous
        /// ProgramCode is kept.
        /// </summary>
        private void SetCommand() {

            this.hint = string.Empty;

            if (suspend)
                return;

            if (operatorSelectBox.SelectedIndex == -1)
                return;

            // -1 marks "no target resolved" and is checked before building.
            int dest_addr = -1;
            byte[] values = new byte[0];
            string destName = string.Empty;
            string destType = string.Empty;
            int value = 0;

            // The servo is looked up by display name, and the first servo with a matching name
            // wins.
            if (posRadioButton.Checked) {
                if (posSelectBox.SelectedIndex != -1) {
                    foreach (ServoItem si in rcb4Settings.ServoConfigParams.AllValues) {
                        if (si.Name == posSelectBox.Text) {
                            dest_addr = si.RamAddress + 6;
                            // Position and trim send a 16-bit operand. Shown expects such commands
                            // to be nine bytes long.
                            values = ByteConverter.Int16ToByteArray((Int16)posUpDown.Value);
                            destType = "Position";
                            destName = posSelectBox.Text;
                            value = (int)posUpDown.Value;
                            break;
                        }
                    }
                }
            }
            else if (trimRadioButton.Checked) {
                if (trimSelectBox.SelectedIndex != -1) {
                    foreach (ServoItem si in rcb4Settings.ServoConfigParams.AllValues) {
                        if (si.Name == trimSelectBox.Text) {
                            dest_addr = si.RamAddress + 2;
                            values = ByteConverter.Int16ToByteArray((Int16)trimUpDown.Value);
                            destType = "Trim";
                            destName = trimSelectBox.Text;
                            value = (int)trimUpDown.Value;
                            break;
                        }
                    }
                }
            }
            else if (mix1RadioButton.Checked) {
                if (mix1SelectBox.SelectedIndex != -1) {
                    foreach (ServoItem si in rcb4Settings.ServoConfigParams.AllValues) {
                        if (si.Name == mix1SelectBox.Text) {
                            dest_addr = si.RamAddress + 16;
                            // Mix, PA and counter targets send a single signed byte, matching the
                            // eight-byte decode path in Shown.
                            values = new byte[] { ByteConverter.SByteToByte((sbyte)mix1UpDown.Value) };
                            destType = "Mix1";
                            destName = mix1SelectBox.Text;
                            value = (int)mix1UpDown.Value;
                            break;
                        }
                    }
                }
            }
            else if (mix2RadioButton.Checked) {
                if (mix2SelectBox.SelectedIndex != -1) {
                    foreach (ServoItem si in rcb4Settings.ServoConfigParams.AllValues) {
                        if (si.Name == mix2SelectBox.Text) {
                            dest_addr = si.RamAddress + 19;
                            values = new byte[] { ByteConverter.SByteToByte((sbyte)mix2UpDown.Value) };
                            destType = "Mix2";
                            destName = mix2SelectBox.Text;
                            value = (int)mix2UpDown.Value;
                            break;
                        }
                    }
                }
            }
            else if (adrRadioButton.Checked) {
                if (adrSelectBox.SelectedIndex != -1) {
                    // Inverse of the decode in Shown: AD index 3 gives 3*2 + 0x0c = 0x12.
                    dest_addr = (adrSelectBox.SelectedIndex) * 2 + 0x0c;
                    values = ByteConverter.Int16ToByteArray((Int16)adrUpDown.Value);
                    destType = "AD Ref";
                    destName = adrSelectBox.Text;
                    value = (int)adrUpDown.Value;
                }
            }
            else if (this.paRadioButton.Checked) {
                // Unlike the other branches, PA does not require a selection. With nothing
                // selected (-1), Math.Max makes the address fall back to 0x352.
                dest_addr = 0x352 + Math.Max(this.paSelectBox.SelectedIndex, 0);
                values = new byte[] { ByteConverter.SByteToByte((sbyte)this.paUpDown.Value) };
                destName = string.Format("PA{0}", this.paSelectBox.SelectedIndex + 1);
                destType = destName;
                value = (int)this.paUpDown.Value;
                
            }
            else if (counterRadioButton.Checked) {
                if (counterSelectBox.SelectedIndex != -1) {
                    // Counter index 2 gives address 0x459.
                    dest_addr = counterSelectBox.SelectedIndex + 0x457;
                    values = new byte[] { ByteConverter.SByteToByte((sbyte)counterUpDown.Value) };
                    destType = "Counter";
                    destName = counterSelectBox.Text;
                    value = (int)counterUpDown.Value;
                }
            }
            else if (userParamRadioButton.Checked) {
                if (userParamSelectBox.SelectedIndex != -1) {
                    // User parameter index 2 gives 2*2 + 0x462 = 0x466.
                    dest_addr = userParamSelectBox.SelectedIndex * 2 + 0x462;
                    values = ByteConverter.Int16ToByteArray((Int16)userParamUpDown.Value);
                    destType = "User Parameter";
                    destName = userParamSelectBox.Text;
                    value = (int)userParamUpDown.Value;
                }


            }

            if (dest_addr == -1)
                return;

            // Maps the selected operator's display text to a command type, and an unrecognised
            // symbol ends the build.
            Command.CommandTypes cType = Command.GetCalcTypesBySymbol(operatorSelectBox.Text);

            if (cType == Command.CommandTypes.None)
                return;

            ByteList bList = new ByteList();

            bList.Bytes = CalcComToRam(cType, dest_addr, values);

            // An empty byte array means no command was built, so the previous line is kept.
            if (bList.Count != 0) {

                programCode.Clear();
                programCode.Add(bList.CommaText);

                statusLabel.Text = programCode[0];

                // For example, with the AD Ref target, the port name shown in the list, the
                // selected operator symbol and 512, this yields "AD Ref: <port name> <operator>
                // 512".
                this.hint = string.Format("{0}: {1} {2} {3}", destType, destName, operatorSelectBox.Text, value);
            }
        }
        #endregion

        #region メソッド：CalcComToRam() コマンドタイプに対応した計算コマンドを作成する
        /// <summary>
        /// Builds one of the five calculation commands with a constant (COM) source, a RAM
        /// destination and the Subst mode. The remaining numeric arguments are zero. Any other type
        /// leaves the list empty, so an empty array is returned.
        /// </summary>
        private byte[] CalcComToRam(Command.CommandTypes cType, int dest_addr, params byte[] values) {

            ByteList bList = new ByteList();

            switch (cType) {

                case Command.CommandTypes.Add:

                    bList.Bytes = Command.Add(Command.DeviceTypes.COM, Command.DeviceTypes.RAM,
                                              Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0,
                                              0, values);
                    break;

                case Command.CommandTypes.Sub:

                    bList.Bytes = Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM,
                                              Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0,
                                              0, values);
                    break;

                case Command.CommandTypes.Multiply:

                    bList.Bytes = Command.Multiply(Command.DeviceTypes.COM, Command.DeviceTypes.RAM,
                                              Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0,
                                              0, values);
                    break;

                case Command.CommandTypes.Division:

                    bList.Bytes = Command.Division(Command.DeviceTypes.COM, Command.DeviceTypes.RAM,
                                              Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0,
                                              0, values);
                    break;

                case Command.CommandTypes.Mod:

                    bList.Bytes = Command.Mod(Command.DeviceTypes.COM, Command.DeviceTypes.RAM,
                                              Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0,
                                              0, values);
                    break;
            }
            return bList.Bytes;
        }
        #endregion


        #region 各種コントロールのイベント


        #region セレクトボックスのイベント
        /// <summary>
        /// Choosing a target also checks its radio button, so SetCommand reads this group. A
        /// cleared selection (-1) is ignored.
        /// </summary>
        private void posSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (posSelectBox.SelectedIndex != -1) {
                posRadioButton.Checked = true;
                SetCommand();
            }
        }

        private void trimSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (trimSelectBox.SelectedIndex != -1) {
                trimRadioButton.Checked = true;
                SetCommand();
            }
        }

        private void mix1SelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (mix1SelectBox.SelectedIndex != -1) {
                mix1RadioButton.Checked = true;
                SetCommand();
            }
        }

        private void mix2SelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (mix2SelectBox.SelectedIndex != -1) {
                mix2RadioButton.Checked = true;
                SetCommand();
            }
        }
        private void adrSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (adrSelectBox.SelectedIndex != -1) {
                adrRadioButton.Checked = true;
                SetCommand();
            }
        }
        private void counterSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (counterSelectBox.SelectedIndex != -1) {
                counterRadioButton.Checked = true;
                SetCommand();
            }
        }
        private void userParamSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (userParamSelectBox.SelectedIndex != -1) {
                userParamRadioButton.Checked = true;
                SetCommand();
            }
        }
        /// <summary>
        /// Changing the operator rebuilds the command for whichever target is already checked.
        /// </summary>
        private void operatorSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (operatorSelectBox.SelectedIndex != -1) {
                SetCommand();
            }
        }
        #endregion

        #region アップダウンのイベント

        /// <summary>
        /// A value change counts only once a target is chosen, and it moves the radio selection to
        /// this group before rebuilding.
        /// </summary>
        private void posUpDown_ValueChanged(object sender, EventArgs e) {
            if (posSelectBox.SelectedIndex != -1) {
                posRadioButton.Checked = true;
                SetCommand();
            }
        }

        private void trimUpDown_ValueChanged(object sender, EventArgs e) {
            if (trimSelectBox.SelectedIndex != -1) {
                trimRadioButton.Checked = true;
                SetCommand();
            }
        }

        private void mix1UpDown_ValueChanged(object sender, EventArgs e) {
            if (mix1SelectBox.SelectedIndex != -1) {
                mix1RadioButton.Checked = true;
                SetCommand();
            }
        }

        private void mix2UpDown_ValueChanged(object sender, EventArgs e) {
            if (mix2SelectBox.SelectedIndex != -1) {
                mix2RadioButton.Checked = true;
                SetCommand();
            }
        }

        private void adrUpDown_ValueChanged(object sender, EventArgs e) {
            if (adrSelectBox.SelectedIndex != -1) {
                adrRadioButton.Checked = true;
                SetCommand();
            }
        }

        /// <summary>
        /// Unlike SetCommand's PA branch, this handler requires a PA selection before rebuilding.
        /// </summary>
        private void paUpDown_ValueChanged(object sender, EventArgs e) {
            if (this.paSelectBox.SelectedIndex != -1) {
                this.paRadioButton.Checked = true;
                this.SetCommand();
            }
        }
        private void counterUpDown_ValueChanged(object sender, EventArgs e) {
            if (counterSelectBox.SelectedIndex != -1) {
                counterRadioButton.Checked = true;
                SetCommand();
            }
        }
        private void userParamUpDown_ValueChanged(object sender, EventArgs e) {
            if (userParamSelectBox.SelectedIndex != -1) {
                userParamRadioButton.Checked = true;
                SetCommand();
            }
        }

        #endregion








        #region 実行ボタンクリック時 writeButton_Click()
        /// <summary>
        /// Sends the stored command and shows the value the controller returns. The reply buffer is
        /// sized from the command length: 8 bytes expects a 4-byte reply, 9 bytes expects 5. Any
        /// other length sends nothing.
        /// </summary>
        private void writeButton_Click(object sender, EventArgs e) {
            if (programCode.Count == 1) {
                ByteList bList = new ByteList();
                bList.CommaText = programCode[0];
                byte[] result = new byte[0];
                if (bList.Count == 8) {
                    result = new byte[4];
                }
                else if (bList.Count == 9) {
                    result = new byte[5];
                }
                else
                    return;
				
                // When Synchronize returns false, the status line and result box are left
                // unchanged.
                if (Command.Synchronize(rcb4Settings.ComPort, bList.Bytes, ref result)) {
                    bList.Bytes = result;

                    // Shows the raw reply bytes as comma text.
                    this.statusLabel.Text = bList.CommaText;

                    int value = 0;
                    if (result.Length == 4) {

                        // A four-byte reply carries one signed byte at index 2, so 0xFE shows as
                        // -2.
                        value = (sbyte)result[2];
                    }
                    else if (result.Length == 5) {
                        // A five-byte reply carries a 16-bit value in bytes 2–3.
                        value = (Int16)ByteConverter.ByteArrayToInt16(new byte[] { result[2], result[3] });
                    }
                    this.resultTextBox.Text = value.ToString();
                }
            }
        }
        #endregion



        #region ダイアログ読み込み時 CalcDialog_Load()
        /// <summary>
        /// Applies the configured display font, which requires Rcb4Settings to be set before the
        /// dialog is shown.
        /// </summary>
        private void CalcDialog_Load(object sender, EventArgs e) {
            this.Font = this.rcb4Settings.DisplayFont;
        }
        #endregion

        #region キャンセルボタンクリック時 CanselButton_Click()
        /// <summary>
        /// Records the cancel so that FormClosing leaves the DialogResult as Cancel.
        /// </summary>
        private void CanselButton_Click(object sender, EventArgs e) {
            this.isCancel = true;
        }
        #endregion
        #region ダイアログクローズ時 CalcDialog_FormClosing()
        /// <summary>
        /// When the setting is enabled, closing by any route other than Cancel, such as the
        /// title-bar close box, reports OK so the caller keeps ProgramCode.
        /// </summary>
        private void CalcDialog_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.rcb4Settings.UseExitButtonAsOkButton && !this.isCancel) {
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region ラジオボタンクリック時 RadioButton_Click()
        /// <summary>
        /// Shared by the target radio buttons, so switching targets rebuilds the command from that
        /// group's current selection and value.
        /// </summary>
        private void RadioButton_Click(object sender, EventArgs e) {
            this.SetCommand();
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
