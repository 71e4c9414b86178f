/*
 * Builds a single program line that moves a value read from a RAM address either to the COM port
 * or into a counter or user-data slot. When the dialog is shown, it fills the servo and A/D lists
 * from Rcb4Settings. If ProgramCode holds exactly one line, it decodes that line to preselect the
 * source and destination. Every selection ends in SetCommand, which turns the chosen source and
 * destination into addresses and a byte width, asks Command for the bytes, and replaces
 * ProgramCode and Hint. The suspend flag keeps SetCommand idle while Shown restores selections,
 * and isCancel lets FormClosing tell the Cancel button apart from other ways of closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Dialog that builds a command reading a value from RAM.
	/// </summary>
	public partial class GetValueDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Serves as both input and output: Shown decodes it only when it holds exactly one line,
		/// and SetCommand replaces its whole contents with one comma-text line, but only when a
		/// command was actually built.
		/// </summary>
		public StringList ProgramCode
		{
			get
			{
				return this.programCode;
			}
			set
			{
				this.programCode = value;
			}
		}
		StringList programCode = new StringList();

		public Rcb4 Rcb4Settings
		{
			get
			{
				return this.rcb4Settings;
			}
			set
			{
				this.rcb4Settings = value;
			}
		}
		/// <summary>
		/// Must be set before the form loads, because Load reads DisplayFont from it and
		/// FormClosing reads UseExitButtonAsOkButton from it.
		/// </summary>
		Rcb4 rcb4Settings;
		/// <summary>
		/// True while Shown restores the source selection, so the SetCommand calls made by the
		/// triggered SelectedIndexChanged handlers return at once instead of rebuilding ProgramCode
		/// halfway through.
		/// </summary>
		private bool suspend;
		/// <summary>
		/// Set only by the Cancel button's click handler and never cleared.
		/// </summary>
		private bool isCancel = false;

		public GetValueDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Font = SystemInformation.MenuFont;
		}

		private void GetValue_Shown(object sender, System.EventArgs e)
		{
			if(rcb4Settings == null)
			{
				return;
			}

			// The same names go into the three servo boxes in the same order, so a servo has the
			// same index in each of them.
			foreach(string key in rcb4Settings.ServoConfigParams.AllKeys)
			{
				servoSelectBox.Items.Add((rcb4Settings.ServoConfigParams[key] as ServoItem).Name);
				trimSelectBox.Items.Add((rcb4Settings.ServoConfigParams[key] as ServoItem).Name);
				currentPosSelectBox.Items.Add((rcb4Settings.ServoConfigParams[key] as ServoItem).Name);
			}
			adrSelectBox.Items.AddRange(rcb4Settings.GetADPortNames());
			adcSelectBox.Items.AddRange(rcb4Settings.GetADPortNames());

			if(ProgramCode.Count == 1)
			{
				var pcode = new ByteList() { CommaText = ProgramCode[0]};

				// The source address comes from the bytes that pcode[6, 2] selects, and the
				// destination address from pcode[3, 3].
				var	ref1Addr = ByteConverter.ByteArrayToInt(pcode[6, 2]);
				var ref2Addr = ByteConverter.ByteArrayToInt(pcode[3, 3]);
				var size = pcode[8];

				suspend = true;
				if(ref1Addr >= 12 && ref1Addr <= 32) // A/D
				{
					// A/D sources sit at even addresses from 12 to 32; for example, 16 gives (16 -
					// 12) / 2 = 2, the third entry.
					adrSelectBox.SelectedIndex = (ref1Addr - 12) / 2;
				}
				else if(ref1Addr >= 34 && ref1Addr <= 54) // VR
				{
					// Same two-byte spacing from 34; for example, 38 selects index 2.
					adcSelectBox.SelectedIndex = (ref1Addr - 34) / 2;
				}
				else if(ref1Addr >= 144 && ref1Addr < (144 + 100 * 7))
				{
					// Each servo's block is matched by its offset from RamAddress: +4 means
					// position, +6 means current position and +2 means trim. The name found there
					// is then looked up to get the box index.
					foreach(ServoItem settings in rcb4Settings.ServoConfigParams.AllValues)
					{
						if(ref1Addr == (settings.RamAddress + 4))
						{
							for(int i=0; i<servoSelectBox.Items.Count; i++)
							{
								if(servoSelectBox.Items[i].ToString() == settings.Name)
								{
									servoSelectBox.SelectedIndex = i;
									break;
								}
							}
						}
						else if(ref1Addr == (settings.RamAddress + 6))
						{
							for(int i=0; i<currentPosSelectBox.Items.Count; i++)
							{
								if(currentPosSelectBox.Items[i].ToString() == settings.Name)
								{
									currentPosSelectBox.SelectedIndex = i;
									break;
								}
							}
						}
						else if(ref1Addr == (settings.RamAddress + 2))
						{
							for(int i=0; i<trimSelectBox.Items.Count; i++)
							{
								if(trimSelectBox.Items[i].ToString() == settings.Name)
								{
									trimSelectBox.SelectedIndex = i;
									break;
								}
							}
						}
					}
				}
				else if( ref1Addr == 848 )
				{
					buttonRadioButton.Checked = true;
				}
				else if( ref1Addr == 850 )
				{
					pa1RadioButton.Checked = true;
				}
				else if( ref1Addr == 851 )
				{
					pa2RadioButton.Checked = true;
				}
				else if( ref1Addr == 852 )
				{
					pa3RadioButton.Checked = true;
				}
				else if( ref1Addr == 853 )
				{
					pa4RadioButton.Checked = true;
				}
				else if(ref1Addr >= 1111 && ref1Addr < 1121)
				{
					// Counters take one byte each from 1111 to 1120; for example, 1113 selects
					// index 2.
					counterSelectBox.SelectedIndex = (ref1Addr - 1111);
				}
				else if(ref1Addr >= 1122 && ref1Addr < 1162)
				{
					// User data takes two bytes each from 1122 to 1161; for example, 1126 selects
					// index 2.
					userDataSelectBox.SelectedIndex = (ref1Addr - 1122) / 2;
				}

				// Cleared before the destination is restored, so selecting the output finally runs
				// SetCommand, which rebuilds the line from the restored choices. An address of 0
				// stands for COM.
				suspend = false;
				if(ref2Addr == 0)
				{
					outputComRadioButton.Checked = true;
				}
				else if(ref2Addr >= 1111 && ref2Addr < 1121)
				{
					outputCounterSelectBox.SelectedIndex = (ref2Addr - 1111);
				}
				else if(ref2Addr >= 1122 && ref2Addr < 1162)
				{
					outputUserDataSelectBox.SelectedIndex = (ref2Addr - 1122) / 2;
				}
			}
		}
		string hint = string.Empty;
		public string Hint
		{
			get
			{
				return this.hint;
			}
			set
			{
				this.hint = value;
			}
		}

		/// <summary>
		/// Resolves the source to an address and width, then the destination. It writes
		/// ProgramCode, the status label and Hint only when Command returned bytes.
		/// </summary>
		private void SetCommand()
		{
			if(suspend)
			{
				return;
			}

			var pRam = new ByteList();
			var ref1Addr = -1;
			var ram1Byte = (byte)0;
			// Cleared up front, so any early return below leaves Hint empty while ProgramCode
			// keeps its previous line.
			this.hint = string.Empty;

			var hintBuff1 = string.Empty;
			var hintBuff2 = string.Empty;

			if(posRadioButton.Checked)
			{
				foreach(ServoItem settings in rcb4Settings.ServoConfigParams.AllValues)
				{
					if(settings.Name == servoSelectBox.Text)
					{
						// Two-byte read at the servo's RamAddress + 4; Shown uses the same offsets
						// to decode, so the two must change together.
						ref1Addr = settings.RamAddress + 4;
						ram1Byte = 2;
						break;
					}
				}
				hintBuff1 = "Position: " + servoSelectBox.Text;
			}
			else if(currentPosRadioButton.Checked)
			{
				foreach(ServoItem settings in rcb4Settings.ServoConfigParams.AllValues)
				{
					if(settings.Name == currentPosSelectBox.Text)
					{
						ref1Addr = settings.RamAddress + 6;
						ram1Byte = 2;
						break;
					}
				}
				hintBuff1 = "Current Position: " + currentPosSelectBox.Text;
			}
			else if(trimRadioButton.Checked)
			{
				foreach(ServoItem settings in rcb4Settings.ServoConfigParams.AllValues)
				{
					if(settings.Name == trimSelectBox.Text)
					{
						ref1Addr = settings.RamAddress + 2;
						ram1Byte = 2;
						break;
					}
				}
				hintBuff1 = "Trim: " + trimSelectBox.Text;
			}
			else if(adrRadioButton.Checked)
			{
				ref1Addr = rcb4Settings.GetADRefAddressByADPortName(adrSelectBox.Text);
				ram1Byte = 2;
				hintBuff1 = adrSelectBox.Text;
			}
			else if(adcRadioButton.Checked)
			{
				ref1Addr = rcb4Settings.GetADAddressByADPortName(adcSelectBox.Text);
				ram1Byte = 2;
				hintBuff1 = adcSelectBox.Text;
			}
			else if(buttonRadioButton.Checked)
			{
				// The fixed button and PA addresses match the ones Shown decodes; the button is
				// read as two bytes and each PA port as one.
				ref1Addr = 848;	// 00 03 50
				ram1Byte = 2;
				hintBuff1 = "Button";
			}
			else if(pa1RadioButton.Checked)
			{
				ref1Addr = 850;	// 00 03 52
				ram1Byte = 1;
				hintBuff1 = "PA1";
			}
			else if(pa2RadioButton.Checked)
			{
				ref1Addr = 851;	// 00 03 53
				ram1Byte = 1;
				hintBuff1 = "PA2";
			}
			else if(pa3RadioButton.Checked)
			{
				ref1Addr = 852;	// 00 03 54
				ram1Byte = 1;
				hintBuff1 = "PA3";
			}
			else if(pa4RadioButton.Checked)
			{
				ref1Addr = 853;	// 00 03 55
				ram1Byte = 1;
				hintBuff1 = "PA4";
			}
			else if(counterRadioButton.Checked)
			{
				if(counterSelectBox.SelectedIndex != -1)
				{
					// For example, index 3 gives 1114; with nothing selected, ref1Addr stays -1
					// and the check below returns.
					ref1Addr = counterSelectBox.SelectedIndex + 1111;
				}
				ram1Byte = 1;
				hintBuff1 = counterSelectBox.Text;
			}
			else if(userDataRadioButton.Checked)
			{
				if(userDataSelectBox.SelectedIndex != -1)
				{
					// For example, index 3 gives 3 * 2 + 1122 = 1128.
					ref1Addr = userDataSelectBox.SelectedIndex * 2 + 1122;
				}
				ram1Byte = 2;
				hintBuff1 = userDataSelectBox.Text;
			}

			// A servo name that matched nothing, or an empty counter or user-data choice, stops
			// here.
			if(ref1Addr == -1 || ram1Byte == 0)
			{
				return;
			}

			if(outputComRadioButton.Checked)
			{
				pRam.Bytes = (Command.MoveRamToCom(ref1Addr, ram1Byte));
				hintBuff2 = "COM";
			}
			else if(outputCounterRadioButton.Checked)
			{
				// With no slot selected, pRam stays empty and the Count check below returns.
				if(outputCounterSelectBox.SelectedIndex != -1)
				{
					var ref2Addr = outputCounterSelectBox.SelectedIndex + 1111;
					pRam.Bytes = (Command.MoveRamToRam(ref1Addr, ref2Addr, ram1Byte));
				}
				hintBuff2 = outputCounterSelectBox.Text;
			}
			else if(outputUserDataRadioButton.Checked)
			{
				if(outputUserDataSelectBox.SelectedIndex != -1)
				{
					var ref2Addr = outputUserDataSelectBox.SelectedIndex * 2 + 1122;
					pRam.Bytes = (Command.MoveRamToRam(ref1Addr, ref2Addr, ram1Byte));
				}
				hintBuff2 = outputUserDataSelectBox.Text;
			}
			if(pRam.Count == 0)
			{
				return;
			}

			programCode.Clear();
			programCode.Add(pRam.CommaText);
			statusLabel.Text = programCode[0];

			// For example, a servo named S1 sent to COM gives "Position: S1 >> COM".
			this.hint = string.Format("{0} >> {1}",hintBuff1 , hintBuff2 );
		}

		/// <summary>
		/// Checking the radio button only fires CheckedChanged if it was unchecked, so SetCommand
		/// is also called directly to rebuild after a change of item. The -1 guard ignores cleared
		/// selections.
		/// </summary>
		private void servoSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(servoSelectBox.SelectedIndex != -1)
			{
				posRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void currentPosSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (currentPosSelectBox.SelectedIndex != -1)
			{
				currentPosRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void trimSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(trimSelectBox.SelectedIndex != -1)
			{
				trimRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void adrSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(adrSelectBox.SelectedIndex != -1)
			{
				adrRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void adcSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(adcSelectBox.SelectedIndex != -1)
			{
				adcRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void counterSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(counterSelectBox.SelectedIndex != -1)
			{
				counterRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void userDataSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(userDataSelectBox.SelectedIndex != -1)
			{
				userDataRadioButton.Checked = true;
				SetCommand();
			}
		}

		/// <summary>
		/// Tag 1 marks one-byte sources, which may only go to a counter; Tag 2 marks two-byte
		/// sources, which may only go to user data. Tag 0 changes nothing. Output buttons carry
		/// tags too, so checking the counter output also disables the user-data output. A tag that
		/// does not parse returns without building a command.
		/// </summary>
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			var rb = sender as RadioButton;
			if(rb.Checked)
			{
				try
				{
					switch(int.Parse(rb.Tag.ToString()))
					{
						case 1:
							outputUserDataRadioButton.Enabled = false;
							outputCounterRadioButton.Enabled = true;
							break;
						case 2:
							outputUserDataRadioButton.Enabled = true;
							outputCounterRadioButton.Enabled = false;
							break;
					}
				}
				catch
				{
					return;
				}

				SetCommand();
			}
		}

		private void outputCounterSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(outputCounterSelectBox.SelectedIndex != -1)
			{
				outputCounterRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void outputUserDataSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(outputUserDataSelectBox.SelectedIndex != -1)
			{
				outputUserDataRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void GetValueDialog_Load(object sender, System.EventArgs e)
		{
			// Replaces the menu font set in the constructor.
			this.Font = this.rcb4Settings.DisplayFont;
		}

		private void CanselButton_Click(object sender, EventArgs e)
		{
			this.isCancel = true;
		}

		private void GetValueDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With this setting on, any close other than the Cancel button, such as the title-bar
			// close, returns OK, so the built line counts as accepted.
			if(rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
