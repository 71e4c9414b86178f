/*
 * Positions servo panels over a background image so the user can lay out, select and adjust servo
 * positions, and turns the result into one program-code line. Rcb4Settings and ProgramCode must be
 * set before the form is shown. Shown parses the first ProgramCode line into panels, and
 * FormClosing writes the panels back as a new line together with the frame count. In between, the
 * toolbar, keys and mouse handlers change the panels, which write back into the ServoItem objects
 * of rcb4Settings.ServoConfigParams. Commands go out through Command.Synchronize on
 * rcb4Settings.ComPort, using the shared txList/rxList buffers. A loaded Link file can step the
 * selected positions forward or backward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LanraTro;
using LanraTro.Rcb4;
using LanraTro.Rcb4.CustomControls;
using Extensions;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs {
	public partial class PositionDialog : Form {
		#region ---------- Member Variable ----------
		//
		// ---------- Member Variable ----------
		//

		private Rcb4 rcb4Settings;
		/// <summary>
		/// Shared settings object. It must be assigned before Load, because Load, Shown and almost
		/// every handler dereference it without a null check.
		/// </summary>
		public Rcb4 Rcb4Settings {
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}

		private StringList programColde = new StringList();
		/// <summary>
		/// In and out program text. Shown parses only element 0. FormClosing replaces the whole
		/// list with one line, but only when at least one servo panel matched a ServoItem.
		/// </summary>
		public StringList ProgramCode {
			set { programColde = value; }
			get { return programColde; }
		}

		/// <summary>
		/// True while a rubber-band drag is in progress, between a first MouseDown and the matching
		/// MouseUp or a second MouseDown.
		/// </summary>
		private bool drawFlag = false;
		/// <summary>
		/// Set only by the Cancel button, so FormClosing can tell a cancel apart from a plain
		/// window close when UseExitButtonAsOkButton is on.
		/// </summary>
		private bool isCancel = false;
		private Point mouseDownPoint = Point.Empty;
		/// <summary>
		/// Reused for every command sent and every reply received, so the status label always shows
		/// the most recent exchange.
		/// </summary>
		private ByteList txList = new ByteList();
		private ByteList rxList = new ByteList();
		/// <summary>
		/// Rubber-band corners in positionPanel client coordinates. Point.Empty in ptEnd means
		/// nothing has been drawn yet, so a drag ending exactly at (0,0) is treated as no frame.
		/// </summary>
		private Point ptStart = Point.Empty;
		private Point ptEnd = Point.Empty;

		private string infoText = string.Empty;
		/// <summary>
		/// Summary text set on close as "F:" followed by the frame count, for example "F:100".
		/// </summary>
		public string InfoText {
			get { return infoText; }
			set { infoText = value; }
		}

		private string hint = string.Empty;
		/// <summary>
		/// Set on close to "Frame = n", and only when a program line was generated.
		/// </summary>
		public string Hint {
			get { return hint; }
			set { hint = value; }
		}
		#endregion

		public PositionDialog() {
			InitializeComponent();
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// The wheel handler is hooked here, in code, next to the handlers that
			// InitializeComponent attaches.
			positionPanel.MouseWheel += new MouseEventHandler(positionPanel_MouseWheel);
		}

		/// <summary>
		/// Steps the loaded link with the mouse wheel. A positive delta runs the forward step and
		/// any other delta runs the rewind step. It is ignored unless the selected link is of Link
		/// type, so Parameter files and an empty selection do nothing.
		/// </summary>
		private void positionPanel_MouseWheel(object sender, MouseEventArgs e) {
			if (selectedLink != null && selectedLink.LinkType == Link.LinkTypes.Link) {
				if (e.Delta > 0) {
					motionFewButton_Click(sender, new EventArgs());
					return;
				}
				motionRewButton_Click(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Refuses to close while link mode is checked. Otherwise it refreshes the checked servos
		/// from the controller if teach mode is still on, then encodes every panel's position and
		/// the frame count into ProgramCode.
		/// </summary>
		private void PositionDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			if (linkCheckButton.Checked) {
				MessageBox.Show(Properties.Resources.ErrorQuitLinkMode, Properties.Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
				return;
			}
			if (this.teachButton.Checked) {
				// The buffers differ in size: the first read is answered with 4 bytes, and the
				// read that returns a value with 5. Bytes 2 and 3 of the second reply form the
				// 16-bit position.
				byte[] returnBytes = new byte[4];
				byte[] commandBytes = new byte[5];
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel) && (c as ServoConfigPanel).Checked) {
						var info = (c as ServoConfigPanel).ServoData;
						txList.Bytes = Command.Move(Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, info.RamAddress + 4, info.RamAddress + 6, 0, 0, 2);//目標位置を読む
						statusLabel.Text = "> " + txList.CommaText;
						if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref returnBytes))) {
							rxList.Bytes = returnBytes;
							statusLabel.Text += " < " + rxList.CommaText;
						}

						txList.Bytes = Command.Move(Command.DeviceTypes.RAM, Command.DeviceTypes.COM, info.RamAddress + 4, 0, 0, 0, 2);//値を読む
						statusLabel.Text = "> " + txList.CommaText;
						if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref commandBytes))) {
							rxList.Bytes = commandBytes;
							statusLabel.Text += " < " + rxList.CommaText;
							info.Position = ByteConverter.ByteArrayToInt16(new byte[] {commandBytes[2], commandBytes[3]});
							(c as ServoConfigPanel).Position = info.Position;
						}
					}
				}
			}

			// Key -1 is not a device number. It carries the frame count, and the servo entries
			// follow it keyed by DeviceNumber.
			Dictionary<int, int> dict = new Dictionary<int, int>();

			dict.Add(-1, (int)frameUpDown.Value);

			infoText = string.Format("F:{0}", frameUpDown.Value);

			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					ServoConfigPanel panel = (c as ServoConfigPanel);
					// Panels are matched to settings by comparing the displayed InfoText with
					// ServoItem.Name. The first match wins, and a panel with no match is left out
					// of the command.
					foreach (string key in Rcb4Settings.ServoConfigParams.AllKeys) {
						ServoItem item = Rcb4Settings.ServoConfigParams[key] as ServoItem;
						if (item.Name == panel.InfoText) {
							item.Position = panel.Position;
							item.Frames = (byte)this.frameUpDown.Value;
							dict.Add(item.DeviceNumber, item.Position);
							break;
						}
					}
				}
			}

			ByteList data = new ByteList();
			// Count > 1 means at least one servo was added besides the -1 frame entry. With no
			// servos, the previous ProgramCode and Hint are kept unchanged.
			if (dict.Count > 1) {
				data.Bytes = Command.RunConstFrameServo(dict);
				programColde.Clear();
				programColde.Add(data.CommaText);
				hint = string.Format("Frame = {0}", frameUpDown.Value);
			}
			// With UseExitButtonAsOkButton set, closing the window by any route other than the
			// Cancel button is reported as OK.
			if ((rcb4Settings.UseExitButtonAsOkButton && !this.isCancel)) {
				DialogResult = DialogResult.OK;
			}
		}

		//rubber band draw/hittest
		#region ---------- Mouse Action ----------
		//
		// ---------- Mouse Action ----------
		//

		private void DrawRubberRectangle(PictureBox panel, Point pt1, Point pt2) {
			// DrawReversibleFrame works in screen coordinates, so both corners are converted from
			// panel coordinates first.
			pt1 = panel.PointToScreen(pt1);
			pt2 = panel.PointToScreen(pt2);

			// The frame is drawn by inversion, so drawing the same rectangle twice erases it. That
			// is why every caller redraws the old rectangle before drawing a new one. The
			// rectangle is normalised so that either drag direction works: (50,40) to (10,90)
			// gives X=10, Y=40, W=40, H=50.
			ControlPaint.DrawReversibleFrame(new Rectangle {X = (pt1.X < pt2.X ? pt1.X : pt2.X), Y = (pt1.Y < pt2.Y ? pt1.Y : pt2.Y), Width = Math.Abs((pt1.X - pt2.X)), Height = Math.Abs((pt1.Y - pt2.Y))}, Color.Red, FrameStyle.Dashed);
		}

		/// <summary>
		/// A first click starts a drag. A click while a drag is flagged erases any frame left on
		/// screen and ends the drag. In both cases every panel is deselected.
		/// </summary>
		private void positionPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (!drawFlag) {
				ptStart = e.Location;
				drawFlag = true;
				ptEnd = Point.Empty;
			} else {
				// Erases the frame still on screen before the flag is cleared, so no inverted
				// outline is left behind.
				if (ptEnd != Point.Empty) {DrawRubberRectangle(positionPanel, ptStart, ptEnd);}
				ptEnd = Point.Empty;
				drawFlag = false;
			}

			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					(c as ServoConfigPanel).Checked = false;
				}
			}
		}

		/// <summary>
		/// Redraws the band on each move and recomputes the selection. With Shift alone held,
		/// panels inside the band are added to the current selection. Otherwise the selection
		/// becomes exactly the panels inside. ModifierKeys must equal Shift, so Shift+Ctrl replaces
		/// the selection.
		/// </summary>
		private void positionPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (!drawFlag) {return;}
			if (ptEnd != Point.Empty) {DrawRubberRectangle(positionPanel, ptStart, ptEnd);}
			ptEnd = e.Location;

			DrawRubberRectangle(positionPanel, ptStart, ptEnd);

			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					if ((System.Windows.Forms.Control.ModifierKeys == Keys.Shift)) {
						(c as ServoConfigPanel).Checked |= ContainAt(c);
					} else {
						(c as ServoConfigPanel).Checked = ContainAt(c);
					}
				}
			}
		}

		/// <summary>
		/// Erases the last frame. The selection made during the move stays as it is.
		/// </summary>
		private void positionPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if ((drawFlag)) {
				if (ptEnd != Point.Empty) {DrawRubberRectangle(positionPanel, ptStart, ptEnd);}
				drawFlag = false;
			}
		}

		/// <summary>
		/// A panel counts as inside when any of its four corners lies in the band; full enclosure
		/// is not required. Rectangle.Contains excludes the right and bottom edges, so a corner
		/// lying exactly on those edges does not count.
		/// </summary>
		private bool ContainAt(Control c) {
			Rectangle rc = new Rectangle {
				X = (ptStart.X < ptEnd.X ? ptStart.X : ptEnd.X),
				Width = Math.Abs((ptStart.X - ptEnd.X)),
				Y = (ptStart.Y < ptEnd.Y ? ptStart.Y : ptEnd.Y),
				Height = Math.Abs((ptStart.Y - ptEnd.Y))
			};
			if (rc.Contains(c.Left, c.Top) || rc.Contains(c.Right, c.Bottom) || rc.Contains(c.Left, c.Bottom) || rc.Contains(c.Right, c.Top)) {
				return true;
			} else {
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Copies a panel's new location into the ServoItem of the same name, so the layout is kept
		/// in the settings, and shows the coordinates. It returns silently when no item matches.
		/// </summary>
		private void servoPanel_Move(object sender, System.EventArgs e) {
			ServoConfigPanel panel = sender as ServoConfigPanel;
			ServoItem si = null;

			foreach (string key in rcb4Settings.ServoConfigParams.AllKeys) {
				ServoItem item = rcb4Settings.ServoConfigParams[key] as ServoItem;
				if (item.Name == panel.InfoText) {
					si = item;
					break;
				}
			}

			if (si == null) {return;}
			si.Location = panel.Location;
			statusLabel.Text = string.Format("[{0}] X : Y = {1} : {2}", panel.InfoText, panel.Left.ToString(), panel.Top.ToString());
		}

		/// <summary>
		/// Builds a panel from a list entry. It returns null for an empty point, an unchecked
		/// entry, a name with no ServoItem, or any exception while the panel is configured.
		/// </summary>
		private ServoConfigPanel GenerateServoPanel(ListViewItem item, Point point) {
			if (point == Point.Empty) {return null;}
			if (!item.Checked) {return null;}

			ServoConfigPanel panel = new ServoConfigPanel();
			{
				panel.InfoText = item.Text;
				panel.Left = point.X;
				panel.Top = point.Y;
				panel.Mode = ServoConfigPanel.Modes.Fix;

				try {
					ServoItem si = null;
					foreach (string key in this.rcb4Settings.ServoConfigParams.AllKeys) {
						ServoItem sitem = rcb4Settings.ServoConfigParams[key] as ServoItem;
						if (panel.InfoText == sitem.Name) {
							si = sitem;
							break;
						}
					}

					if (si == null) {return null;}
					panel.ServoData = si;
					panel.Mode = ServoConfigPanel.Modes.Fix;
					panel.Font = rcb4Settings.DisplayFont;

					panel.ForeColor = si.ForeColor;
					panel.BackColor = si.BackColor;

					// Writes the position back into the settings item, which ties the stored
					// layout to this panel.
					si.Location = panel.Location;

					// Adding 100 to DeviceNumber keeps servo panels in device order and after any
					// tab index below 100.
					panel.TabIndex = si.DeviceNumber + 100;

					panel.Position = si.Position;
					panel.Ratio = si.DisplayRate;
				} catch {
					return null;
				}
				panel.PositionChange += new EventHandler(servoPanel_PositionChange);
			}
			return panel;
		}

		/// <summary>
		/// Builds the panel for one ServoItem. It sets the value range and offset, forces the
		/// item's Mode to Normal, and clamps the stored location so that the whole panel fits
		/// inside positionPanel.
		/// </summary>
		private ServoConfigPanel GenerateServoItem(ServoItem item) {
			ServoConfigPanel prog = new ServoConfigPanel();
			prog.SuspendLayout();

			prog.InfoText = item.Name;
			prog.Maximum = 15500;
			prog.Minimum = -500;
			prog.Offset = 7500;
			item.Mode = LanraTro.Rcb4.Ics.ICSBase.Modes.Normal;

			Point pt = item.Location;
			// Clamping example: with a panel 400 wide and a servo panel 80 wide, X=350 becomes 320
			// and X=-5 becomes 0. If positionPanel is narrower than the servo panel, the later
			// check pulls X back to 0.
			if (pt.X > this.positionPanel.Width - prog.Width) {pt.X = positionPanel.Width - prog.Width;}
			if (pt.X < 0) {pt.X = 0;}
			if (pt.Y > this.positionPanel.Height - prog.Height) {pt.Y = positionPanel.Height - prog.Height;}
			if (pt.Y < 0) {pt.Y = 0;}
			prog.Left = pt.X;
			prog.Top = pt.Y;

			try {
				prog.ServoData = item;
				prog.Mode = ServoConfigPanel.Modes.Fix;
				prog.Font = this.rcb4Settings.DisplayFont;

				prog.ForeColor = item.ForeColor;
				prog.BackColor = item.BackColor;

				prog.Ratio = item.DisplayRate;
				prog.Position = item.Position;
				prog.PositionChange += servoPanel_PositionChange;
			} catch {
				return null;
			}
			prog.ResumeLayout();
			return prog;
		}

		/// <summary>
		/// Copies a changed panel value into ServoData and, when synchronising is on, sends it at
		/// once to that single servo.
		/// </summary>
		private void servoPanel_PositionChange(object sender, System.EventArgs e) {
			ServoConfigPanel panel = sender as ServoConfigPanel;
			int val = panel.Position;

			// Keeps Position plus Trim at 1 or above. For example, with Position -10 and Trim 5
			// the sum is -5, so val becomes -10 + 5 + 1 = -4, and -4 + 5 = 1.
			if (panel.Position + panel.ServoData.Trim < 1) {val += Math.Abs(panel.Position + panel.ServoData.Trim) + 1;}
			panel.ServoData.Position = val;

			statusLabel.Text = panel.InfoText + ":" + panel.ServoData.Position.ToString();
			if (rcb4Settings.IsSynchronize) {
				txList.Bytes = Command.DirectRunSingleServo(panel.ServoData.DeviceNumber, panel.ServoData.Position);
				statusLabel.Text += "> " + txList.CommaText;
				var returnList = new byte[4];
				if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref returnList))) {
					rxList.Bytes = returnList;

					statusLabel.Text += " < " + txList.CommaText;
				}
			}
		}

		/// <summary>
		/// Stores a panel's new text colour in the matching ServoItem. Failures are swallowed, so a
		/// color change can never raise an error out of this handler.
		/// </summary>
		private void servoPanel_ForeColorChanged(object sender, System.EventArgs e) {
			try {
				ServoConfigPanel panel = sender as ServoConfigPanel;
				ServoItem si = null;

				foreach (string key in rcb4Settings.ServoConfigParams.AllKeys) {
					ServoItem item = rcb4Settings.ServoConfigParams[key] as ServoItem;
					if (item.Name == panel.InfoText) {
						si = item;
						break;
					}
				}

				if (si == null) {return;}
				si.ForeColor = panel.ForeColor;

			} catch {
			}
		}

		/// <summary>
		/// Same as the text-colour handler, but for the background colour.
		/// </summary>
		private void servoPanel_BackColorChanged(object sender, System.EventArgs e) {
			try {
				ServoConfigPanel panel = sender as ServoConfigPanel;
				ServoItem si = null;

				foreach (string key in rcb4Settings.ServoConfigParams.AllKeys) {
					ServoItem item = rcb4Settings.ServoConfigParams[key] as ServoItem;
					if (item.Name == panel.InfoText) {
						si = item;
						break;
					}
				}

				if (si == null) {return;}
				si.BackColor = panel.BackColor;

			} catch {
			}
		}

		private void PositionDialog_Load(object sender, System.EventArgs e) {
			this.Font = rcb4Settings.DisplayFont;
		}

		/// <summary>
		/// Rebuilds the panels from settings after the form is visible. It first overrides stored
		/// positions with those decoded from ProgramCode[0], then, if synchronising, sends all of
		/// them at once.
		/// </summary>
		private void PositionDialog_Shown(object sender, System.EventArgs e) {
			NameObjectCollection noc = new NameObjectCollection();
			ByteList code = new ByteList();
			if (ProgramCode.Count != 0) {
				code.CommaText = ProgramCode[0];
			}

			// A line of 10 bytes or fewer is not decoded, and the panels keep the positions
			// already in settings.
			if (code.Count > 10) {
				ByteList ids = new ByteList();
				ids.Bytes = Command.SelbitToByteArray(code[2, 5]);
				ByteList positions = new ByteList();
				positions.Bytes = code[8, code.Count - 9];
				// Each servo needs two position bytes. If the counts disagree, the whole line is
				// ignored, so partial data is never applied. IDs are sorted so that they line up
				// with the position pairs in ascending device order.
				if (ids.Count * 2 == positions.Count) {
					ids.Sort();
					frameUpDown.Value = code[7];
					int index = 0;
					for (int i = 0; i < ids.Count; i++) {
						int id = ids[i];
						// Consecutive byte pairs are decoded in the same way as device replies,
						// through ByteArrayToInt16, and keyed by device number as text to match
						// the lookup below.
						int position = ByteConverter.ByteArrayToInt16(new byte[] {positions[index], positions[index + 1]});
						noc.Add(id.ToString(), position);
						index += 2;
					}
				}
			}

			positionPanel.Image = rcb4Settings.BackgroundImage;
			positionPanel.SuspendLayout();
			List<ServoConfigPanel> progSetList = new List<ServoConfigPanel>();
			foreach (ServoItem item in Rcb4Settings.ServoConfigParams.AllValues) {
				// Only servos in Normal mode get a panel. Other modes are neither shown nor
				// included in the output line.
				if (item.Mode == LanraTro.Rcb4.Ics.ICSBase.Modes.Normal) {
					string key = item.DeviceNumber.ToString();
					if (noc.Contains(key)) {
						item.Position = (int)noc[key];
					}
					ServoConfigPanel prog = GenerateServoItem(item);
					if (prog != null) {
						positionPanel.Controls.Add(prog);
					}
				}
			}
			positionPanel.SuspendLayout();
			positionPanel.Controls.AddRange(progSetList.ToArray());
			positionPanel.ResumeLayout();
			if (rcb4Settings.IsSynchronize) {
				MoveHere();
			}
		}

		/// <summary>
		/// Unchecks the sync button at once when there is no port or the port is closed. The other
		/// handlers decide on sending by reading rcb4Settings.IsSynchronize, not this button.
		/// </summary>
		private void syncCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			if (rcb4Settings.ComPort == null) {
				syncCheckButton.Checked = false;
				return;
			}

			if (!rcb4Settings.ComPort.IsOpen) {
				syncCheckButton.Checked = false;
				return;
			}
		}

		/// <summary>
		/// The button has CheckOnClick, so Checked already holds the new state here. Turning it on
		/// frees the checked servos. Turning it off reads each checked servo's value back into its
		/// panel and ServoData.
		/// </summary>
		private void teachButton_Click(object sender, System.EventArgs e) {
			ArrayList servoList = new ArrayList();

			if ((this.teachButton.Checked)) {
				byte[] returnBytes = new byte[4];
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel) && (c as ServoConfigPanel).Checked) {
						servoList.Add((c as ServoConfigPanel).ServoData);
					}
				}

				// Teach mode needs at least one selected servo, so the button is reset when
				// nothing is checked.
				if (servoList.Count == 0) {
					this.teachButton.Checked = false;
					return;
				}

				var cmdList = new ByteList();
				cmdList.Bytes = Command.LinkFree(servoList);
				if ((Command.Synchronize(rcb4Settings.ComPort, cmdList.Bytes, ref returnBytes))) {statusLabel.Text = Properties.Resources.FreeMode;}
			} else {
				byte[] commandBytes = new byte[4];
				byte[] returnBytes = new byte[5];
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel) && (c as ServoConfigPanel).Checked) {
						var info = (c as ServoConfigPanel).ServoData;
						txList.Bytes = Command.Move(Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, info.RamAddress + 4, info.RamAddress + 6, 0, 0, 2);//目標位置を読む
						statusLabel.Text = "> " + txList.CommaText;

						if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref commandBytes))) {
							rxList.Bytes = commandBytes;
							statusLabel.Text += " < " + rxList.CommaText;
						}

						txList.Bytes = Command.Move(Command.DeviceTypes.RAM, Command.DeviceTypes.COM, info.RamAddress + 4, 0, 0, 0, 2);//値を読む
						statusLabel.Text = "> " + txList.CommaText;

						if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref returnBytes))) {
							rxList.Bytes = returnBytes;
							statusLabel.Text += " < " + rxList.CommaText;
							info.Position = ByteConverter.ByteArrayToInt16(new byte[] {returnBytes[2], returnBytes[3]});
							(c as ServoConfigPanel).Position = info.Position;
						}
					}
				}
			}
		}

		private void moveHereButton_Click(object sender, System.EventArgs e) {
			MoveHere();
		}

		/// <summary>
		/// Sends the positions in noc, keyed by device number as text, for device numbers 0 to
		/// ServoCount-1. Devices are packed into a bit selection with two position bytes each. Link
		/// mode uses 5 frames; otherwise the frame box value is used.
		/// </summary>
		private bool MoveHere(NameObjectCollection noc) {
			ByteList listId = new ByteList();
			ByteList listPosition = new ByteList();

			for (int i = 0; i < Rcb4.ServoCount; i++) {
				if (noc.Contains(i.ToString())) {
					listId.Add((byte)i);
					listPosition.AddRange(ByteConverter.Int16ToByteArray((int)noc[i.ToString()]));
				}
			}

			byte frameCount = 5;
			if (!linkCheckButton.Checked) {
				frameCount = (byte)frameUpDown.Value;
			}

			txList.Bytes = Command.RunConstFrameServo(Command.ByteArrayToSelbit(listId.Bytes), false, frameCount, listPosition.Bytes);
			statusLabel.Text = "> " + txList.CommaText;
			var returnBytes = new byte[4];
			if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref returnBytes))) {
				rxList.Bytes = returnBytes;
				statusLabel.Text += "< " + txList.CommaText;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sends every panel's stored position in one command. The frame count never goes below 20:
		/// a box value of 10 sends 20, and 50 sends 50.
		/// </summary>
		private bool MoveHere() {
			Dictionary<int, int> dict = new Dictionary<int, int>();
			if (frameUpDown.Value <= 20) {
				dict.Add(-1, 20);
			} else {
				dict.Add(-1, (int)frameUpDown.Value);
			}

			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					ServoItem item = (c as ServoConfigPanel).ServoData;
					if (item != null) {
						dict.Add(item.DeviceNumber, item.Position);
					}
				}
			}

			txList.Bytes = Command.RunConstFrameServo(dict);
			var returnBytes = new byte[4];
			if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref returnBytes))) {
				statusLabel.Text += "< " + txList.CommaText;
				return true;
			}
			return false;
		}

		/// <summary>
		/// The button has no CheckOnClick, so this handler toggles it itself. The first press frees
		/// every panel's servo, and the next press holds them again. Device IDs are sorted before
		/// the command is built. With a closed port nothing is sent and the button ends unchecked.
		/// </summary>
		private void relaxButton_Click(object sender, System.EventArgs e) {
			var Ids = new ByteList();
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					var info = c as ServoConfigPanel;
					Ids.Add(info.ServoData.DeviceNumber);
				}
			}
			Ids.Sort();

			if (!rcb4Settings.ComPort.IsOpen) {
				relaxButton.Checked = false;
				return;
			}

			if (this.relaxButton.Checked == false) {
				txList.Bytes = Command.LinkFree(Ids.Bytes);
				this.relaxButton.Checked = true;
			} else {
				txList.Bytes = Command.LinkHold(Ids.Bytes);
				this.relaxButton.Checked = false;
			}
			statusLabel.Text = "> " + txList.CommaText;

			var bytes = new byte[4];
			if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref bytes))) {
				rxList.Bytes = bytes;
				statusLabel.Text += "< " + txList.CommaText;
			}
		}

		/// <summary>
		/// Keyboard shortcuts. Every key is still passed on to the base class, so the focused
		/// control also sees it. Space and M move only outside link mode, while H always moves.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			switch (keyData) {
				case Keys.Space:
				case Keys.M:
					if (!linkCheckButton.Checked) {moveHereButton_Click(this, new EventArgs());}
					break;
				case Keys.T:
					// Setting Checked in code does not raise Click, so the handler is called
					// directly after the toggle to mirror a real click.
					teachButton.Checked = !teachButton.Checked;
					teachButton_Click(this, new EventArgs());
					break;
				case Keys.F:
					relaxButton_Click(this, new EventArgs());
					break;
				case Keys.R:
					readFromRamButton_Click(this, new EventArgs());
					break;
				case Keys.H:
					moveHereButton_Click(this, new EventArgs());
					break;
				case Keys.Control | Keys.A:
					SelectAll();
					break;
				case Keys.Escape:
				case Keys.Control | Keys.Shift | Keys.A:
					DeSelectAll();
					break;
				case Keys.Control | Keys.T:
					break;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region ---------- SelectAll / DeleteAll ----------
		//
		// ---------- SelectAll / DeleteAll ----------
		//

		private void SelectAll() {
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					(c as ServoConfigPanel).Checked = true;
				}
			}
		}

		private void DeSelectAll() {
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					(c as ServoConfigPanel).Checked = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// Unlike the teach read-back, this reads every panel, not only the checked ones, and uses
		/// the RamAddress + 6 offset. Bytes 2 and 3 of the 5-byte reply update both the panel and
		/// ServoData.
		/// </summary>
		private void readFromRamButton_Click(object sender, System.EventArgs e) {
			byte[] cmd = new byte[5];
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					var info = (c as ServoConfigPanel).ServoData;
					txList.Bytes = Command.Move(Command.DeviceTypes.RAM, Command.DeviceTypes.COM, info.RamAddress + 6, 0, 0, 0, 2);//値を読む
					if ((Command.Synchronize(rcb4Settings.ComPort, txList.Bytes, ref cmd))) {
						rxList.Bytes = cmd;
						(c as ServoConfigPanel).Position = ByteConverter.ByteArrayToInt16(new byte[] {cmd[2], cmd[3]});
						(c as ServoConfigPanel).ServoData.Position = ByteConverter.ByteArrayToInt16(new byte[] {cmd[2], cmd[3]});
					}
				}
			}
		}

		/// <summary>
		/// The link that the wheel and the step buttons act on. It is null when nothing is loaded
		/// and after a Parameter-type file is applied, which turns those controls into no-ops.
		/// </summary>
		private Link selectedLink = null;
		public Link SelectedLink {
			get { return selectedLink; }
			set { selectedLink = value; }
		}

		private void menuLink_DropDownItems_Click(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Returns the link for Link or Parameter files. A missing file, a load that returns null,
		/// any other link type, or an exception each show a message and return null.
		/// </summary>
		private Link LoadLinkFile(string fileName) {
			var link = new Link();
			if (!File.Exists(fileName)) {
				MessageBox.Show(string.Format(Properties.Resources.ErrorLoadFile, fileName));
				return null;
			}

			try {
				link = link.LoadLink(fileName);
				if (link == null) {
					MessageBox.Show(Properties.Resources.InvalidLinkFile, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else {
					//自走リンク
					if (link.LinkType == Link.LinkTypes.Link) {
						foreach (string key in link.LinkCollection.AllKeys) {
							LinkItem li = link.LinkCollection[key] as LinkItem;
							// Converts items whose Position equals Value. For example, Position =
							// Value = 7600 becomes Value 100 and Position 7500, so Value acts as
							// the step that LinkMotion adds.
							if (li.Position == (int)li.Value) {
								li.Value = li.Position - 7500;
								li.Position = 7500;
							}
						}
						return link;
					}
					if ((link.LinkType == Link.LinkTypes.Parameter)) {
						return link;
					}
					MessageBox.Show(Properties.Resources.InvalidLinkFile, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
			} catch {
				MessageBox.Show(string.Format(Properties.Resources.ErrorLoadFile, fileName));
				return null;
			}

			return link;
		}

		/// <summary>
		/// Copies positions by servo name from a link into the panels. Panels with no match keep
		/// their value. It always returns true.
		/// </summary>
		private bool ExpandLinkData(Link link) {
			foreach (Control c in positionPanel.Controls) {
				LinkItem item = null;
				if ((c is ServoConfigPanel)) {
					var panel = c as ServoConfigPanel;

					item = link.FindbyName(panel.ServoData.Name);
					if (item != null) {panel.Position = item.Position;}
				}
			}
			return true;
		}

		#region ---------- Link ----------
		//

		#region ---------- New File ----------
		//

		private void menuLinkNew_Click(object sender, System.EventArgs e) {
			// Starts a fresh link with one item per panel at Position 7500 and Value 0, and edits
			// it in LinkDialog. On OK the combo shows only that link, or the no-name label when it
			// has no file name. On cancel the previous link is restored.
			LinkDialog dialog = new LinkDialog();
			dialog.Rcb4Settings = rcb4Settings;

			Link previousLink = selectedLink;
			selectedLink = new Link();
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					var item = (c as ServoConfigPanel).ServoData;
					var li = new LinkItem(item);
					li.Position = 7500;
					li.Value = 0;
					selectedLink.LinkCollection.Add(item.Name, li);
				}
			}
			selectedLink.Name = Properties.Resources.FileNoName;

			dialog.SelectedLink = selectedLink;
			if ((dialog.ShowDialog() == DialogResult.OK)) {
				selectedLink = dialog.SelectedLink;

				linkSelectionBox.Items.Clear();
				if (selectedLink.FileName == null) {
					linkSelectionBox.Items.Add(Properties.Resources.FileNoName);
				} else {
					if ((selectedLink.FileName == string.Empty)) {
						linkSelectionBox.Items.Add(Properties.Resources.FileNoName);
					} else {
						linkSelectionBox.Items.Add(System.IO.Path.GetFileNameWithoutExtension(selectedLink.FileName));
					}
				}
				linkSelectionBox.SelectedIndex = 0;
			} else {
				selectedLink = previousLink;
			}
		}
		#endregion

		#region ---------- Edit File ----------
		//

		private void menuLinkEdit_Click(object sender, System.EventArgs e) {
			LinkDialog dialog = new LinkDialog();
			dialog.Rcb4Settings = rcb4Settings;

			// With no link selected, a default link is built the same way as in New, so the dialog
			// always has something to edit.
			if (selectedLink == null) {
				selectedLink = new Link();
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel)) {
						var item = (c as ServoConfigPanel).ServoData;
						var li = new LinkItem(item);
						li.Position = 7500;
						li.Value = 0;
						selectedLink.LinkCollection.Add(item.Name, li);
					}
				}
				selectedLink.Name = Properties.Resources.FileNoName;
			}

			dialog.SelectedLink = selectedLink;
			if ((dialog.ShowDialog() == DialogResult.OK)) {
				selectedLink = dialog.SelectedLink;

				// After OK, the combo is rebuilt from LinkFileList only when the link has a file
				// name. The entry whose name matches the link is selected, with index 0 as the
				// fallback.
				if (selectedLink.FileName != null && selectedLink.FileName != string.Empty) {
					linkSelectionBox.Items.Clear();
					int selIndex = 0;
					foreach (string file in rcb4Settings.LinkFileList.ToStringArray()) {
						string f = Path.GetFileNameWithoutExtension(file);
						linkSelectionBox.Items.Add(f);
						if (f == Path.GetFileNameWithoutExtension(selectedLink.FileName)) {
							selIndex = linkSelectionBox.Items.Count - 1;
						}
					}
					linkSelectionBox.SelectedIndex = selIndex;
				}
			} else {
				if (selectedLink == null) {
					selectedLink = null;
				}
			}
		}
		#endregion

		#region ---------- Load File ----------
		//

		private void menuLinkLoad_Click(object sender, System.EventArgs e) {
			// Asks for a file, loads it and records it in LinkFileList. A file that fails to load
			// is also removed from that list, so broken entries stop appearing in the combo.
			var fd = new OpenFileDialog {InitialDirectory = rcb4Settings.Path, Filter = Properties.Resources.FileFilerLink, FilterIndex = 0, Title = string.Format(Properties.Resources.DialogTitleOpen, Properties.Resources.Link), ShowHelp = true};
			if ((fd.ShowDialog() == DialogResult.Cancel)) {return;}
			var link = LoadLinkFile(fd.FileName);
			if (link == null) {
				if ((rcb4Settings.LinkFileList.Contains(fd.FileName))) {
					rcb4Settings.LinkFileList.Remove(fd.FileName);
				}
				return;
			}
			if ((!rcb4Settings.LinkFileList.Contains(fd.FileName))) {
				rcb4Settings.LinkFileList.Add(fd.FileName);
			}
			linkSelectionBox.Items.Add(System.IO.Path.GetFileNameWithoutExtension(fd.FileName));
			linkSelectionBox.SelectedIndex = linkSelectionBox.Items.Count - 1;

			// Parameter files are applied once as absolute positions, matched by panel name.
			// Lookups that fail are ignored, and the selection is cleared so the step controls
			// stay inactive. Link files become the active link for stepping.
			if ((link.LinkType == Link.LinkTypes.Parameter)) {
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel)) {
						try {
							var panel = c as ServoConfigPanel;
							var li = link.LinkCollection[panel.InfoText] as LinkItem;
							panel.Position = li.Position;
						} catch {}
					}
				}

				selectedLink = null;
			} else {
				selectedLink = link;
			}
		}
		#endregion

		#region ---------- Save File ----------
		//

		private void menuLinkSave_Click(object sender, System.EventArgs e) {
			// Saves the current panel positions as a Parameter-type link, keyed by servo name. The
			// suggested file name comes from the combo text, or a default when that text is empty.
			var sd = new SaveFileDialog {InitialDirectory = rcb4Settings.Path, Filter = Properties.Resources.FileFilerLink, FilterIndex = 0, Title = string.Format(Properties.Resources.DialogTitleSave, Properties.Resources.Link), FileName = linkSelectionBox.Text != string.Empty ? linkSelectionBox.Text : Properties.Resources.FileNewLink};
			if ((sd.ShowDialog() == DialogResult.OK)) {
				Link link = new Link {Name = System.IO.Path.GetFileNameWithoutExtension(sd.FileName), FileName = sd.FileName, LinkType = Link.LinkTypes.Parameter};
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel)) {
						var panel = c as ServoConfigPanel;
						var li = new LinkItem {DeviceNumber = panel.ServoData.DeviceNumber, Position = panel.Position, Name = panel.InfoText, Value = 0, Operation = LinkItem.Operations.Parameter};
						link.LinkCollection.Add(panel.ServoData.Name, li);
					}
				}

				// Nothing is written when there are no panels. A successful save adds the path to
				// LinkFileList once, a false return shows an error, and exceptions are swallowed.
				if (link.LinkCollection.Count != 0) {
					try {
						if (link.SaveLink(sd.FileName)) {
							if ((!rcb4Settings.LinkFileList.Contains(sd.FileName))) {rcb4Settings.LinkFileList.Add(sd.FileName);}
						} else {
							MessageBox.Show(string.Format(Properties.Resources.ErrorSaveFile, sd.FileName));
						}
					} catch {}
				}
			}
		}
		#endregion

		#endregion

		#region ---------- Motion Button ----------
		//

		private bool LinkMotion(int direction) {
			// Moves each panel by direction times its link item's Value and sends the moved servos
			// in one 10-frame command. For example, Value 100 at 7500 with direction -1 gives
			// 7400. Items with Value 0 and panels without a LinkItem are neither moved nor sent.
			// It returns true whatever the port reply is.
			statusLabel.Text = direction > 0 ? "Move Plus" : "Move Minus";
			Dictionary<int, int> dict = new Dictionary<int, int>();

			dict.Add(-1, 10);
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					var panel = c as ServoConfigPanel;
					if (selectedLink.LinkCollection[panel.InfoText] is LinkItem) {
						var li = selectedLink.LinkCollection[panel.InfoText] as LinkItem;
						if (li.Value != 0) {
							int val = (int)(direction * li.Value);
							panel.Position += val;
							dict.Add(panel.ServoData.DeviceNumber, panel.Position);
						}
					}

				}
			}
			byte[] bytes = new byte[4];
			Command.Synchronize(rcb4Settings.ComPort, Command.RunConstFrameServo(dict), ref bytes);
			return true;
		}

		private void motionRewButton_Click(object sender, System.EventArgs e) {
			if (selectedLink == null) {return;}
			LinkMotion(-1);
		}

		private void motionFewButton_Click(object sender, System.EventArgs e) {
			if (selectedLink == null) {return;}
			LinkMotion(1);
		}

		/// <summary>
		/// In link mode, sets every panel back to 7500. Outside link mode it does nothing.
		/// </summary>
		private void menuLinkClear_Click(object sender, System.EventArgs e) {
			if ((linkCheckButton.Checked)) {
				foreach (Control c in positionPanel.Controls) {
					if ((c is ServoConfigPanel)) {
						(c as ServoConfigPanel).Position = 7500;
					}
				}
			}
		}
		#endregion

		#region ---------- Link Selection ----------
		//

		private void linkSelectionBox_DropDown(object sender, System.EventArgs e) {
			// Refills the list from LinkFileList each time it opens, showing names without
			// extensions, so the list follows loads and removals made elsewhere.
			linkSelectionBox.Items.Clear();
			foreach (string fn in rcb4Settings.LinkFileList.ToStringArray()) {
				linkSelectionBox.Items.Add(Path.GetFileNameWithoutExtension(fn));
			}
		}

		/// <summary>
		/// Loads the file whose name without extension matches the chosen text, and only the first
		/// match. Link files become the active link. Parameter files are applied once and clear the
		/// selection, as in Load. A file that fails to load is removed from LinkFileList.
		/// </summary>
		private void linkSelectionBox_DropDownClosed(object sender, System.EventArgs e) {
			if (linkSelectionBox.SelectedIndex == -1 || linkSelectionBox.Text == string.Empty) {return;}
			foreach (string fn in rcb4Settings.LinkFileList.ToStringArray()) {
				if (Path.GetFileNameWithoutExtension(fn) == linkSelectionBox.Text) {
					var link = LoadLinkFile(fn);
					if (link != null) {
						if (link.LinkType == Link.LinkTypes.Link) {
							selectedLink = link;
							return;
						} else {
							foreach (Control c in positionPanel.Controls) {
								if (c is ServoConfigPanel) {
									try {
										var panel = c as ServoConfigPanel;
										var li = link.LinkCollection[panel.InfoText] as LinkItem;
										panel.Position = li.Position;
									} catch {}
								}
							}

							selectedLink = null;
							return;
						}
					} else {
						if (!rcb4Settings.LinkFileList.Contains(fn)) {break;}
						rcb4Settings.LinkFileList.Remove(fn);
						return;
					}
				}
			}
		}

		private void linkSelectionBox_SelectedIndexChanged(object sender, System.EventArgs e) {
		}
		#endregion

		/// <summary>
		/// Only raises the flag. The Cancel DialogResult set in the designer closes the form, and
		/// FormClosing reads the flag.
		/// </summary>
		private void CanselButton_Click(object sender, System.EventArgs e) {
			isCancel = true;
		}

		private void OKButton_Click(object sender, System.EventArgs e) {
		}

		#region ---------- Home Position Action ----------
		//

		private void recordButton_Click(object sender, System.EventArgs e) {
			// Records home as a 100-frame entry under key -1 plus each Normal-mode servo's
			// position taken from the settings items, not read from the device. An earlier home is
			// discarded.
			rcb4Settings.HomePosition.Clear();
			rcb4Settings.HomePosition.Add(-1, 100);
			for (int i = 0; i < rcb4Settings.ServoConfigParams.Count; i++) {
				DictionaryEntry kv = rcb4Settings.ServoConfigParams[i];
				ServoItem si = kv.Value as ServoItem;
				if (si.Mode == LanraTro.Rcb4.Ics.ICSBase.Modes.Normal) {rcb4Settings.HomePosition.Add(si.DeviceNumber, si.Position);}
			}
			MessageBox.Show(Properties.Resources.HomePositionSaveDone, Properties.Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Sends the recorded home pose when the port is open, and then updates the panels and
		/// ServoData even when it is closed. Devices missing from the recording keep their
		/// positions.
		/// </summary>
		private void moveHomeButton_Click(object sender, System.EventArgs e) {
			if (rcb4Settings == null) {return;}
			if ((rcb4Settings.HomePosition.Count == 0)) {
				MessageBox.Show(Properties.Resources.HomePositionNotRecorded, Properties.Resources.DialogTitleConfirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if ((rcb4Settings.ComPort.IsOpen)) {
				ByteList list = new ByteList();
				list.Bytes = Command.RunConstFrameServo(rcb4Settings.HomePosition);
				var returnBytes = new byte[4];
				Command.Synchronize(rcb4Settings.ComPort, list.Bytes, ref returnBytes);
			}
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					var panel = c as ServoConfigPanel;
					var item = panel.ServoData;
					if (rcb4Settings.HomePosition.ContainsKey(item.DeviceNumber)) {
						panel.Position = rcb4Settings.HomePosition[item.DeviceNumber];
						item.Position = panel.Position;
					}
				}
			}
		}

		/// <summary>
		/// Sets every panel and ServoData to 7500 locally first, then sends them all in one
		/// 100-frame command if the port is open. The local change stays even when no command is
		/// sent.
		/// </summary>
		private void moveTrimButton_Click(object sender, System.EventArgs e) {
			Dictionary<int, int> dict = new Dictionary<int, int>();

			dict.Add(-1, 100);
			foreach (Control c in positionPanel.Controls) {
				if ((c is ServoConfigPanel)) {
					var panel = c as ServoConfigPanel;
					var item = panel.ServoData;

					panel.Position = 7500;
					item.Position = 7500;
					dict.Add(item.DeviceNumber, item.Position);
				}
			}

			if (rcb4Settings == null) {return;}
			if ((rcb4Settings.ComPort.IsOpen)) {
				var cmd = new ByteList();
				cmd.Bytes = Command.RunConstFrameServo(dict);
				byte[] bytes = new byte[4];
				Command.Synchronize(rcb4Settings.ComPort, cmd.Bytes, ref bytes);
			}
		}
		#endregion
	}
}
