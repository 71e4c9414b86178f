/*
 * Turns mouse clicks and keyboard shortcuts into a controller command frame and streams it over
 * the serial port. Each KeyCheckBox stands for one button; clicks and key presses check or uncheck
 * it, and each change calls SetKeys, which ORs the KeyCode of every checked box with the four
 * slider values into keyValues. While Send is checked, the timer sends that frame only when it
 * differs from the last one sent. Shortcut assignments live in a ShortcutKeys object that starts
 * from the controls' designer keys, can be replaced from an XML file and edited in the property
 * grid, and is pushed back onto the check boxes by AssignKeys. Shown must run first: it fills
 * keyCheckBoxList, which SetKeys and the key handlers loop over, and it sets the real KeyCode
 * values.
 */
namespace HeartToHeart4
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using HeartToHeart4.CustomControls;
    using HeartToHeart4.Properties;
    using LanraTro.Rcb4;
    using System.Xml.Serialization;
    using Extensions.Collections;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// krcボタンコマンダーウィンドウ
    /// </summary>
    public partial class KrcCommanderForm : DockContent
    {
        /// <summary>
        /// LoadXml replaces this instance as a whole, so the property grid must be pointed at the
        /// new object each time.
        /// </summary>
        private ShortcutKeys shortCutKeys = new ShortcutKeys();	   // vbイベントのショートカットキーの入ったクラスオブジェクト
        private List<KeyCheckBox> keyCheckBoxList = new List<KeyCheckBox>();  //　 vbのチェックボックスコントロールオブジェクト
        /// <summary>
        /// Frame layout: byte 0 is fixed at 0x80, bytes 1–2 are the high and low bytes of the
        /// button bitmask, bytes 3–6 are the four slider values (0–127), and byte 7 is the
        /// checksum.
        /// </summary>
        private byte[] keyValues = { 0x80, 0, 0, 0, 0, 0, 0, 0 };  // 送信するコマンドデータ
        /// <summary>
        /// Starts all zero while keyValues[0] is 0x80, so the first tick after sending is turned on
        /// always finds a difference and sends.
        /// </summary>
        private byte[] prevkeyValues = new byte[8];   // 送信するコマンドデータ
        /// <summary>
        /// Lets the tooltip be rebuilt only when the pointer moves onto a different check box.
        /// </summary>
        private CheckBox lastSelectedCheckBox = null;
        /// <summary>
        /// Holds the shortcut that last pressed a button, so auto-repeated KeyDown events for a
        /// held key are ignored.
        /// </summary>
        private Keys previousKey = Keys.None;    // 最後に押したショートカットキー

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KrcCommanderForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボタンとショートカットキーの初期化
        /// </summary>
        private void InitializeButtons()
        {
            // ショートカットキー一覧ファイルがあれば読む
            shortCutKeys.Shift1 = S1CheckBox.ShortCutKey;   // ShortCutKeyプロパティはハードコードされています
            shortCutKeys.Shift2 = S2CheckBox.ShortCutKey;
            shortCutKeys.Shift3 = S3CheckBox.ShortCutKey;
            shortCutKeys.Shift4 = S4CheckBox.ShortCutKey;
            shortCutKeys.Up = LUCheckBox.ShortCutKey;
            shortCutKeys.UpperRight = LURCheckBox.ShortCutKey;
            shortCutKeys.Right = LRCheckBox.ShortCutKey;
            shortCutKeys.LowerRight = LDRCheckBox.ShortCutKey;
            shortCutKeys.Down = LDCheckBox.ShortCutKey;
            shortCutKeys.LowerLeft = LDLCheckBox.ShortCutKey;
            shortCutKeys.Left = LLCheckBox.ShortCutKey;
            shortCutKeys.UpperLeft = LULCheckBox.ShortCutKey;
            shortCutKeys.Triangle = RUCheckBox.ShortCutKey;
            shortCutKeys.A = RURCheckBox.ShortCutKey;
            shortCutKeys.Circle = RRCheckBox.ShortCutKey;
            shortCutKeys.B = RDRCheckBox.ShortCutKey;
            shortCutKeys.Cross = RDCheckBox.ShortCutKey;
            shortCutKeys.D = RDLCheckBox.ShortCutKey;
            shortCutKeys.Square = RLCheckBox.ShortCutKey;
            shortCutKeys.C = RULCheckBox.ShortCutKey;
            // If a file exists at this path and loads, its values replace the ones seeded above
            // and AssignKeys applies them to the controls; if loading fails, the seeded object
            // stays in use.
            string shortcutfile = MainForm.SystemEnv.LocalShortcutKeyPath;
            if (File.Exists(shortcutfile))
            {
                if (this.LoadXml(shortcutfile))
                {
                    this.AssignKeys();
                }
            }
            // The designer sets every box to Neutral, so until these lines run every checked box
            // would OR the same Neutral value into the frame; LNCheckBox keeps Neutral.
            S1CheckBox.KeyCode = KeyCheckBox.KeyCodes.Shift1;
            S2CheckBox.KeyCode = KeyCheckBox.KeyCodes.Shift2;
            S3CheckBox.KeyCode = KeyCheckBox.KeyCodes.Shift3;
            S4CheckBox.KeyCode = KeyCheckBox.KeyCodes.Shift4;
            LUCheckBox.KeyCode = KeyCheckBox.KeyCodes.Up;
            LURCheckBox.KeyCode = KeyCheckBox.KeyCodes.UpperRight;
            LRCheckBox.KeyCode = KeyCheckBox.KeyCodes.Right;
            LDRCheckBox.KeyCode = KeyCheckBox.KeyCodes.LowerRight;
            LDCheckBox.KeyCode = KeyCheckBox.KeyCodes.Down;
            LDLCheckBox.KeyCode = KeyCheckBox.KeyCodes.LowerLeft;
            LLCheckBox.KeyCode = KeyCheckBox.KeyCodes.Left;
            LULCheckBox.KeyCode = KeyCheckBox.KeyCodes.UpperLeft;
            RUCheckBox.KeyCode = KeyCheckBox.KeyCodes.Triangle;
            RURCheckBox.KeyCode = KeyCheckBox.KeyCodes.A;
            RRCheckBox.KeyCode = KeyCheckBox.KeyCodes.Circle;
            RDRCheckBox.KeyCode = KeyCheckBox.KeyCodes.B;
            RDCheckBox.KeyCode = KeyCheckBox.KeyCodes.Cross;
            RDLCheckBox.KeyCode = KeyCheckBox.KeyCodes.D;
            RLCheckBox.KeyCode = KeyCheckBox.KeyCodes.Square;
            RULCheckBox.KeyCode = KeyCheckBox.KeyCodes.C;
        }

        /// <summary>
        /// フォームが開く直前の処理（コントロールの初期化など）
        /// </summary>
        private void KrcCommanderForm_Load(object sender, EventArgs e)
        {
            // 表示アップデート
            this.Font = SystemInformation.MenuFont;
            // The property grid uses the configured display font, not the menu font used for the
            // rest of the form.
            shortCutKeysPropertyGrid.Font = MainForm.SystemEnv.DisplayFont;

            // A closed or missing port only triggers a notice; the form still opens, and the timer
            // tick checks the port again before each send.
            if (MainForm.ComPort == null)
            {
                DialogResult ret = MessageBox.Show(Resources.ComPortClosed, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (!MainForm.ComPort.IsOpen)
            {
                DialogResult ret = MessageBox.Show(Resources.ComPortClosed, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// フォームが開いた直後の処理（コントロールの初期化など）
        /// </summary>
        private void KrcCommanderForm_Shown(object sender, EventArgs e)
        {
            // Only direct children of the form are collected, which covers every KeyCheckBox the
            // designer adds, including LNCheckBox.
            foreach (Control control in Controls)
            {
                if (control is KeyCheckBox)
                {
                    keyCheckBoxList.Add((KeyCheckBox)control);
                }
            }

            this.InitializeButtons();

            // Set after InitializeButtons so the grid shows whichever ShortcutKeys object ended up
            // current.
            shortCutKeysPropertyGrid.SelectedObject = this.shortCutKeys;
        }

        /// <summary>
        /// ショートカットキーの再登録
        /// </summary>
        private void AssignKeys()
        {
            // コントロールにショートカットキーを登録
            foreach (Control control in Controls)
            {
                // Looks each shortcut up by ButtonName, so the designer's ButtonName strings (such
                // as "Shift1", "Up" or "A") must match names that GetKey accepts.
                if (control is KeyCheckBox)
                {
                    KeyCheckBox button = (KeyCheckBox)control;
                    // Any exception from GetKey is swallowed, and that button keeps its current
                    // shortcut.
                    try
                    {
                        button.ShortCutKey = this.shortCutKeys.GetKey(button.ButtonName);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        private bool LoadXml(string filename)
        {
            // On success the field and the grid both switch to the new object; on any failure the
            // exception text is shown, false is returned, and the previous object stays.
            XmlSerializer serializer = new XmlSerializer(typeof(ShortcutKeys));
            try
            {
                using (FileStream stream = new FileStream(filename, FileMode.Open))
                {
                    shortCutKeys = (ShortcutKeys)serializer.Deserialize(stream);
                    shortCutKeysPropertyGrid.SelectedObject = shortCutKeys;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル書き出し
        /// </summary>
        private bool SaveXml(string filename)
        {
            // FileMode.Create overwrites an existing file, and any failure is reported only
            // through the false return value.
            XmlSerializer serializer = new XmlSerializer(typeof(ShortcutKeys));
            try
            {
                using (FileStream stream = new FileStream(filename, FileMode.Create))
                {
                    serializer.Serialize(stream, shortCutKeys);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 送信コマンド作成
        /// </summary>
        private void SetKeys()
        {
            // Only the low 16 bits of the combined mask reach the frame. For example, a mask of
            // 0x1234 gives keyValues[1] = 0x12 and keyValues[2] = 0x34.
            int value = 0;
            foreach (KeyCheckBox checkBox in keyCheckBoxList)
            {
                if (checkBox.Checked)
                {
                    value |= (int)checkBox.KeyCode;
                }
            }

            keyValues[1] = (byte)(value >> 8);
            keyValues[2] = (byte)(value);

            // The designer caps each slider at 127, so every value fits in 7 bits.
            keyValues[3] = (byte)pa1TrackBar.Value;
            keyValues[4] = (byte)pa2TrackBar.Value;
            keyValues[5] = (byte)pa3TrackBar.Value;
            keyValues[6] = (byte)pa4TrackBar.Value;

            // Byte 7 is cleared first so the previous checksum is not summed in. Bytes 0–6 are
            // added with byte wraparound and the total is kept to 7 bits; for example 0x80 + 0x12
            // + 0x34 + 0x10 = 0xD6, which becomes 0x56.
            keyValues[7] = 0;
            for (int i = 0; i < keyValues.Length - 1; i++)
            {
                keyValues[7] += keyValues[i];
            }
            keyValues[7] &= 0x7f;

            this.buttonTextBox.Text = String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2} {6:X2} {7:X2}", keyValues[0], keyValues[1], keyValues[2], keyValues[3], keyValues[4], keyValues[5], keyValues[6], keyValues[7]);
        }

        #region コントロールイベント

        /// <summary>
        /// 送信コマンドの送信イベント
        /// </summary>
        private void inputTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 50 ms while enabled; the Send check box controls both the timer and this
            // guard.
            if (SendCheckBox.Checked)
            {
                bool sendCommand = false;
                // Compares the full frame, checksum included, with the last frame recorded as
                // sent; an unchanged frame is not resent.
                for (int i = 0; i < keyValues.Length; i++)
                {
                    if (keyValues[i] != prevkeyValues[i])
                    {
                        sendCommand = true;
                        break;
                    }
                }
                if (!sendCommand)
                {
                    return;
                }

                // The frame is recorded before sending, so a frame that fails, or is skipped
                // because the port is closed, is not retried until the frame changes.
                keyValues.CopyTo(prevkeyValues, 0);

                if (MainForm.ComPort != null && MainForm.ComPort.IsOpen)
                {
                    try
                    {
                        ByteList Commands = new ByteList();
                        // Only bytes 1–6 are transmitted, written through Command.MoveComToRam at
                        // address 0x350; the 0x80 header and the checksum byte are not sent.
                        Commands.Bytes = Command.MoveComToRam(0x350, new byte[] { keyValues[1], keyValues[2], keyValues[3], keyValues[4], keyValues[5], keyValues[6], });

                        byte[] recvBytes = new byte[4];
                        if (!MainForm.SendCommand(false, Commands.Bytes, ref recvBytes))
                        {
                            // On a failed exchange sending stops. Unchecking Send also turns off
                            // the timer through its CheckedChanged handler.
                            inputTimer.Enabled = false;
                            MessageBox.Show(Resources.ComPortRecvError, Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SendCheckBox.Checked = false;
                        }
                    }
                    catch
                    {
                        // Any exception stops sending without a message.
                        SendCheckBox.Checked = false;
                        inputTimer.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// マウスオーバーイベント
        /// ショートカットキーの表示
        /// </summary>
        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
			if (toolTip != null)
            {
                // The tooltip is rebuilt only when the pointer reaches a different box. Turning it
                // off and on again applies the new title, which is the button name, and the new
                // text, which is the key name (for example "NumPad5" for the Neutral box).
                if (sender as KeyCheckBox != lastSelectedCheckBox)
                {
                    if (toolTip.Active)
                    {
                        toolTip.Active = false;
                    }
                    toolTip.ToolTipTitle = ((KeyCheckBox)sender).ButtonName;
                    toolTip.SetToolTip((Control)sender, ((KeyCheckBox)sender).ShortCutKey.ToString());
                    toolTip.Active = true;
                    lastSelectedCheckBox = sender as CheckBox;
                }
            }
        }

        /// <summary>
        /// パワーレイトの値が変更された
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Slider moves rebuild the frame at once, and the timer sends it on its next tick.
            this.SetKeys();
        }

        /// <summary>
        /// マウスのクリック開放
        /// （ロックされていなければ）ボタンを離す
        /// </summary>
        private void KeyCheckBox_MouseUp(object sender, MouseEventArgs e)
        {
            // While the lock toolbar button is checked, releasing the mouse leaves the box
            // pressed, so several buttons can be held at once.
            if (!menuLockKey.Checked)
            {
                ((KeyCheckBox)sender).Checked = false;
            }
            this.SetKeys();
        }

        /// <summary>
        /// ボタンが押させた
        /// チェックステートの反転
        /// それをフラグとして使っている
        /// </summary>
        private void KeyCheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            // AutoCheck is off in the designer, so this toggle is the only way a click changes a
            // box's state.
            KeyCheckBox checkBox = (KeyCheckBox)sender;

            checkBox.Checked = !checkBox.Checked;
            // Turning Neutral on clears every box in the list, Neutral included, so the net result
            // is that every button is released.
            if (checkBox == LNCheckBox)
            {
                if (checkBox.Checked)
                {
                    foreach (KeyCheckBox chk in keyCheckBoxList)
                    {
                        chk.Checked = false;
                    }
                }
            }
            this.SetKeys();
        }

        /// <summary>
        /// 送信ボタンのチェックイベント
        /// 送信タイマーのオンオフ
        /// </summary>
        private void SendCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The timer runs only while Send is checked.
            inputTimer.Enabled = SendCheckBox.Checked;
        }

        /// <summary>
        /// キーダウンイベント
        /// ショートカットキーの登録
        /// </summary>
        private void KBTCommanderForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its child controls. KeyData includes
            // modifiers, so Shift+A does not match a shortcut set to A.
            if (e.KeyData == previousKey)
            {
                return;
            }
                
            // Only the first box whose shortcut matches is pressed. A second key pressed while the
            // first is held checks its own box as well.
            foreach (KeyCheckBox button in keyCheckBoxList)
            {
                if (e.KeyData == button.ShortCutKey)
                {
                    button.Checked = true;
                    previousKey = e.KeyData;
                    this.buttonTextBox.Text = e.KeyData.ToString();
                    break;
                }
            }
            this.SetKeys();
        }

        /// <summary>
        /// キーを離した
        /// チェックボックスの解除
        /// </summary>
        private void KBTCommanderForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key releases every box, even if other keys are still held, and the
            // lock setting does not apply here.
            foreach (KeyCheckBox button in keyCheckBoxList)
            {
                button.Checked = false;
            }
            // Clearing previousKey lets the same key press its button again.
            previousKey = Keys.None;
            this.SetKeys();
        }

        /// <summary>
        /// プロパティの変更イベント
        /// </summary>
        private void shortCutKeysPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Sending stops before the new keys are applied, so a changed mapping cannot fire
            // commands mid-edit.
            SendCheckBox.Checked = false;   // 送信停止
            inputTimer.Enabled = false;
            this.AssignKeys();
        }

        /// <summary>
        /// プロパティグリッドCにフォーカスが移った
        /// これによってプロパティ設定の誤りを減らす
        /// </summary>
        private void shortCutKeysPropertyGrid_Enter(object sender, EventArgs e)
        {
            // Entering the grid stops sending, so typed key names do not drive the robot.
            SendCheckBox.Checked = false;   // 送信停止
            inputTimer.Enabled = false;
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            // The dialog starts in the same path that InitializeButtons reads its startup file
            // from.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = MainForm.SystemEnv.LocalShortcutKeyPath;
            ofd.Filter = Resources.FileFilterShortcutKey;
            ofd.FilterIndex = 0;
            ofd.Title = Resources.DialogTitleLoadFile;
            ofd.FileName = Resources.File_KrcShortcutKey;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.ShowHelp = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // On failure LoadXml has already shown the exception, and this second message
                // names the file.
                if (this.LoadXml(ofd.FileName))
                {
                    this.AssignKeys();
                }
                else
                {
                    MessageBox.Show(String.Format(Resources.ErrorLoadFile, ofd.FileName), Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
    
            }
        }

        /// <summary>
        /// ファイルを保存
        /// </summary>
        private void menuFileSave_Click(object sender, System.EventArgs e)
        {
            // The default file name comes from the resources, and the user may overwrite an
            // existing file.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = MainForm.SystemEnv.LocalShortcutKeyPath;
            sfd.Filter = Resources.FileFilterShortcutKey;
            sfd.FilterIndex = 0;
            sfd.Title = Resources.DialogTitleSaveFile;
            sfd.FileName = Resources.File_KrcShortcutKey;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (!this.SaveXml(sfd.FileName))
                {
                    MessageBox.Show(String.Format(Resources.ErrorSaveFile, sfd.FileName), Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// ウィンドウが閉じた
        /// </summary>
        private void KrcCommanderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped, and pending serial data is discarded only when the port exists
            // and is open.
            inputTimer.Enabled = false;
            if (MainForm.ComPort != null)
            {
                if (MainForm.ComPort.IsOpen)
                {
                    MainForm.ComPort.DiscardInBuffer();
                    MainForm.ComPort.DiscardOutBuffer();
                }
            }
        }

        /// <summary>
        /// マウスフォーカスが離れた
        /// </summary>
        private void KrcCommanderForm_Leave(object sender, EventArgs e)
        {
            // Losing focus stops sending, so buttons are not left streaming while the user works
            // elsewhere.
            SendCheckBox.Checked = false;   // 送信停止
            inputTimer.Enabled = false;
        }

        /// <summary>
        /// フォーカス
        /// </summary>
        private void KrcCommanderForm_Click(object sender, EventArgs e)
        {
            // Moves focus from the active control to the next tab-stop control, wrapping around,
            // when the form background is clicked.
            base.SelectNextControl(this.ActiveControl, true, true, true, true);
        }


 
        #endregion



    }
}
