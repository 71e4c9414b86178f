/*
 * Builds one arithmetic command for a servo controller. The user picks a target (a servo's
 * position, trim or mix value, an AD reference, a PA port, a counter or a user parameter), an
 * operator, and a counter or parameter source. SetCommand turns these into one or three command
 * lines, stored as comma-separated byte text in programCode. On Shown, existing one- or three-line
 * code is decoded back into selections while the suspend flag blocks SetCommand. The write button
 * sends the lines over the controller's COM port and shows the value in the reply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Extensions.Collections;
using LanraTro.Rcb4.Ics;
using Extensions.Converter;
using LanraTro.Properties;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// State comes in through Rcb4Settings and ProgramCode and goes out through ProgramCode and
	/// Hint; nothing is sent to the device except from the write button.
	/// </summary>
	public class UserCalcDialog : Form
	{
		#region 変数

		/// <summary>
		/// Supplies the servo list, AD port names, COM port, display font and exit-button setting;
		/// Load and FormClosing use it with no null check, while Shown returns early when it is
		/// null.
		/// </summary>
		private Rcb4 rcb4Settings;
		/// <summary>
		/// Holds one or three command lines; the Shown decoder and the write button act only on
		/// counts of 1 or 3.
		/// </summary>
		private StringList programCode = new StringList();
		/// <summary>
		/// True while Shown sets combo boxes from decoded code; each assignment fires a change
		/// handler, and SetCommand returns early so the half-restored state does not overwrite
		/// programCode.
		/// </summary>
		private bool suspend;
		/// <summary>
		/// Readable summary of the last built command; SetCommand clears it on every call,
		/// suspended ones included, and sets it only once a command is built.
		/// </summary>
		private string hint;
		/// <summary>
		/// Read in FormClosing, so that closing by any route other than the cancel button can count
		/// as OK.
		/// </summary>
		private bool isCancel = false;	// キャンセルボタンがクリックされたか否か

		#endregion

		public UserCalcDialog()
		{
			//
			// デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#region プロパティ

		/// <summary>
		/// The setter swaps the list reference, but SetCommand clears and refills the current list,
		/// so a list assigned here is changed in place.
		/// </summary>
		public StringList ProgramCode
		{
			get { return this.programCode; }
			set { this.programCode = value; }
		}

		public Rcb4 Rcb4Settings
		{
			get { return this.rcb4Settings; }
			set { this.rcb4Settings = value; }
		}

		public string Hint
		{
			get { return this.hint; }
			set { this.hint = value; }
		}

		#endregion

		#region イベント

		/// <summary>
		/// Lists only servos in Normal or Extern mode, with the same names in the same order in all
		/// four servo boxes. Three lines: source address from bytes 6–7 of the second line, target
		/// and operator from the third. One line: all three from that line.
		/// </summary>
		private void UserCalcDialog_Shown( object sender, EventArgs e )
		{
			if( rcb4Settings == null ) {
				return;
			}

			// BeginUpdate holds off redrawing until every name is added.
			posSelectBox.BeginUpdate();
			trimSelectBox.BeginUpdate();
			mix1SelectBox.BeginUpdate();
			mix2SelectBox.BeginUpdate();
			foreach( ServoItem servoItem in rcb4Settings.ServoConfigParams.AllValues ) {
				if( servoItem.Mode == ICSBase.Modes.Normal ||
					servoItem.Mode == ICSBase.Modes.Extern ) {
					posSelectBox.Items.Add( servoItem.Name );
					trimSelectBox.Items.Add( servoItem.Name );
					mix1SelectBox.Items.Add( servoItem.Name );
					mix2SelectBox.Items.Add( servoItem.Name );
				}
			}
			posSelectBox.EndUpdate();
			trimSelectBox.EndUpdate();
			mix1SelectBox.EndUpdate();
			mix2SelectBox.EndUpdate();

			// Box order fixes the address: AD index i maps to 12 + 2*i, so index 2 is address 16.
			adrSelectBox.Items.AddRange( rcb4Settings.GetADPortNames() );

			// 外部記号設定関連に設定されている設定を読み込む
			if( programCode.Count == 1 || programCode.Count == 3 ) {
				ByteList bs = new ByteList();
				try {
					// -1 means not decoded; a source outside the counter and parameter ranges
					// leaves index at -1 and selects no source.
					int adrs = -1, code = -1;
					// Must be set before any SelectedIndex assignment below, because each one
					// raises a handler that calls SetCommand.
					suspend = true;

					if( programCode.Count == 3 ) {
						bs.CommaText = programCode[1];
						try {
							// bs[6, 2] takes the two bytes at offset 6; if this throws, the method
							// returns without restoring anything.
							code = ByteConverter.ByteArrayToInt( bs[6, 2] );
						}
						catch {
							return;
						}

						bs.CommaText = programCode[2];
					}
					else if( programCode.Count == 1 ) {
						bs.CommaText = programCode[0];
						try {
							code = ByteConverter.ByteArrayToInt( bs[6, 2] );
						}
						catch {
							return;
						}
					}

					// Bytes 3–4 hold the target address, which picks the branch below.
					adrs = ByteConverter.ByteArrayToInt32( bs[3, 2] );

					int index = -1;
					// Counters are 1 apart from 1111, parameters 2 apart from 1122: source 1115
					// gives counter index 4; source 1126 gives parameter index (1126 - 1122) / 2 =
					// 2.
					if( code >= 1111 && code < 1122 ) {
						index = code - 1111;
					}
					else if( code >= 1122 && code < 1162 ) {
						index = (code - 1122) / 2;
					}

					if( adrs >= 12 && adrs <= 34 ) {
						// Inverse of SetCommand's AD mapping: address 16 gives (16 - 12) / 2 = 2.
						adrSelectBox.SelectedIndex = ( adrs - 12 ) / 2;
						if( code >= 1111 && code < 1122 ) {
							counterComboBox.SelectedIndex = index;
						}
						else if( code >= 1122 && code < 1162 ) {
							paramComboBox.SelectedIndex = index;
						}
					}
					else if( adrs >= 144 && adrs < 844 ) {
						// g0~gAを検索して表示
						foreach( ServoItem servoItem in rcb4Settings.ServoConfigParams.AllValues ) {
							if( adrs == ( servoItem.RamAddress + 6 ) ) {
								for( int n = 0; n < posSelectBox.Items.Count; n++ ) {
									if( posSelectBox.Items[n].ToString() == servoItem.Name ) {
										posSelectBox.SelectedIndex = n;
										if( code >= 1111 && code < 1122 ) {
											counterComboBox.SelectedIndex = index;
										}
										else if( code >= 1122 && code < 1162 ) {
											paramComboBox.SelectedIndex = index;
										}
										break;
									}
								}
								// Leaves the servo scan once a box has a selection.
								if( posSelectBox.SelectedIndex != -1 ) {
									break;
								}
							}
							else if( adrs == ( servoItem.RamAddress + 2 ) ) {
								for( int n = 0; n < trimSelectBox.Items.Count; n++ ) {
									if( trimSelectBox.Items[n].ToString() == servoItem.Name ) {
										trimSelectBox.SelectedIndex = n;
										if( code >= 1111 && code < 1122 ) {
											counterComboBox.SelectedIndex = index;
										}
										else if( code >= 1122 && code < 1162 ) {
											paramComboBox.SelectedIndex = index;
										}
										break;
									}
								}
								if( trimSelectBox.SelectedIndex != -1 ) {
									break;
								}
							}
							else if( adrs == ( servoItem.RamAddress + 16 ) ) {
								for( int n = 0; n < trimSelectBox.Items.Count; n++ ) {
									if( mix1SelectBox.Items[n].ToString() == servoItem.Name ) {
										mix1SelectBox.SelectedIndex = n;
										// Mix targets take only a counter source, so a parameter
										// source is not restored here.
										if( code >= 1111 && code < 1122 ) {
											counterComboBox.SelectedIndex = index;
										}
										break;
									}
								}
								if( mix1SelectBox.SelectedIndex != -1 ) {
									break;
								}
							}
							else if( adrs == ( servoItem.RamAddress + 19 ) ) {
								for( int n = 0; n < trimSelectBox.Items.Count; n++ ) {
									if( mix2SelectBox.Items[n].ToString() == servoItem.Name ) {
										mix2SelectBox.SelectedIndex = n;
										if( code >= 1111 && code < 1122 ) {
											counterComboBox.SelectedIndex = index;
										}
										break;
									}
								}
								if( mix2SelectBox.SelectedIndex != -1 ) {
									break;
								}
							}
						}
					}
					else if( adrs >= 850 && adrs <= 853 ) {
						// PA ports use addresses 850–853 in box order.
						paSelectBox.SelectedIndex = adrs - 850;
						paRadioButton.Checked = true;
						if( code >= 1111 && code < 1122 ) {
							counterComboBox.SelectedIndex = index;
						}
					}
					else if( adrs >= 1111 && adrs <= 1121 ) {
						// Counter targets: 1111 gives index 0, 1120 gives index 9.
						counterSelectBox.SelectedIndex = adrs - 1111;
						if( code >= 1111 && code < 1122 ) {
							counterComboBox.SelectedIndex = index;
						}
					}
					else if( adrs >= 1122 && adrs <= 1162 ) {
						// User parameters are two apart from 1122: 1130 gives index 4.
						userParamSelectBox.SelectedIndex = ( adrs - 1122 ) / 2;
						if( code >= 1111 && code < 1122 ) {
							counterComboBox.SelectedIndex = index;
						}
						else if( code >= 1122 && code < 1162 ) {
							paramComboBox.SelectedIndex = index;
						}
					}

					// Byte 1 of the target line is the command code; operator box positions 0–4
					// stand for add, subtract, multiply, divide and mod.
					switch( bs[1] ) {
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
					}
				}
				catch {
				}
				// Re-enables SetCommand after the outer try, whether decoding finished or the
				// outer catch swallowed an exception.
				suspend = false;
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// A counter index becomes 1111 + index: index 3 gives 1114. -1 (no selection) stays -1, so
		/// SetCommand stops.
		/// </summary>
		private int GetCounterAddress( int index )
		{
			if( index == -1 ) {
				return -1;
			}
			return index + 1111;
		}

		/// <summary>
		/// Parameters step by two from 1122: index 3 gives 1128; -1 stays -1.
		/// </summary>
		private int GetParameterAddress( int index )
		{
			if( index == -1 ) {
				return -1;
			}
			return index * 2 + 1122;
		}

		/// <summary>
		/// Rebuilds programCode from the controls. The checked radio button selects one target
		/// branch, which sets the target address, source address and hint text. A missing operator,
		/// target or source, or an unknown operator symbol, returns early and leaves programCode
		/// unchanged.
		/// </summary>
		private void SetCommand()
		{
			this.hint = string.Empty;

			if( suspend ) {
				return;
			}

			if( operatorSelectBox.SelectedIndex == -1 ) {
				return;
			}

			// adr_dest stays -1 if the chosen box has no selection or no servo has the shown name.
			int adr_dest = -1;
			string param = string.Empty;
			string item = string.Empty;
			string val = string.Empty;
			int adr_src = 0;

			// 対象を抽出する
			if( posRadioButton.Checked ) {
				if( posSelectBox.SelectedIndex != -1 ) {
					// Finds the servo by displayed name to get its RamAddress. Position, trim, AD
					// and user-parameter targets take a counter or parameter source, per
					// calcCounterRadioButton.
					foreach( ServoItem servoItem in rcb4Settings.ServoConfigParams.AllValues ) {
						if( servoItem.Name == posSelectBox.Text ) {
							adr_dest = servoItem.RamAddress + 6;	// 現在位置
							val = "Position";
							item = posSelectBox.Text;
							adr_src = calcCounterRadioButton.Checked ? GetCounterAddress( counterComboBox.SelectedIndex )
									: GetParameterAddress( paramComboBox.SelectedIndex );
							param = calcCounterRadioButton.Checked ? counterComboBox.Text : paramComboBox.Text;
							break;
						}
					}
				}
			}
			else if( trimRadioButton.Checked ) {
				if( trimSelectBox.SelectedIndex != -1 ) {
					foreach( ServoItem servoItem in rcb4Settings.ServoConfigParams.AllValues ) {
						if( servoItem.Name == trimSelectBox.Text ) {
							// Trim is at RamAddress + 2.
							adr_dest = servoItem.RamAddress + 2;
							val = "Trim";
							item = trimSelectBox.Text;
							adr_src = calcCounterRadioButton.Checked ? GetCounterAddress( counterComboBox.SelectedIndex )
									: GetParameterAddress( paramComboBox.SelectedIndex );
							param = calcCounterRadioButton.Checked ? counterComboBox.Text : paramComboBox.Text;
							break;
						}
					}
				}
			}
			else if( mix1RadioButton.Checked ) {
				if( mix1SelectBox.SelectedIndex != -1 ) {
					foreach( ServoItem servoItem in rcb4Settings.ServoConfigParams.AllValues ) {
						if( servoItem.Name == mix1SelectBox.Text ) {
							// Mix1 is at RamAddress + 16 and always takes a counter source,
							// whatever the source radio shows.
							adr_dest = servoItem.RamAddress + 16;
							val = "Mix1";
							item = mix1SelectBox.Text;
							adr_src = GetCounterAddress( counterComboBox.SelectedIndex );
							param = counterComboBox.Text;
							break;
						}
					}
				}
			}
			else if( mix2RadioButton.Checked ) {
				if( mix2SelectBox.SelectedIndex != -1 ) {
					foreach( ServoItem servoItem in rcb4Settings.ServoConfigParams.AllValues ) {
						if( servoItem.Name == mix2SelectBox.Text ) {
							// Mix2 is at RamAddress + 19, also counter-only.
							adr_dest = servoItem.RamAddress + 19;
							val = "Mix2";
							item = mix2SelectBox.Text;
							adr_src = GetCounterAddress( counterComboBox.SelectedIndex );
							param = counterComboBox.Text;
							break;
						}
					}
				}
			}
			else if( adrRadioButton.Checked ) {
				if( adrSelectBox.SelectedIndex != -1 ) {
					// The mapping the decoder inverts: AD index 2 gives 12 + 2*2 = 16.
					adr_dest = adrSelectBox.SelectedIndex * 2 + 12;
					val = "AD Ref";
					item = adrSelectBox.Text;
					adr_src = calcCounterRadioButton.Checked ? GetCounterAddress( counterComboBox.SelectedIndex )
							: GetParameterAddress( paramComboBox.SelectedIndex );
					param = calcCounterRadioButton.Checked ? counterComboBox.Text : paramComboBox.Text;
				}
			}
			else if( paRadioButton.Checked ) {
				if( paSelectBox.SelectedIndex != -1 ) {
					// PA1～PA4：850～853
					adr_dest = 850 + paSelectBox.SelectedIndex;
					param = counterComboBox.Text;
					adr_src = GetCounterAddress( counterComboBox.SelectedIndex );
					// The item text is built as PA1–PA4 from the index, not read from the box.
					item = string.Format( "PA{0}", paSelectBox.SelectedIndex + 1 );
					val = item;
				}
			}
			else if( counterRadioButton.Checked ) {
				if( counterSelectBox.SelectedIndex != -1 ) {
					// Counter index 0–9 gives 1111–1120.
					adr_dest = counterSelectBox.SelectedIndex + 1111;
					val = "Counter";
					item = counterSelectBox.Text;
					adr_src = GetCounterAddress( counterComboBox.SelectedIndex );
					param = counterComboBox.Text;
				}
			}
			else if( userParamRadioButton.Checked ) {
				if( userParamSelectBox.SelectedIndex != -1 ) {
					// User parameter index i gives 1122 + 2i, so index 19 gives 1160.
					adr_dest = userParamSelectBox.SelectedIndex * 2 + 1122;
					val = "User Parameter";
					item = userParamSelectBox.Text;
					adr_src = calcCounterRadioButton.Checked ? GetCounterAddress( counterComboBox.SelectedIndex )
							: GetParameterAddress( paramComboBox.SelectedIndex );
					param = calcCounterRadioButton.Checked ? counterComboBox.Text : paramComboBox.Text;
				}
			}

			if( adr_dest == -1 ) {
				return;
			}
			if( adr_src == -1 ) {
				return;
			}

			// Looks up the operator box text as a symbol; an unrecognised one gives None and
			// nothing is built.
			Command.CommandTypes calcType = Command.GetCalcTypesBySymbol( operatorSelectBox.Text );
			if( calcType == Command.CommandTypes.None ) {
				return;
			}

			// コマンドを生成する
			ByteList bs = new ByteList();
			System.Collections.Generic.List<string> cs = new System.Collections.Generic.List<string>();
			// Counter sources build either one calculation with size 1 (mix, PA and counter
			// targets) or a three-line sequence through address 1162 (other targets).
			if( calcCounterRadioButton.Checked ) {
				if( mix1RadioButton.Checked || mix2RadioButton.Checked || paRadioButton.Checked || counterRadioButton.Checked ) {
					bs.Bytes = CalcRamToRam( calcType, adr_src, adr_dest, 1 );
					cs.Add( bs.CommaText );
				}
				else {
					// Passes {0, 0} for address 1162; this line comes first of the three.
					bs.Bytes = Command.MoveComToRam( 1162, new byte[] { 0, 0 } );
					cs.Add( bs.CommaText );

					// Passes the counter address as source and 1162 as target with size 1; the
					// decoder reads bytes 6–7 of this line to recover the counter.
					bs.Bytes = Command.MoveRamToRam( adr_src, 1162, 1 );
					cs.Add( bs.CommaText );

					// The two-size-argument overload, which fixes size at 2, computes from 1162
					// into the target.
					bs.Bytes = CalcRamToRam( calcType, 1162, adr_dest );
					cs.Add( bs.CommaText );
				}
			}
			else {
				// Parameter sources always use a single line with size 2.
				bs.Bytes = CalcRamToRam( calcType, adr_src, adr_dest );
				cs.Add( bs.CommaText );
			}

			if( cs.Count == 0 ) {
				return;
			}

			// Cleared only after a new list exists, so an early return keeps the earlier code.
			programCode.Clear();
			foreach( string str in cs ) {
				programCode.Add( str );
			}

			// Shows the final line, the one whose reply the write button reads a value from.
			statusLabel.Text = programCode[programCode.Count - 1];
			// For example "User Parameter: <item> * <source>".
			hint = string.Format( "{0}: {1} {2} {3}", val, item, operatorSelectBox.Text, param );
		}

		/// <summary>
		/// 演算コマンドを作成する（COM+RAM）
		/// </summary>
		/// <param name="cType"></param>
		/// <param name="dest_addr">1byteデータ</param>
		/// <param name="values"></param>
		/// <returns></returns>
		private byte[] CalcComToRam( Command.CommandTypes cType, int dest_addr, params byte[] values )
		{
			// Passes values as a COM source and dest_addr as a RAM target; any other command type
			// leaves bs as newly created.
			ByteList bs = new ByteList();
			switch( cType ) {
				case Command.CommandTypes.Add:
					bs.Bytes = Command.Add( Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0, 0, values );
					break;
				case Command.CommandTypes.Sub:
					bs.Bytes = Command.Sub( Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0, 0, values );
					break;
				case Command.CommandTypes.Multiply:
					bs.Bytes = Command.Multiply( Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0, 0, values );
					break;
				case Command.CommandTypes.Division:
					bs.Bytes = Command.Division( Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0, 0, values );
					break;
				case Command.CommandTypes.Mod:
					bs.Bytes = Command.Mod( Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, 0, dest_addr, 0, 0, 0, values );
					break;
			}
			return bs.Bytes;
		}

		/// <summary>
		/// 演算コマンドを作成する（RAM+RAM）：２バイトデータ用
		/// </summary>
		/// <param name="cType"></param>
		/// <param name="src_addr"></param>
		/// <param name="dest_addr"></param>
		/// <returns></returns>
		private byte[] CalcRamToRam( Command.CommandTypes cType, int src_addr, int dest_addr )
		{
			// Same five-way dispatch as the size overload, with size fixed at 2.
			ByteList bs = new ByteList();
			switch( cType ) {
				case Command.CommandTypes.Add:
					bs.Bytes = Command.Add( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, 2 );
					break;
				case Command.CommandTypes.Sub:
					bs.Bytes = Command.Sub( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, 2 );
					break;
				case Command.CommandTypes.Multiply:
					bs.Bytes = Command.Multiply( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, 2 );
					break;
				case Command.CommandTypes.Division:
					bs.Bytes = Command.Division( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, 2 );
					break;
				case Command.CommandTypes.Mod:
					bs.Bytes = Command.Mod( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, 2 );
					break;
			}
			return bs.Bytes;
		}

		/// <summary>
		/// 演算コマンドを作成する（RAM+RAM） and specify Size
		/// </summary>
		/// <param name="cType"></param>
		/// <param name="src_addr"></param>
		/// <param name="dest_addr"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		private byte[] CalcRamToRam( Command.CommandTypes cType, int src_addr, int dest_addr, byte size )
		{
			// SetCommand uses this with size 1 when a counter feeds a mix, PA or counter target.
			ByteList bs = new ByteList();
			switch( cType ) {
				case Command.CommandTypes.Add:
					bs.Bytes = Command.Add( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, size );
					break;
				case Command.CommandTypes.Sub:
					bs.Bytes = Command.Sub( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, size );
					break;
				case Command.CommandTypes.Multiply:
					bs.Bytes = Command.Multiply( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, size );
					break;
				case Command.CommandTypes.Division:
					bs.Bytes = Command.Division( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, size );
					break;
				case Command.CommandTypes.Mod:
					bs.Bytes = Command.Mod( Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst, src_addr, dest_addr, 0, 0, size );
					break;
			}
			return bs.Bytes;
		}

		#region コンボボックスの変更時

		/// <summary>
		/// Checking the radio can raise RadioButton_CheckedChanged, which calls SetCommand first.
		/// One pick may rebuild twice, with the same result both times.
		/// </summary>
		private void posSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( posSelectBox.SelectedIndex != -1 ) {
				posRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void trimSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( trimSelectBox.SelectedIndex != -1 ) {
				trimRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void mix1SelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( mix1SelectBox.SelectedIndex != -1 ) {
				mix1RadioButton.Checked = true;
				SetCommand();
			}
		}

		private void mix2SelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( mix2SelectBox.SelectedIndex != -1 ) {
				mix2RadioButton.Checked = true;
				SetCommand();
			}
		}

		private void adrSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( adrSelectBox.SelectedIndex != -1 ) {
				adrRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void counterSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( counterSelectBox.SelectedIndex != -1 ) {
				counterRadioButton.Checked = true;
				SetCommand();
			}
		}

		private void userParamSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( userParamSelectBox.SelectedIndex != -1 ) {
				userParamRadioButton.Checked = true;
				SetCommand();
			}
		}

		/// <summary>
		/// Operator changes check no radio button; target and source stay as chosen.
		/// </summary>
		private void operatorSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( operatorSelectBox.SelectedIndex != -1 ) {
				SetCommand();
			}
		}

		private void paSelectBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( paSelectBox.SelectedIndex != -1 ) {
				paRadioButton.Checked = true;
				SetCommand();
			}
		}

		#endregion

		/// <summary>
		/// Sends the lines in order. With three lines, the first two each get a 4-byte reply
		/// buffer. A failure there shows an error and stops before the calculation line is sent.
		/// </summary>
		private void writeButton_Click( object sender, EventArgs e )
		{
			if( programCode.Count == 1 || programCode.Count == 3 ) {
				// コード作成
				ByteList bs = new ByteList();
				byte[] res = new byte[0];

				if( programCode.Count == 3 ) {
					for( int n = 0; n < programCode.Count - 1; n++ ) {
						res = new byte[4];
						
						bs.CommaText = programCode[n];
						if( !Command.Synchronize( rcb4Settings.ComPort, bs.Bytes, ref res ) ) {
							statusLabel.Text = Resources.ErrorCommunication;
							return;
						}
					}
				}

				bs.CommaText = programCode[programCode.Count - 1];
				// Reply length is 3 plus byte 8 of the calculation line: 1 gives a 4-byte reply, 2
				// gives 5.
				res = new byte[3 + bs[8]];
				// If this send fails, the status and result boxes keep their earlier text.
				if( Command.Synchronize( rcb4Settings.ComPort, bs.Bytes, ref res ) ) {
					bs.Bytes = res;
					statusLabel.Text = bs.CommaText;

					int resVal = 0;
					// The value starts at reply byte 2: a 4-byte reply holds one signed byte (0xFF
					// shows -1), a 5-byte reply a signed 16-bit value from bytes 2–3; other
					// lengths show 0.
					if( res.Length == 4 ) {
						resVal = (sbyte)res[2];
					}
					else if( res.Length == 5 ) {
						resVal = (short)ByteConverter.ByteArrayToInt16( new byte[] { res[2], res[3] } );
					}
					resultTextBox.Text = resVal.ToString();
				}
			}
		}

		#region フォーム

		private void UserCalcDialog_Load( object sender, EventArgs e )
		{
			// Needs Rcb4Settings to be set before the form loads.
			Font = rcb4Settings.DisplayFont;
		}

		#endregion

		#region OK or キャンセルボタンクリック

		/// <summary>
		/// Only records the click; the button's DialogResult of Cancel closes the form.
		/// </summary>
		private void CanselButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void UserCalcDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When UseExitButtonAsOkButton is set, closing by any route other than the cancel
			// button returns OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel) {
				DialogResult = DialogResult.OK; //ここでOKにする。
			}
		}

		#endregion

		#region フォームコントロールのイベント

		/// <summary>
		/// Rebuilds the command on a radio click.
		/// </summary>
		private void RadioButton_Click( object sender, EventArgs e )
		{
			this.SetCommand();
		}

		/// <summary>
		/// Picking a counter source also checks the counter-source radio, so SetCommand reads the
		/// counter box.
		/// </summary>
		private void CounterComboBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( !((sender is ComboBox) ) ) {
				return;
			}

			if( ( sender as ComboBox ).SelectedIndex != -1 ) {
				this.calcCounterRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void ParamComboBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( !( ( sender is ComboBox ) ) ) {
				return;
			}

			if( ( sender as ComboBox ).SelectedIndex != -1 ) {
				this.calcParamRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		/// <summary>
		/// Both the unchecked and the newly checked target radio raise this; only the checked one
		/// acts. Tag "1" (PA, counter, mix1, mix2) forces a counter source and disables the
		/// parameter box. Tag "2" (position, trim, AD, user parameter) enables both. A Tag that
		/// fails to parse skips SetCommand.
		/// </summary>
		private void RadioButton_CheckedChanged( object sender, EventArgs e )
		{
			var s = (RadioButton)sender;
			if( s.Checked ) {
				try {
					int flg = int.Parse( s.Tag.ToString() );
					if( flg == 1 ) {
						calcCounterRadioButton.Enabled = true;
						calcCounterRadioButton.Checked = true;
						calcParamRadioButton.Enabled = false;
						paramComboBox.Enabled = false;
						counterComboBox.Enabled = true;
					}
					else if( flg == 2 ) {
						calcCounterRadioButton.Enabled = true;
						calcParamRadioButton.Enabled = true;
						paramComboBox.Enabled = true;
						counterComboBox.Enabled = true;
					}
				}
				catch {
					return;
				}

				SetCommand();
			}
		}

		#endregion

		#endregion

		#region ウィンドウフォーム デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCalcDialog));
			this.CanselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.paSelectBox = new System.Windows.Forms.ComboBox();
			this.writeButton = new System.Windows.Forms.Button();
			this.paRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.calcParamRadioButton = new System.Windows.Forms.RadioButton();
			this.calcCounterRadioButton = new System.Windows.Forms.RadioButton();
			this.counterComboBox = new System.Windows.Forms.ComboBox();
			this.paramComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.operatorSelectBox = new System.Windows.Forms.ComboBox();
			this.resultTextBox = new System.Windows.Forms.TextBox();
			this.posRadioButton = new System.Windows.Forms.RadioButton();
			this.posSelectBox = new System.Windows.Forms.ComboBox();
			this.trimSelectBox = new System.Windows.Forms.ComboBox();
			this.counterSelectBox = new System.Windows.Forms.ComboBox();
			this.counterRadioButton = new System.Windows.Forms.RadioButton();
			this.userParamSelectBox = new System.Windows.Forms.ComboBox();
			this.adrSelectBox = new System.Windows.Forms.ComboBox();
			this.userParamRadioButton = new System.Windows.Forms.RadioButton();
			this.adrRadioButton = new System.Windows.Forms.RadioButton();
			this.trimRadioButton = new System.Windows.Forms.RadioButton();
			this.mix2RadioButton = new System.Windows.Forms.RadioButton();
			this.mix1RadioButton = new System.Windows.Forms.RadioButton();
			this.mix2SelectBox = new System.Windows.Forms.ComboBox();
			this.mix1SelectBox = new System.Windows.Forms.ComboBox();
			this.statusStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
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
			this.statusLabel.Image = LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.paSelectBox);
			this.groupBox1.Controls.Add(this.writeButton);
			this.groupBox1.Controls.Add(this.paRadioButton);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.operatorSelectBox);
			this.groupBox1.Controls.Add(this.resultTextBox);
			this.groupBox1.Controls.Add(this.posRadioButton);
			this.groupBox1.Controls.Add(this.posSelectBox);
			this.groupBox1.Controls.Add(this.trimSelectBox);
			this.groupBox1.Controls.Add(this.counterSelectBox);
			this.groupBox1.Controls.Add(this.counterRadioButton);
			this.groupBox1.Controls.Add(this.userParamSelectBox);
			this.groupBox1.Controls.Add(this.adrSelectBox);
			this.groupBox1.Controls.Add(this.userParamRadioButton);
			this.groupBox1.Controls.Add(this.adrRadioButton);
			this.groupBox1.Controls.Add(this.trimRadioButton);
			this.groupBox1.Controls.Add(this.mix2RadioButton);
			this.groupBox1.Controls.Add(this.mix1RadioButton);
			this.groupBox1.Controls.Add(this.mix2SelectBox);
			this.groupBox1.Controls.Add(this.mix1SelectBox);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Name = "label5";
			// 
			// paSelectBox
			// 
			resources.ApplyResources(this.paSelectBox, "paSelectBox");
			this.paSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paSelectBox.FormattingEnabled = true;
			this.paSelectBox.Items.AddRange(new object[] {
            resources.GetString("paSelectBox.Items"),
            resources.GetString("paSelectBox.Items1"),
            resources.GetString("paSelectBox.Items2"),
            resources.GetString("paSelectBox.Items3")});
			this.paSelectBox.Name = "paSelectBox";
			this.paSelectBox.SelectedIndexChanged += new System.EventHandler(this.paSelectBox_SelectedIndexChanged);
			// 
			// writeButton
			// 
			resources.ApplyResources(this.writeButton, "writeButton");
			this.writeButton.Name = "writeButton";
			this.writeButton.UseVisualStyleBackColor = true;
			this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
			// 
			// paRadioButton
			// 
			resources.ApplyResources(this.paRadioButton, "paRadioButton");
			this.paRadioButton.Name = "paRadioButton";
			this.paRadioButton.TabStop = true;
			this.paRadioButton.Tag = "1";
			this.paRadioButton.UseVisualStyleBackColor = true;
			this.paRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.calcParamRadioButton);
			this.groupBox3.Controls.Add(this.calcCounterRadioButton);
			this.groupBox3.Controls.Add(this.counterComboBox);
			this.groupBox3.Controls.Add(this.paramComboBox);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// calcParamRadioButton
			// 
			resources.ApplyResources(this.calcParamRadioButton, "calcParamRadioButton");
			this.calcParamRadioButton.Name = "calcParamRadioButton";
			this.calcParamRadioButton.UseVisualStyleBackColor = true;
			// 
			// calcCounterRadioButton
			// 
			resources.ApplyResources(this.calcCounterRadioButton, "calcCounterRadioButton");
			this.calcCounterRadioButton.Name = "calcCounterRadioButton";
			this.calcCounterRadioButton.UseVisualStyleBackColor = true;
			// 
			// counterComboBox
			// 
			resources.ApplyResources(this.counterComboBox, "counterComboBox");
			this.counterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.counterComboBox.FormattingEnabled = true;
			this.counterComboBox.Items.AddRange(new object[] {
            resources.GetString("counterComboBox.Items"),
            resources.GetString("counterComboBox.Items1"),
            resources.GetString("counterComboBox.Items2"),
            resources.GetString("counterComboBox.Items3"),
            resources.GetString("counterComboBox.Items4"),
            resources.GetString("counterComboBox.Items5"),
            resources.GetString("counterComboBox.Items6"),
            resources.GetString("counterComboBox.Items7"),
            resources.GetString("counterComboBox.Items8"),
            resources.GetString("counterComboBox.Items9")});
			this.counterComboBox.Name = "counterComboBox";
			this.counterComboBox.SelectedIndexChanged += new System.EventHandler(this.CounterComboBox_SelectedIndexChanged);
			// 
			// paramComboBox
			// 
			resources.ApplyResources(this.paramComboBox, "paramComboBox");
			this.paramComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paramComboBox.FormattingEnabled = true;
			this.paramComboBox.Items.AddRange(new object[] {
            resources.GetString("paramComboBox.Items"),
            resources.GetString("paramComboBox.Items1"),
            resources.GetString("paramComboBox.Items2"),
            resources.GetString("paramComboBox.Items3"),
            resources.GetString("paramComboBox.Items4"),
            resources.GetString("paramComboBox.Items5"),
            resources.GetString("paramComboBox.Items6"),
            resources.GetString("paramComboBox.Items7"),
            resources.GetString("paramComboBox.Items8"),
            resources.GetString("paramComboBox.Items9"),
            resources.GetString("paramComboBox.Items10"),
            resources.GetString("paramComboBox.Items11"),
            resources.GetString("paramComboBox.Items12"),
            resources.GetString("paramComboBox.Items13"),
            resources.GetString("paramComboBox.Items14"),
            resources.GetString("paramComboBox.Items15"),
            resources.GetString("paramComboBox.Items16"),
            resources.GetString("paramComboBox.Items17"),
            resources.GetString("paramComboBox.Items18"),
            resources.GetString("paramComboBox.Items19")});
			this.paramComboBox.Name = "paramComboBox";
			this.paramComboBox.SelectedIndexChanged += new System.EventHandler(this.ParamComboBox_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// operatorSelectBox
			// 
			resources.ApplyResources(this.operatorSelectBox, "operatorSelectBox");
			this.operatorSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.operatorSelectBox.FormattingEnabled = true;
			this.operatorSelectBox.Items.AddRange(new object[] {
            resources.GetString("operatorSelectBox.Items"),
            resources.GetString("operatorSelectBox.Items1"),
            resources.GetString("operatorSelectBox.Items2"),
            resources.GetString("operatorSelectBox.Items3"),
            resources.GetString("operatorSelectBox.Items4")});
			this.operatorSelectBox.Name = "operatorSelectBox";
			this.operatorSelectBox.SelectedIndexChanged += new System.EventHandler(this.operatorSelectBox_SelectedIndexChanged);
			// 
			// resultTextBox
			// 
			resources.ApplyResources(this.resultTextBox, "resultTextBox");
			this.resultTextBox.Name = "resultTextBox";
			// 
			// posRadioButton
			// 
			resources.ApplyResources(this.posRadioButton, "posRadioButton");
			this.posRadioButton.Name = "posRadioButton";
			this.posRadioButton.Tag = "2";
			this.posRadioButton.UseVisualStyleBackColor = true;
			this.posRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// posSelectBox
			// 
			resources.ApplyResources(this.posSelectBox, "posSelectBox");
			this.posSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.posSelectBox.FormattingEnabled = true;
			this.posSelectBox.Name = "posSelectBox";
			this.posSelectBox.SelectedIndexChanged += new System.EventHandler(this.posSelectBox_SelectedIndexChanged);
			// 
			// trimSelectBox
			// 
			resources.ApplyResources(this.trimSelectBox, "trimSelectBox");
			this.trimSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.trimSelectBox.FormattingEnabled = true;
			this.trimSelectBox.Name = "trimSelectBox";
			this.trimSelectBox.SelectedIndexChanged += new System.EventHandler(this.trimSelectBox_SelectedIndexChanged);
			// 
			// counterSelectBox
			// 
			resources.ApplyResources(this.counterSelectBox, "counterSelectBox");
			this.counterSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.counterSelectBox.FormattingEnabled = true;
			this.counterSelectBox.Items.AddRange(new object[] {
            resources.GetString("counterSelectBox.Items"),
            resources.GetString("counterSelectBox.Items1"),
            resources.GetString("counterSelectBox.Items2"),
            resources.GetString("counterSelectBox.Items3"),
            resources.GetString("counterSelectBox.Items4"),
            resources.GetString("counterSelectBox.Items5"),
            resources.GetString("counterSelectBox.Items6"),
            resources.GetString("counterSelectBox.Items7"),
            resources.GetString("counterSelectBox.Items8"),
            resources.GetString("counterSelectBox.Items9")});
			this.counterSelectBox.Name = "counterSelectBox";
			this.counterSelectBox.SelectedIndexChanged += new System.EventHandler(this.counterSelectBox_SelectedIndexChanged);
			// 
			// counterRadioButton
			// 
			resources.ApplyResources(this.counterRadioButton, "counterRadioButton");
			this.counterRadioButton.Name = "counterRadioButton";
			this.counterRadioButton.Tag = "1";
			this.counterRadioButton.UseVisualStyleBackColor = true;
			this.counterRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// userParamSelectBox
			// 
			resources.ApplyResources(this.userParamSelectBox, "userParamSelectBox");
			this.userParamSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.userParamSelectBox.FormattingEnabled = true;
			this.userParamSelectBox.Items.AddRange(new object[] {
            resources.GetString("userParamSelectBox.Items"),
            resources.GetString("userParamSelectBox.Items1"),
            resources.GetString("userParamSelectBox.Items2"),
            resources.GetString("userParamSelectBox.Items3"),
            resources.GetString("userParamSelectBox.Items4"),
            resources.GetString("userParamSelectBox.Items5"),
            resources.GetString("userParamSelectBox.Items6"),
            resources.GetString("userParamSelectBox.Items7"),
            resources.GetString("userParamSelectBox.Items8"),
            resources.GetString("userParamSelectBox.Items9"),
            resources.GetString("userParamSelectBox.Items10"),
            resources.GetString("userParamSelectBox.Items11"),
            resources.GetString("userParamSelectBox.Items12"),
            resources.GetString("userParamSelectBox.Items13"),
            resources.GetString("userParamSelectBox.Items14"),
            resources.GetString("userParamSelectBox.Items15"),
            resources.GetString("userParamSelectBox.Items16"),
            resources.GetString("userParamSelectBox.Items17"),
            resources.GetString("userParamSelectBox.Items18"),
            resources.GetString("userParamSelectBox.Items19")});
			this.userParamSelectBox.Name = "userParamSelectBox";
			this.userParamSelectBox.SelectedIndexChanged += new System.EventHandler(this.userParamSelectBox_SelectedIndexChanged);
			// 
			// adrSelectBox
			// 
			resources.ApplyResources(this.adrSelectBox, "adrSelectBox");
			this.adrSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.adrSelectBox.FormattingEnabled = true;
			this.adrSelectBox.Name = "adrSelectBox";
			this.adrSelectBox.SelectedIndexChanged += new System.EventHandler(this.adrSelectBox_SelectedIndexChanged);
			// 
			// userParamRadioButton
			// 
			resources.ApplyResources(this.userParamRadioButton, "userParamRadioButton");
			this.userParamRadioButton.Name = "userParamRadioButton";
			this.userParamRadioButton.Tag = "2";
			this.userParamRadioButton.UseVisualStyleBackColor = true;
			this.userParamRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// adrRadioButton
			// 
			resources.ApplyResources(this.adrRadioButton, "adrRadioButton");
			this.adrRadioButton.Name = "adrRadioButton";
			this.adrRadioButton.Tag = "2";
			this.adrRadioButton.UseVisualStyleBackColor = true;
			this.adrRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// trimRadioButton
			// 
			resources.ApplyResources(this.trimRadioButton, "trimRadioButton");
			this.trimRadioButton.Name = "trimRadioButton";
			this.trimRadioButton.Tag = "2";
			this.trimRadioButton.UseVisualStyleBackColor = true;
			this.trimRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// mix2RadioButton
			// 
			resources.ApplyResources(this.mix2RadioButton, "mix2RadioButton");
			this.mix2RadioButton.Name = "mix2RadioButton";
			this.mix2RadioButton.Tag = "1";
			this.mix2RadioButton.UseVisualStyleBackColor = true;
			this.mix2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// mix1RadioButton
			// 
			resources.ApplyResources(this.mix1RadioButton, "mix1RadioButton");
			this.mix1RadioButton.Name = "mix1RadioButton";
			this.mix1RadioButton.Tag = "1";
			this.mix1RadioButton.UseVisualStyleBackColor = true;
			this.mix1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// mix2SelectBox
			// 
			resources.ApplyResources(this.mix2SelectBox, "mix2SelectBox");
			this.mix2SelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mix2SelectBox.FormattingEnabled = true;
			this.mix2SelectBox.Name = "mix2SelectBox";
			this.mix2SelectBox.SelectedIndexChanged += new System.EventHandler(this.mix2SelectBox_SelectedIndexChanged);
			// 
			// mix1SelectBox
			// 
			resources.ApplyResources(this.mix1SelectBox, "mix1SelectBox");
			this.mix1SelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mix1SelectBox.FormattingEnabled = true;
			this.mix1SelectBox.Name = "mix1SelectBox";
			this.mix1SelectBox.SelectedIndexChanged += new System.EventHandler(this.mix1SelectBox_SelectedIndexChanged);
			// 
			// UserCalcDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserCalcDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserCalcDialog_FormClosing);
			this.Load += new System.EventHandler(this.UserCalcDialog_Load);
			this.Shown += new System.EventHandler(this.UserCalcDialog_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		/// <summary>
		/// Shows the last built command line, the last reply or a communication error.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton posRadioButton;
		private System.Windows.Forms.ComboBox posSelectBox;
		private System.Windows.Forms.ComboBox trimSelectBox;
		/// <summary>
		/// Ten target counters, the same 1111–1120 range as counterComboBox.
		/// </summary>
		private System.Windows.Forms.ComboBox counterSelectBox;
		private System.Windows.Forms.RadioButton counterRadioButton;
		/// <summary>
		/// Twenty target user parameters, 1122–1160 in steps of 2.
		/// </summary>
		private System.Windows.Forms.ComboBox userParamSelectBox;
		private System.Windows.Forms.ComboBox adrSelectBox;
		private System.Windows.Forms.RadioButton userParamRadioButton;
		private System.Windows.Forms.RadioButton adrRadioButton;
		private System.Windows.Forms.RadioButton trimRadioButton;
		private System.Windows.Forms.ComboBox mix1SelectBox;
		private System.Windows.Forms.RadioButton mix1RadioButton;
		private System.Windows.Forms.ComboBox mix2SelectBox;
		private System.Windows.Forms.RadioButton mix2RadioButton;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Five operators, decoded by position as add, subtract, multiply, divide, mod.
		/// </summary>
		private System.Windows.Forms.ComboBox operatorSelectBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button writeButton;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Shows the signed value from the last write's reply.
		/// </summary>
		private System.Windows.Forms.TextBox resultTextBox;
		/// <summary>
		/// Twenty source parameters, 1122–1160 in steps of 2.
		/// </summary>
		private System.Windows.Forms.ComboBox paramComboBox;
		/// <summary>
		/// Ten source counters, 1111–1120.
		/// </summary>
		private System.Windows.Forms.ComboBox counterComboBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton calcParamRadioButton;
		/// <summary>
		/// Forced on and enabled for Tag "1" targets.
		/// </summary>
		private System.Windows.Forms.RadioButton calcCounterRadioButton;
		/// <summary>
		/// Four ports, 850–853 in order.
		/// </summary>
		private System.Windows.Forms.ComboBox paSelectBox;
		private System.Windows.Forms.RadioButton paRadioButton;
		private System.Windows.Forms.Label label5;

		#endregion
	}
}
