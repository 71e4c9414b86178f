/*
 * A Windows Forms dialog for building a two-line condition program: either a 16-bit button mask or
 * one of four 0–127 analog port values, compared with a chosen operator, plus a jump destination
 * on a flowchart line. On Shown it loads the controls from a Motion object or parses the existing
 * programCode lines. Control events then funnel into SetButtonData, which rebuilds programCode (a
 * RAM write at 844 plus an offset, then a compare-jump) and the hint text. An optional 250 ms
 * timer polls the controller's serial port and mirrors live button and port values into the
 * controls. Rcb4Settings must be set before Load, and ActiveActivity or SelectedMotion before
 * Shown.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

namespace LanraTro.Rcb4.Dialogs
{
	public class ButtonConfigDialog : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.CheckBox LUButton;
		private System.Windows.Forms.CheckBox LDButton;
		private System.Windows.Forms.CheckBox LLButton;
		private System.Windows.Forms.CheckBox LRButton;
		private System.Windows.Forms.CheckBox LRUButton;
		private System.Windows.Forms.CheckBox LLUButton;
		private System.Windows.Forms.CheckBox LLDButton;
		private System.Windows.Forms.CheckBox LRDButton;
		private System.Windows.Forms.CheckBox RUButton;
		private System.Windows.Forms.CheckBox RDButton;
		private System.Windows.Forms.CheckBox RLButton;
		private System.Windows.Forms.CheckBox RRButton;
		private System.Windows.Forms.CheckBox RRUButton;
		private System.Windows.Forms.CheckBox RLUButton;
		private System.Windows.Forms.CheckBox RLDButton;
		private System.Windows.Forms.CheckBox RRDButton;
		private System.Windows.Forms.CheckBox S1Button;
		private System.Windows.Forms.CheckBox S2Button;
		private System.Windows.Forms.CheckBox S3Button;
		private System.Windows.Forms.CheckBox S4Button;
		private System.Windows.Forms.GroupBox buttonGroupBox;
		private System.Windows.Forms.TextBox buttonTextBox;
		private System.Windows.Forms.ComboBox compSelectBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox adTextBox;
		private System.Windows.Forms.RadioButton adRadioButton;
		private System.Windows.Forms.RadioButton buttonDataRadioButton;
		private System.Windows.Forms.Label adLabel;
		private System.Windows.Forms.CheckBox syncCheckBox;
		private System.Windows.Forms.TrackBar pa3TrackBar;
		private System.Windows.Forms.TrackBar pa4TrackBar;
		private System.Windows.Forms.TrackBar pa1TrackBar;
		private System.Windows.Forms.TrackBar pa2TrackBar;
		private Flowchart.SelectDestBox selectDestBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer syncTimer;
		private ComboBox nameSelectBox;
		private Label label3;
		private Label motionNameLabel;
		/// <summary>
		/// Current operator, kept in step with compSelectBox indexes 0–5 by the two combo handlers
		/// and read by SetButtonData when it builds the compare-jump line.
		/// </summary>
		private Command.CalcResultTypes compareType = Command.CalcResultTypes.Equals;
		private Motion selectedMotion;
		private string motionNumber = string.Empty;
		/// <summary>
		/// Packed condition value: bits 0–15 hold the button mask, while in analog mode
		/// SetButtonData shifts the port value left by 16, 24, 32 or 40 bits for PA1 to PA4.
		/// </summary>
		private long buttonData;
		/// <summary>
		/// Holds exactly two comma-text lines after SetButtonData: the RAM write, then the
		/// compare-jump; Shown parses only when it finds exactly two.
		/// </summary>
		private Extensions.Collections.StringList programCode = new Extensions.Collections.StringList();
		private Flowchart.Activity.ActivityBase activeActivity;

		private string hint = string.Empty;
		private Rcb4 rcb4Settings;
		/// <summary>
		/// Built once and resent on every sync tick; 6 bytes from 848 cover the button word at
		/// 848–849 (844+4) and the four port bytes at 850–853 (844+6 to 844+9).
		/// </summary>
		private byte[] cmd = Command.MoveRamToCom(848, 6);
		/// <summary>
		/// Counts failed reads in a row; a success resets it, and the sixth failure in a row stops
		/// the timer.
		/// </summary>
		int recv_err_counter=0;
		/// <summary>
		/// Set only by the cancel button's Click, which runs before the dialog closes, so
		/// FormClosing can tell a cancel apart.
		/// </summary>
		bool isCancel = false;
		#endregion


		#region Properties

		public Motion SelectedMotion
		{
			get { return selectedMotion; }
			set { selectedMotion = value; }
		}

		public Command.CalcResultTypes CompareType
		{
			get { return compareType; }
			set { compareType = value; }
		}

		public long ButtonData
		{
			get { return buttonData; }
			set { buttonData = value; }
		}

		public string MotionNumber
		{
			get { return motionNumber; }
			set { motionNumber = value; }
		}

		public Extensions.Collections.StringList ProgramCode
		{
			get { return programCode; }
			set { programCode = value; }
		}

		public Flowchart.Activity.ActivityBase ActiveActivity
		{
			get { return activeActivity; }
			set { activeActivity = value; }
		}

		/// <summary>
		/// Load and FormClosing read this without a null check, so it must be set before the dialog
		/// is shown; syncCheckBox_Click does tolerate null.
		/// </summary>
		public Rcb4 Rcb4Settings
		{
			get
			{
				return rcb4Settings;
			}
			set
			{
				rcb4Settings = value;
			}
		}

		#endregion

		#region Constructors and Destructor

		public ButtonConfigDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Fills the controls from one of two sources and, for the flowchart source only,
		/// preselects the destination and regenerates programCode at the end.
		/// </summary>
		private void ButtonConfigDialog_Shown(object sender, System.EventArgs e)
		{
			int buttonValue = 0;

			if (selectedMotion == null)
			{
				// With neither source set, the method returns before MakeItems and SetButtonData,
				// so programCode stays as the caller supplied it.
				if (activeActivity == null)
					return;

				selectDestBox.BaseActivity = activeActivity;
				motionNameLabel.Text = "";

				// コンパレート
				Command.CalcResultTypes comp = Command.CalcResultTypes.Equals;
				// 現在値
				int pa1Value = 0;
				int pa2Value = 0;
				int pa3Value = 0;
				int pa4Value = 0;

				// Any line count other than two leaves every port at 0 and the operator at Equals,
				// so the dialog opens in button mode using the existing buttonData.
				if (programCode.Count == 2)
				{
					Extensions.Collections.ByteList byteList = new Extensions.Collections.ByteList();
					byteList.CommaText = programCode[0];
					if (byteList[1] == Command.CMD_SUB)
					{
						int adr = Extensions.Converter.ByteConverter.ByteArrayToInt16(byteList[3, 3]);
						// 全ボタン
						if (byteList.Count == 9)
						{
							if (adr == 848)
							{
								buttonData = Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[] { byteList[7], byteList[6] });
							}
						}
						else if (byteList.Count == 8)
						{
							switch (adr)
							{
								case 850:
									pa1Value = byteList[6];
									break;
								case 851:
									pa2Value = byteList[6];
									break;
								case 852:
									pa3Value = byteList[6];
									break;
								case 853:
									pa4Value = byteList[6];
									break;
							}
						}
					}

					// The second line is the compare-jump; when it has 7 bytes, its operator sits
					// at index 5.
					byteList.CommaText = programCode[1];
					if (byteList.Count == 7)
					{
						comp = Command.ByteToCalcTypes(byteList[5]);
					}
				}

				// The first nonzero port wins; a stored port value of 0 can't be told apart from
				// no port, so it falls through to button mode.
				if (pa1Value != 0)
				{
					pa1TrackBar.Value = pa1Value;
					adLabel.Text = pa1TrackBar.Tag as string;
					adTextBox.Text = pa1TrackBar.Value.ToString();
					adRadioButton.Checked = true;
				}
				else if (pa2Value != 0)
				{
					pa2TrackBar.Value = pa2Value;
					adLabel.Text = pa2TrackBar.Tag as string;
					adTextBox.Text = pa2TrackBar.Value.ToString();
					adRadioButton.Checked = true;
				}
				else if (pa3Value != 0)
				{
					pa3TrackBar.Value = pa3Value;
					adLabel.Text = pa3TrackBar.Tag as string;
					adTextBox.Text = pa3TrackBar.Value.ToString();
					adRadioButton.Checked = true;
				}
				else if (pa4Value != 0)
				{
					pa4TrackBar.Value = pa4Value;
					adLabel.Text = pa4TrackBar.Tag as string;
					adTextBox.Text = pa4TrackBar.Value.ToString();
					adRadioButton.Checked = true;
				}
				else
				{
					buttonDataRadioButton.Checked = true;
					buttonTextBox.Text = buttonData.ToString();
					// Each single set bit is matched to the checkbox whose Tag equals it. Tags
					// with several bits, such as 5, 80 or 272, never equal a single bit, so
					// buttonData 5 checks the boxes tagged 1 and 4 but not the box tagged 5.
					for (int i = 0; i < 16; i++)
					{
						buttonValue = (int)buttonData & (1 << i);
						if (buttonValue != 0)
						{
							foreach (Control control in buttonGroupBox.Controls)
							{
								if (control is CheckBox)
								{
									CheckBox button = control as CheckBox;
									if (int.Parse(button.Tag as string) == buttonValue)
									{
										button.Checked = true;
									}
								}
							}
						}
					}
				}

				// Placed after the radio buttons are set because checking a radio resets the combo
				// to index 0; setting SelectedIndex here also fires
				// compSelectBox_SelectedIndexChanged, which updates compareType. The item order
				// must match this mapping.
				switch (comp)
				{
					case Command.CalcResultTypes.Equals:
						compSelectBox.SelectedIndex = 0;
						break;
					case Command.CalcResultTypes.NotEquals:
						compSelectBox.SelectedIndex = 1;
						break;
					case Command.CalcResultTypes.GreaterThan:
						compSelectBox.SelectedIndex = 2;
						break;
					case Command.CalcResultTypes.LessThan:
						compSelectBox.SelectedIndex = 3;
						break;
					case Command.CalcResultTypes.GreaterThanOrEqualTo:
						compSelectBox.SelectedIndex = 4;
						break;
					case Command.CalcResultTypes.LessThanOrEqualTo:
						compSelectBox.SelectedIndex = 5;
						break;
					default:
						compSelectBox.SelectedIndex = 0;
						break;
				}

				compSelectBox.Invalidate();

				selectDestBox.MakeItems();
			}
			else
			{
				// In the Motion path the destination can't be edited, and the method returns
				// before SetButtonData, leaving programCode untouched.
				selectDestBox.Enabled = false;

				motionNameLabel.Text = selectedMotion.Name;

				// 入力ボタン設定を行う
				buttonTextBox.Text = selectedMotion.ButtonValue.ToString();
				// A nonzero ButtonValue means button mode; zero means analog mode on ADPort 1–4,
				// and any other port number leaves the track bars as they are.
				if (selectedMotion.ButtonValue != 0)
				{
					// ボタンが押された場合
					for (int i = 0; i < 16; i++)
					{

						buttonValue = selectedMotion.ButtonValue & (1 << i);
						if (buttonValue != 0)
						{
							foreach (Control control in buttonGroupBox.Controls)
							{
								if (control is CheckBox)
								{
									CheckBox button = control as CheckBox;
									if (int.Parse(button.Tag as string) == buttonValue)
									{
										button.Checked = true;
									}
								}
							}
						}
					}

					compSelectBox.SelectedIndex = 0;
				}
				else
				{
					// AD変換値で判定する場合
					adRadioButton.Checked = true;
					switch (selectedMotion.ADPort)
					{
						case 1:
							// TrackBar.Value throws ArgumentOutOfRangeException outside 0–127, the
							// range set in InitializeComponent.
							pa1TrackBar.Value = selectedMotion.AdValue;
							adLabel.Text = pa1TrackBar.Tag as string;
							adTextBox.Text = pa1TrackBar.Value.ToString();
							break;
						case 2:
							pa2TrackBar.Value = selectedMotion.AdValue;
							adLabel.Text = pa2TrackBar.Tag as string;
							adTextBox.Text = pa2TrackBar.Value.ToString();
							break;
						case 3:
							pa3TrackBar.Value = selectedMotion.AdValue;
							adLabel.Text = pa3TrackBar.Tag as string;
							adTextBox.Text = pa3TrackBar.Value.ToString();
							break;
						case 4:
							pa4TrackBar.Value = selectedMotion.AdValue;
							adLabel.Text = pa4TrackBar.Tag as string;
							adTextBox.Text = pa4TrackBar.Value.ToString();
							break;
					}

					switch (selectedMotion.CompareType)
					{
						case Command.CalcResultTypes.Equals:
							compSelectBox.SelectedIndex = 0;
							break;
						case Command.CalcResultTypes.NotEquals:
							compSelectBox.SelectedIndex = 1;
							break;
						case Command.CalcResultTypes.GreaterThan:
							compSelectBox.SelectedIndex = 2;
							break;
						case Command.CalcResultTypes.LessThan:
							compSelectBox.SelectedIndex = 3;
							break;
						case Command.CalcResultTypes.GreaterThanOrEqualTo:
							compSelectBox.SelectedIndex = 4;
							break;
						case Command.CalcResultTypes.LessThanOrEqualTo:
							compSelectBox.SelectedIndex = 5;
							break;
						default:
							compSelectBox.SelectedIndex = 0;
							break;
					}
				}
				return;
			}

			// Preselects the destination whose text matches the target of activeActivity's
			// outgoing True line; if several match, the last one wins, and if none match the
			// selection is left as it is.
			selectDestBox.MakeItems();
				if (activeActivity != Flowchart.Activity.ActivityBase.Empty)
			{
					string line = string.Empty;

					foreach (Flowchart.Line l in activeActivity.Lines)
					{
						if (l.From == activeActivity)
						{
						if (l.ConnectMode == Flowchart.Line.ConnectModes.True)
							{
								line = l.To.Text;
							}
						}
					}

					for (int i = 0; i < selectDestBox.Items.Count; i++)
					{
						if (selectDestBox.Items[i].ToString() == line)
						{
							selectDestBox.SelectedIndex = i;
							break;
						}
					}
				}
				// Regenerates programCode from the controls just populated.
				SetButtonData();
		}

		/// <summary>
		/// Trims the typed name and copies it to selectedMotion, so selectedMotion must not be null
		/// when this runs.
		/// </summary>
		private void nameSelectBox_TextUpdate(object sender, EventArgs e)
		{
			if (nameSelectBox.Text != string.Empty)
			{
				string updateName = nameSelectBox.Text.Trim();
				nameSelectBox.Text = updateName;
				selectedMotion.Name = updateName;
			}
		}

		/// <summary>
		/// Sets or clears the checkbox's tag bits in the text box value, e.g. bt 1 with tag 4
		/// checked gives 5, and unchecking gives 1 again; unparsable input counts as 0.
		/// </summary>
		private void Button_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is CheckBox)
			{
				adRadioButton.Checked = false;
				buttonDataRadioButton.Checked = true;
				compSelectBox.SelectedIndex = 0;

				CheckBox check = sender as CheckBox;

				int tag;
				try
				{
					tag = int.Parse(check.Tag as string);
				}
				catch
				{
					tag = 0;
				}
				
				int bt;
				try
				{
					bt = int.Parse(buttonTextBox.Text);
				}
				catch
				{
					bt = 0;
				}

				if (check.Checked)
				{
					bt |= tag;
				}
				else
				{
					bt &= ~tag;
				}

				// Keeps only the low 16 bits, the width of the button word.
				buttonTextBox.Text = ((long)bt & 0xffff).ToString();

				SetButtonData();
				if (selectedMotion != null)
				{
					selectedMotion.ButtonData = (long)bt;
				}
			}
		}

		/// <summary>
		/// Resets the operator to Equals; the index change then rebuilds programCode through
		/// compSelectBox_SelectedIndexChanged.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			compSelectBox.SelectedIndex = 0;
		}

		public string Hint
		{
			get { return hint; }
			set { hint = value; }
		}

		/// <summary>
		/// Rebuilds hint, the status text and both programCode lines from the current mode, the
		/// text box or track bar, and compareType.
		/// </summary>
		private void SetButtonData()
		{
			int buttonValue = 0;
			int adrOffset = 0;
			hint = string.Empty;
			Extensions.Collections.ByteList byteList = new Extensions.Collections.ByteList();
			//! ステータスバー文字列設定
			if (buttonTextBox.Text == string.Empty && adTextBox.Text == string.Empty)
			{
				return;
			}

			// プログラム文字列集
			programCode.Clear();

			// long.Parse throws on text that isn't a number. The mask is cut to 16 bits, and its
			// bytes are swapped after the hint is formatted, so the written bytes come out in the
			// reverse of Int16ToByteArray's order. An offset of 4 targets address 848.
			if (buttonDataRadioButton.Checked && buttonTextBox.Text != string.Empty)
			{
				buttonData = long.Parse(buttonTextBox.Text);
				buttonValue = (int)buttonData & 0xffff;
				byte[] value = Extensions.Converter.ByteConverter.Int16ToByteArray(buttonValue);

				hint = string.Format("Button {0} {1}",
					Command.GetCompareSymbol(compareType),
					buttonValue);
				buttonValue = Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[] { value[1], value[0] });
				adrOffset = 4;
			}
			else if (adRadioButton.Checked)
			{
				if (adLabel.Text == "PA1")
				{
					buttonData = pa1TrackBar.Value << 16;
					buttonValue = pa1TrackBar.Value;
					adrOffset = 6;
				}
				else if (adLabel.Text == "PA2")
				{
					buttonData = pa2TrackBar.Value << 24;
					buttonValue = pa2TrackBar.Value;
					adrOffset = 7;
				}
				else if (adLabel.Text == "PA3")
				{
					// The cast to long comes before the shift because a 32- or 40-bit shift on an
					// int would wrap around.
					buttonData = (long)pa3TrackBar.Value << 32;
					buttonValue = pa3TrackBar.Value;
					adrOffset = 8;
				}
				else if (adLabel.Text == "PA4")
				{
					buttonData = (long)pa4TrackBar.Value << 40;
					buttonValue = pa4TrackBar.Value;
					adrOffset = 9;
				}
				
				hint = string.Format("if {0} {1} {2}",
					adLabel.Text,
					Command.GetCompareSymbol(compareType),
					buttonValue);
			}

			Extensions.Collections.ByteList byteList2 = new Extensions.Collections.ByteList();
			byteList2.Bytes = Extensions.Converter.ByteConverter.Int64ToByteArray(buttonData);
			statusLabel.Text = byteList2.CommaText;
			
			// Button mode writes 2 bytes and analog mode writes 1, giving the 9- and 8-byte lines
			// that Shown tells apart by length.
			if (!adRadioButton.Checked)
			{
				byte[] value = Extensions.Converter.ByteConverter.Int16ToByteArray(buttonValue);
				
				byteList.Bytes = Command.Sub(
					Command.DeviceTypes.COM,
					Command.DeviceTypes.RAM,
					Command.SubstitutionTypes.Dispose,
					0,
					844 + adrOffset,
					0, 0, 2, value);
			}
			else
			{
				byteList.Bytes = Command.Sub(
					Command.DeviceTypes.COM,
					Command.DeviceTypes.RAM,
					Command.SubstitutionTypes.Dispose,
					0,
					844 + adrOffset,
					0, 0, 1, new byte[] { (byte)buttonValue });
			}
			programCode.Add(byteList.CommaText);

			// The second line is the compare-jump using compareType, built with int.MaxValue as
			// the jump argument.
			byteList.Bytes = Command.CompareJump(int.MaxValue, compareType);
			programCode.Add(byteList.CommaText);

			statusLabel.Text = programCode[0];
		}

		/// <summary>
		/// Index -1 matches no case, so compareType keeps its old value, but programCode is still
		/// rebuilt.
		/// </summary>
		private void compSelectBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (compSelectBox.SelectedIndex)
			{
				case 0:
					compareType = Command.CalcResultTypes.Equals;
					break;
				case 1:
					compareType = Command.CalcResultTypes.NotEquals;
					break;
				case 2:
					compareType = Command.CalcResultTypes.GreaterThan;
					break;
				case 3:
					compareType = Command.CalcResultTypes.LessThan;
					break;
				case 4:
					compareType = Command.CalcResultTypes.GreaterThanOrEqualTo;
					break;
				case 5:
					compareType = Command.CalcResultTypes.LessThanOrEqualTo;
					break;
			}

			SetButtonData();
		}

		/// <summary>
		/// Repeats the SelectedIndexChanged mapping so a closed drop-down also commits the
		/// operator.
		/// </summary>
		private void compSelectBox_DropDownClosed(object sender, EventArgs e)
		{
			switch (compSelectBox.SelectedIndex)
			{
				case 0:
					compareType = Command.CalcResultTypes.Equals;
					break;
				case 1:
					compareType = Command.CalcResultTypes.NotEquals;
					break;
				case 2:
					compareType = Command.CalcResultTypes.GreaterThan;
					break;
				case 3:
					compareType = Command.CalcResultTypes.LessThan;
					break;
				case 4:
					compareType = Command.CalcResultTypes.GreaterThanOrEqualTo;
					break;
				case 5:
					compareType = Command.CalcResultTypes.LessThanOrEqualTo;
					break;
			}

			SetButtonData();
		}

		private void ScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			SetButtonData();
		}

		/// <summary>
		/// All four track bars' ValueChanged events lead here and do nothing, so setting Value from
		/// code in Shown or syncTimer_Tick doesn't rebuild programCode.
		/// </summary>
		private void paTrackBar_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Ignored while the sync timer runs. Otherwise the dragged bar becomes the analog source,
		/// its Tag (PA1 to PA4) goes into adLabel, and that is the text SetButtonData matches on.
		/// </summary>
		private void paTrackBar_Scroll(object sender, EventArgs e)
		{
			if (syncTimer.Enabled)
				return;

			if (sender is TrackBar)
			{
				adRadioButton.Checked = true;
				buttonDataRadioButton.Checked = false;

				adLabel.Text = (sender as TrackBar).Tag as string;
				adTextBox.Text = (sender as TrackBar).Value.ToString();

				SetButtonData();
			}
		}

		/// <summary>
		/// Rebuilds programCode after the user commits a destination.
		/// </summary>
		private void selectDestBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SetButtonData();
		}

		#endregion

		/// <summary>
		/// Handles clicks on all 20 button checkboxes and does nothing while sync is on. After the
		/// mask is updated, every box is rechecked as (bt &amp; tag) == tag, so clicking tag 1 then
		/// tag 4 gives 5 and also checks the box tagged 5. Clicking the box tagged 5 from 0 checks
		/// 1 and 4 as well.
		/// </summary>
		private void Button_Click(object sender, EventArgs e)
		{
			if (syncCheckBox.Checked)
				return;

			if (sender is CheckBox)
			{
				adRadioButton.Checked = false;
				buttonDataRadioButton.Checked = true;
				compSelectBox.SelectedIndex = 0;

				CheckBox check = sender as CheckBox;

				int tag;
				int bt;
				// One try block: if the text box isn't numeric, both values become 0, so the click
				// clears every box and writes "0".
				try
				{
					tag = int.Parse(check.Tag as string);
					bt = int.Parse(buttonTextBox.Text);
				}
				catch
				{
					tag = 0;
					bt = 0;
				}

				if (check.Checked)
				{
					bt |= tag;
				}
				else
				{
					bt &= ~tag;
				}

				buttonTextBox.Text = ((long)bt & 0xffff).ToString();

				foreach (Control control in buttonGroupBox.Controls)
				{
					if (control is CheckBox)
					{
						CheckBox btn = control as CheckBox;
						try
						{
							tag = int.Parse(btn.Tag as string);
							btn.Checked = (bt & tag) == tag;
						}
						catch { }
					}
				}

				SetButtonData();
				// The Motion receives bt as computed, before the 16-bit mask that applies only to
				// the text box.
				if (selectedMotion != null)
				{
					selectedMotion.ButtonData = (long)bt;
				}
			}
		}

		/// <summary>
		/// When sync has been unchecked, this tick still runs its read and then the timer stays
		/// off. On success, bytes 2–3 are swapped into the button mask and bytes 4–7 go to PA1–PA4,
		/// matching the 6-byte read from 848.
		/// </summary>
		private void syncTimer_Tick(object sender, EventArgs e)
		{
			if (!syncCheckBox.Checked)
			{
				syncTimer.Enabled = false;
			}

			byte[] ramValue = new byte[9];
			if (Command.Synchronize(rcb4Settings.ComPort, cmd, ref ramValue))
			{
				Extensions.Collections.ByteList recvList = new Extensions.Collections.ByteList(ramValue);
				statusLabel.Text = recvList.CommaText;

				recv_err_counter = 0;
				int inputValue = Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[] { ramValue[3], ramValue[2] });
				foreach (Control control in buttonGroupBox.Controls)
				{
					if (control is CheckBox)
					{
						CheckBox btn = control as CheckBox;
						try
						{
							buttonData = int.Parse(btn.Tag as string);
							btn.Checked = (inputValue & buttonData) == buttonData;
						}
						catch { }
					}
				}

				pa1TrackBar.Value = ramValue[4];
				pa2TrackBar.Value = ramValue[5];
				pa3TrackBar.Value = ramValue[6];
				pa4TrackBar.Value = ramValue[7];
				buttonTextBox.Text = inputValue.ToString();
			}
			else
			{
				recv_err_counter++;
			}

			if (recv_err_counter > 5)
			{
				statusLabel.Text = "Too much error occured.";
				syncTimer.Enabled = false;
			}
		}

		/// <summary>
		/// Sync needs settings and an open port, and otherwise forces the box back off. Unchecking
		/// rebuilds programCode from the last mirrored values and shows them in the status bar; the
		/// timer itself stops on its next tick.
		/// </summary>
		private void syncCheckBox_Click(object sender, EventArgs e)
		{
			if (rcb4Settings == null) { syncCheckBox.Checked = false; return; }
			if (!rcb4Settings.ComPort.IsOpen) { syncCheckBox.Checked = false; return; }

			if (syncCheckBox.Checked)
			{
				syncTimer.Enabled = true;
			}
			else
			{
				SetButtonData();
				statusLabel.Text =
					string.Format("Button: {0} PA: {1} {2} {3} {4}",
					buttonTextBox.Text, pa1TrackBar.Value, pa2TrackBar.Value,
					pa3TrackBar.Value, pa4TrackBar.Value);
			}
		}

		/// <summary>
		/// Marks the outgoing line whose target text equals the chosen destination as True and
		/// every other outgoing line as False; matching is by text, so lines to targets with equal
		/// text all become True. activeActivity must not be null.
		/// </summary>
		private void selectDestBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (selectDestBox.SelectedIndex != -1)
			{
				foreach (Flowchart.Line line in activeActivity.Lines)
				{
					if (line.From == activeActivity)
					{
						if (line.To.Text == selectDestBox.Text)
						{
							line.ConnectMode = Flowchart.Line.ConnectModes.True;
						}
						else
						{
							line.ConnectMode = Flowchart.Line.ConnectModes.False;
						}
					}
				}
			}
		}

		private void ButtonConfigDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
		}

		private void CanselButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		/// <summary>
		/// With UseExitButtonAsOkButton set, closing the dialog in any way except the cancel button
		/// returns OK.
		/// </summary>
		private void ButtonConfigDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ generated code
		/// <summary>
		/// Owns syncTimer, so Dispose also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The checkbox Tags hold the bit values every handler parses, the track bars run 0–127,
		/// and the compSelectBox item order is the one the operator mappings depend on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonConfigDialog));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.CanselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.LRUButton = new System.Windows.Forms.CheckBox();
			this.LLUButton = new System.Windows.Forms.CheckBox();
			this.LLDButton = new System.Windows.Forms.CheckBox();
			this.LRDButton = new System.Windows.Forms.CheckBox();
			this.RDButton = new System.Windows.Forms.CheckBox();
			this.RLButton = new System.Windows.Forms.CheckBox();
			this.RRButton = new System.Windows.Forms.CheckBox();
			this.RRUButton = new System.Windows.Forms.CheckBox();
			this.RLUButton = new System.Windows.Forms.CheckBox();
			this.RLDButton = new System.Windows.Forms.CheckBox();
			this.RRDButton = new System.Windows.Forms.CheckBox();
			this.S1Button = new System.Windows.Forms.CheckBox();
			this.S2Button = new System.Windows.Forms.CheckBox();
			this.S3Button = new System.Windows.Forms.CheckBox();
			this.S4Button = new System.Windows.Forms.CheckBox();
			this.buttonGroupBox = new System.Windows.Forms.GroupBox();
			this.pa3TrackBar = new System.Windows.Forms.TrackBar();
			this.nameSelectBox = new System.Windows.Forms.ComboBox();
			this.pa4TrackBar = new System.Windows.Forms.TrackBar();
			this.pa1TrackBar = new System.Windows.Forms.TrackBar();
			this.pa2TrackBar = new System.Windows.Forms.TrackBar();
			this.adLabel = new System.Windows.Forms.Label();
			this.adRadioButton = new System.Windows.Forms.RadioButton();
			this.buttonDataRadioButton = new System.Windows.Forms.RadioButton();
			this.adTextBox = new System.Windows.Forms.TextBox();
			this.compSelectBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonTextBox = new System.Windows.Forms.TextBox();
			this.RUButton = new System.Windows.Forms.CheckBox();
			this.LRButton = new System.Windows.Forms.CheckBox();
			this.LLButton = new System.Windows.Forms.CheckBox();
			this.LDButton = new System.Windows.Forms.CheckBox();
			this.LUButton = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.syncTimer = new System.Windows.Forms.Timer(this.components);
			this.syncCheckBox = new System.Windows.Forms.CheckBox();
			this.selectDestBox = new Flowchart.SelectDestBox();
			this.label3 = new System.Windows.Forms.Label();
			this.motionNameLabel = new System.Windows.Forms.Label();
			this.statusStrip.SuspendLayout();
			this.buttonGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pa3TrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pa4TrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pa1TrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pa2TrackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip.Name = "statusStrip";
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			// 
			// CanselButton
			// 
			resources.ApplyResources(this.CanselButton, "CanselButton");
			this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanselButton.Name = "CanselButton";
			this.CanselButton.UseVisualStyleBackColor = true;
			this.CanselButton.Click += new System.EventHandler(this.CanselButton_Click);
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// LRUButton
			// 
			resources.ApplyResources(this.LRUButton, "LRUButton");
			this.LRUButton.Name = "LRUButton";
			this.LRUButton.Tag = "5";
			this.LRUButton.UseVisualStyleBackColor = true;
			this.LRUButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LLUButton
			// 
			resources.ApplyResources(this.LLUButton, "LLUButton");
			this.LLUButton.Name = "LLUButton";
			this.LLUButton.Tag = "9";
			this.LLUButton.UseVisualStyleBackColor = true;
			this.LLUButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LLDButton
			// 
			resources.ApplyResources(this.LLDButton, "LLDButton");
			this.LLDButton.Name = "LLDButton";
			this.LLDButton.Tag = "10";
			this.LLDButton.UseVisualStyleBackColor = true;
			this.LLDButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LRDButton
			// 
			resources.ApplyResources(this.LRDButton, "LRDButton");
			this.LRDButton.Name = "LRDButton";
			this.LRDButton.Tag = "6";
			this.LRDButton.UseVisualStyleBackColor = true;
			this.LRDButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RDButton
			// 
			resources.ApplyResources(this.RDButton, "RDButton");
			this.RDButton.Image = global::LanraTro.Properties.Resources.Cross16x16;
			this.RDButton.Name = "RDButton";
			this.RDButton.Tag = "32";
			this.RDButton.UseVisualStyleBackColor = true;
			this.RDButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RLButton
			// 
			resources.ApplyResources(this.RLButton, "RLButton");
			this.RLButton.Image = global::LanraTro.Properties.Resources.Square16x16;
			this.RLButton.Name = "RLButton";
			this.RLButton.Tag = "256";
			this.RLButton.UseVisualStyleBackColor = true;
			this.RLButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RRButton
			// 
			resources.ApplyResources(this.RRButton, "RRButton");
			this.RRButton.Image = global::LanraTro.Properties.Resources.Circle16x16;
			this.RRButton.Name = "RRButton";
			this.RRButton.Tag = "64";
			this.RRButton.UseVisualStyleBackColor = true;
			this.RRButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RRUButton
			// 
			resources.ApplyResources(this.RRUButton, "RRUButton");
			this.RRUButton.Name = "RRUButton";
			this.RRUButton.Tag = "80";
			this.RRUButton.UseVisualStyleBackColor = true;
			this.RRUButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RLUButton
			// 
			resources.ApplyResources(this.RLUButton, "RLUButton");
			this.RLUButton.Name = "RLUButton";
			this.RLUButton.Tag = "272";
			this.RLUButton.UseVisualStyleBackColor = true;
			this.RLUButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RLDButton
			// 
			resources.ApplyResources(this.RLDButton, "RLDButton");
			this.RLDButton.Name = "RLDButton";
			this.RLDButton.Tag = "288";
			this.RLDButton.UseVisualStyleBackColor = true;
			this.RLDButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// RRDButton
			// 
			resources.ApplyResources(this.RRDButton, "RRDButton");
			this.RRDButton.Name = "RRDButton";
			this.RRDButton.Tag = "96";
			this.RRDButton.UseVisualStyleBackColor = true;
			this.RRDButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// S1Button
			// 
			resources.ApplyResources(this.S1Button, "S1Button");
			this.S1Button.Name = "S1Button";
			this.S1Button.Tag = "512";
			this.S1Button.UseVisualStyleBackColor = true;
			this.S1Button.Click += new System.EventHandler(this.Button_Click);
			// 
			// S2Button
			// 
			resources.ApplyResources(this.S2Button, "S2Button");
			this.S2Button.Name = "S2Button";
			this.S2Button.Tag = "1024";
			this.S2Button.UseVisualStyleBackColor = true;
			this.S2Button.Click += new System.EventHandler(this.Button_Click);
			// 
			// S3Button
			// 
			resources.ApplyResources(this.S3Button, "S3Button");
			this.S3Button.Name = "S3Button";
			this.S3Button.Tag = "2048";
			this.S3Button.UseVisualStyleBackColor = true;
			this.S3Button.Click += new System.EventHandler(this.Button_Click);
			// 
			// S4Button
			// 
			resources.ApplyResources(this.S4Button, "S4Button");
			this.S4Button.Name = "S4Button";
			this.S4Button.Tag = "4096";
			this.S4Button.UseVisualStyleBackColor = true;
			this.S4Button.Click += new System.EventHandler(this.Button_Click);
			// 
			// buttonGroupBox
			// 
			resources.ApplyResources(this.buttonGroupBox, "buttonGroupBox");
			this.buttonGroupBox.Controls.Add(this.pa3TrackBar);
			this.buttonGroupBox.Controls.Add(this.nameSelectBox);
			this.buttonGroupBox.Controls.Add(this.pa4TrackBar);
			this.buttonGroupBox.Controls.Add(this.pa1TrackBar);
			this.buttonGroupBox.Controls.Add(this.pa2TrackBar);
			this.buttonGroupBox.Controls.Add(this.adLabel);
			this.buttonGroupBox.Controls.Add(this.adRadioButton);
			this.buttonGroupBox.Controls.Add(this.buttonDataRadioButton);
			this.buttonGroupBox.Controls.Add(this.adTextBox);
			this.buttonGroupBox.Controls.Add(this.compSelectBox);
			this.buttonGroupBox.Controls.Add(this.label2);
			this.buttonGroupBox.Controls.Add(this.buttonTextBox);
			this.buttonGroupBox.Controls.Add(this.S4Button);
			this.buttonGroupBox.Controls.Add(this.S3Button);
			this.buttonGroupBox.Controls.Add(this.S2Button);
			this.buttonGroupBox.Controls.Add(this.S1Button);
			this.buttonGroupBox.Controls.Add(this.RRDButton);
			this.buttonGroupBox.Controls.Add(this.RLDButton);
			this.buttonGroupBox.Controls.Add(this.RLUButton);
			this.buttonGroupBox.Controls.Add(this.RRUButton);
			this.buttonGroupBox.Controls.Add(this.RRButton);
			this.buttonGroupBox.Controls.Add(this.RLButton);
			this.buttonGroupBox.Controls.Add(this.RDButton);
			this.buttonGroupBox.Controls.Add(this.RUButton);
			this.buttonGroupBox.Controls.Add(this.LRDButton);
			this.buttonGroupBox.Controls.Add(this.LLDButton);
			this.buttonGroupBox.Controls.Add(this.LLUButton);
			this.buttonGroupBox.Controls.Add(this.LRUButton);
			this.buttonGroupBox.Controls.Add(this.LRButton);
			this.buttonGroupBox.Controls.Add(this.LLButton);
			this.buttonGroupBox.Controls.Add(this.LDButton);
			this.buttonGroupBox.Controls.Add(this.LUButton);
			this.buttonGroupBox.Name = "buttonGroupBox";
			this.buttonGroupBox.TabStop = false;
			// 
			// pa3TrackBar
			// 
			resources.ApplyResources(this.pa3TrackBar, "pa3TrackBar");
			this.pa3TrackBar.Maximum = 127;
			this.pa3TrackBar.Name = "pa3TrackBar";
			this.pa3TrackBar.Tag = "PA3";
			this.pa3TrackBar.TickFrequency = 10;
			this.pa3TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.pa3TrackBar.Scroll += new System.EventHandler(this.paTrackBar_Scroll);
			this.pa3TrackBar.ValueChanged += new System.EventHandler(this.paTrackBar_ValueChanged);
			// 
			// nameSelectBox
			// 
			resources.ApplyResources(this.nameSelectBox, "nameSelectBox");
			this.nameSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nameSelectBox.FormattingEnabled = true;
			this.nameSelectBox.Name = "nameSelectBox";
			// 
			// pa4TrackBar
			// 
			resources.ApplyResources(this.pa4TrackBar, "pa4TrackBar");
			this.pa4TrackBar.Maximum = 127;
			this.pa4TrackBar.Name = "pa4TrackBar";
			this.pa4TrackBar.Tag = "PA4";
			this.pa4TrackBar.TickFrequency = 10;
			this.pa4TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.pa4TrackBar.Scroll += new System.EventHandler(this.paTrackBar_Scroll);
			this.pa4TrackBar.ValueChanged += new System.EventHandler(this.paTrackBar_ValueChanged);
			// 
			// pa1TrackBar
			// 
			resources.ApplyResources(this.pa1TrackBar, "pa1TrackBar");
			this.pa1TrackBar.Maximum = 127;
			this.pa1TrackBar.Name = "pa1TrackBar";
			this.pa1TrackBar.Tag = "PA1";
			this.pa1TrackBar.TickFrequency = 10;
			this.pa1TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.pa1TrackBar.Scroll += new System.EventHandler(this.paTrackBar_Scroll);
			this.pa1TrackBar.ValueChanged += new System.EventHandler(this.paTrackBar_ValueChanged);
			// 
			// pa2TrackBar
			// 
			resources.ApplyResources(this.pa2TrackBar, "pa2TrackBar");
			this.pa2TrackBar.Maximum = 127;
			this.pa2TrackBar.Name = "pa2TrackBar";
			this.pa2TrackBar.Tag = "PA2";
			this.pa2TrackBar.TickFrequency = 10;
			this.pa2TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.pa2TrackBar.Scroll += new System.EventHandler(this.paTrackBar_Scroll);
			this.pa2TrackBar.ValueChanged += new System.EventHandler(this.paTrackBar_ValueChanged);
			// 
			// adLabel
			// 
			resources.ApplyResources(this.adLabel, "adLabel");
			this.adLabel.Name = "adLabel";
			// 
			// adRadioButton
			// 
			resources.ApplyResources(this.adRadioButton, "adRadioButton");
			this.adRadioButton.Name = "adRadioButton";
			this.adRadioButton.UseVisualStyleBackColor = true;
			this.adRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// buttonDataRadioButton
			// 
			resources.ApplyResources(this.buttonDataRadioButton, "buttonDataRadioButton");
			this.buttonDataRadioButton.Checked = true;
			this.buttonDataRadioButton.Name = "buttonDataRadioButton";
			this.buttonDataRadioButton.TabStop = true;
			this.buttonDataRadioButton.UseVisualStyleBackColor = true;
			this.buttonDataRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// adTextBox
			// 
			resources.ApplyResources(this.adTextBox, "adTextBox");
			this.adTextBox.Name = "adTextBox";
			// 
			// compSelectBox
			// 
			resources.ApplyResources(this.compSelectBox, "compSelectBox");
			this.compSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.compSelectBox.FormattingEnabled = true;
			this.compSelectBox.Items.AddRange(new object[] {
            resources.GetString("compSelectBox.Items"),
            resources.GetString("compSelectBox.Items1"),
            resources.GetString("compSelectBox.Items2"),
            resources.GetString("compSelectBox.Items3"),
            resources.GetString("compSelectBox.Items4"),
            resources.GetString("compSelectBox.Items5")});
			this.compSelectBox.Name = "compSelectBox";
			this.compSelectBox.SelectedIndexChanged += new System.EventHandler(this.compSelectBox_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonTextBox
			// 
			resources.ApplyResources(this.buttonTextBox, "buttonTextBox");
			this.buttonTextBox.Name = "buttonTextBox";
			// 
			// RUButton
			// 
			resources.ApplyResources(this.RUButton, "RUButton");
			this.RUButton.Name = "RUButton";
			this.RUButton.Tag = "16";
			this.RUButton.UseVisualStyleBackColor = true;
			this.RUButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LRButton
			// 
			resources.ApplyResources(this.LRButton, "LRButton");
			this.LRButton.Image = global::LanraTro.Properties.Resources.E;
			this.LRButton.Name = "LRButton";
			this.LRButton.Tag = "4";
			this.LRButton.UseVisualStyleBackColor = true;
			this.LRButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LLButton
			// 
			resources.ApplyResources(this.LLButton, "LLButton");
			this.LLButton.Image = global::LanraTro.Properties.Resources.W;
			this.LLButton.Name = "LLButton";
			this.LLButton.Tag = "8";
			this.LLButton.UseVisualStyleBackColor = true;
			this.LLButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LDButton
			// 
			resources.ApplyResources(this.LDButton, "LDButton");
			this.LDButton.Image = global::LanraTro.Properties.Resources.S;
			this.LDButton.Name = "LDButton";
			this.LDButton.Tag = "2";
			this.LDButton.UseVisualStyleBackColor = true;
			this.LDButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// LUButton
			// 
			resources.ApplyResources(this.LUButton, "LUButton");
			this.LUButton.Image = global::LanraTro.Properties.Resources.N;
			this.LUButton.Name = "LUButton";
			this.LUButton.Tag = "1";
			this.LUButton.UseVisualStyleBackColor = true;
			this.LUButton.Click += new System.EventHandler(this.Button_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// syncTimer
			// 
			this.syncTimer.Interval = 250;
			this.syncTimer.Tick += new System.EventHandler(this.syncTimer_Tick);
			// 
			// syncCheckBox
			// 
			resources.ApplyResources(this.syncCheckBox, "syncCheckBox");
			this.syncCheckBox.Image = global::LanraTro.Properties.Resources.RepeatHS;
			this.syncCheckBox.Name = "syncCheckBox";
			this.syncCheckBox.UseVisualStyleBackColor = true;
			this.syncCheckBox.Click += new System.EventHandler(this.syncCheckBox_Click);
			// 
			// selectDestBox
			// 
			resources.ApplyResources(this.selectDestBox, "selectDestBox");
			this.selectDestBox.BaseActivity = null;
			this.selectDestBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectDestBox.FormattingEnabled = true;
			this.selectDestBox.Name = "selectDestBox";
			this.selectDestBox.SelectedIndexChanged += new System.EventHandler(this.selectDestBox_SelectedIndexChanged);
			this.selectDestBox.SelectionChangeCommitted += new System.EventHandler(this.selectDestBox_SelectionChangeCommitted);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// motionNameLabel
			// 
			resources.ApplyResources(this.motionNameLabel, "motionNameLabel");
			this.motionNameLabel.Name = "motionNameLabel";
			// 
			// ButtonConfigDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.motionNameLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.selectDestBox);
			this.Controls.Add(this.syncCheckBox);
			this.Controls.Add(this.buttonGroupBox);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ButtonConfigDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ButtonConfigDialog_FormClosing);
			this.Load += new System.EventHandler(this.ButtonConfigDialog_Load);
			this.Shown += new System.EventHandler(this.ButtonConfigDialog_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.buttonGroupBox.ResumeLayout(false);
			this.buttonGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pa3TrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pa4TrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pa1TrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pa2TrackBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
