/*
 * Turns list-view servos into draggable ServoConfigPanel controls on the servo picture, each with
 * a twin trim panel in trimPanel built from the same ServoItem. Handlers keep the location,
 * colours, position and trim of panel, twin and ServoItem in step. A rubber-band drag checks
 * panels; the checked panels can then be aligned, spaced evenly, recoloured, unchecked with Escape
 * or switched off with Delete. Position and trim changes are sent to the board through
 * MainForm.SendCommand while synchronization is on. Trims can be loaded from or saved to a text
 * file, merged from another project or from the board's ROM, taught from current positions, or
 * sent along with a move to neutral. Servo state lives in MainForm.Rcb4Settings.ServoConfigParams,
 * which the list view shares; its check marks and colours follow each servo's mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Ics;
using LanraTro.Rcb4.CustomControls;
using WeifenLuo.WinFormsUI.Docking;
using Extensions;
using Extensions.Collections;

namespace HeartToHeart4
{
	/// <summary>
	/// Rcb4ProjectConfigForm
	/// </summary>
	public partial class Rcb4ProjectConfigForm : DockContent
	{
		#region draw_rubberband

		/// <summary>
		/// pictureBox_MouseMove
		/// </summary>
		void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			PictureBox panel = sender as PictureBox;

			// The status text is updated on every move, drag or not; everything below runs only
			// while drawFlag is set.
			MainForm.StatusLabel.Text = "Mouse : " + e.Location.ToString();

			if (!drawFlag)
			{
				return;
			}

			// DrawReversibleFrame inverts the screen pixels, so drawing the previous frame again
			// erases it. While ptEnd is still Point.Empty no frame has been drawn yet, so there is
			// nothing to erase.
			if (this.ptEnd != Point.Empty)
			{
				// ゴムバンド長方形を描く
				DrawRubberRectangle(panel, this.ptStart, this.ptEnd);
			}

			this.ptEnd = e.Location;

			// ゴムバンド長方形を描く
			DrawRubberRectangle(panel, this.ptStart, this.ptEnd);

			// Selection follows the band live. With Shift alone held, panels the band touches are
			// OR-ed into the checks already set, so earlier picks survive. Otherwise each panel's
			// check becomes exactly whether the band touches it. ModifierKeys must equal Shift, so
			// Shift+Ctrl takes the replace path.
			foreach (Control cntl in panel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					if (Control.ModifierKeys == Keys.Shift)
					{
						(cntl as ServoConfigPanel).Checked |= ContainAt(cntl);
					}
					else
					{
						(cntl as ServoConfigPanel).Checked = ContainAt(cntl);
					}
				}
			}
		}

		/// <summary>
		/// pictureBox_MouseUp
		/// </summary>
		void pictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			PictureBox panel = sender as PictureBox;

			if (drawFlag)
			{
				// Drawing the last frame once more removes it from the screen before the drag
				// ends.
				if (this.ptEnd != Point.Empty)
				{
					// ゴムバンド長方形を描く
					DrawRubberRectangle(panel, this.ptStart, this.ptEnd);
				}

				drawFlag = false;
			}
		}

		/// <summary>
		/// DrawRubberRectangle
		/// </summary>
		void DrawRubberRectangle(PictureBox panel, Point pt1, Point pt2)
		{
			// ControlPaint.DrawReversibleFrame works in screen coordinates, so both corners are
			// first converted from the picture box's client space.
			pt1 = panel.PointToScreen(pt1);
			pt2 = panel.PointToScreen(pt2);

			Rectangle rect = new Rectangle();
			// The rectangle is normalised so that dragging up or left also works: from (100,60) to
			// (10,10) gives X 10, Y 10, Width 90, Height 50.
			rect.X = pt1.X < pt2.X ? pt1.X : pt2.X;
			rect.Y = pt1.Y < pt2.Y ? pt1.Y : pt2.Y;
			rect.Width = Math.Abs(pt1.X - pt2.X);
			rect.Height = Math.Abs(pt1.Y - pt2.Y);

			// ゴムバンド長方形を描く
			ControlPaint.DrawReversibleFrame(rect, Color.Red, FrameStyle.Dashed);
		}

		/// <summary>
		/// ContainAt
		/// </summary>
		bool ContainAt(Control c)
		{ 
			// ptStart and ptEnd are picture-box client points, the same space as the child panels'
			// Left and Top, so no conversion is needed here.
			Rectangle selectRange = new Rectangle();
			selectRange.X = this.ptStart.X < this.ptEnd.X ? this.ptStart.X : this.ptEnd.X;
			selectRange.Width = Math.Abs(this.ptStart.X - this.ptEnd.X);
			selectRange.Y = this.ptStart.Y < this.ptEnd.Y ? this.ptStart.Y : this.ptEnd.Y;
			selectRange.Height = Math.Abs(this.ptStart.Y - this.ptEnd.Y);

			// A panel counts as selected when any of its four corners lies in the band, so a band
			// lying wholly inside a larger panel selects nothing. Rectangle.Contains leaves out
			// the right and bottom edges: a band with X 10 and Width 90 does not contain a corner
			// at X 100.
			if (selectRange.Contains(c.Left, c.Top) ||
				 selectRange.Contains(c.Right, c.Bottom) ||
				 selectRange.Contains(c.Left, c.Bottom) ||
				 selectRange.Contains(c.Right, c.Top))
			{
				return true;
			}

			return false;
		}

		#endregion

		/// <summary>
		/// ListViewItemChecked
		/// </summary>
		void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
		}

		/// <summary>
		/// ListView_ItemCheck
		/// </summary>
		void ListView_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			ListViewItem lvi = (sender as ListView).Items[e.Index];
			if (lvi == null)
			{
				return;
			}

			// The list item's text is the key into ServoConfigParams. Items with no ServoItem
			// behind them keep the check change as it is.
			ServoItem item = MainForm.Rcb4Settings.ServoConfigParams[lvi.Text] as ServoItem;
			if (!(item is ServoItem))
			{
				return;
			}

			// The check mark tracks Free and Stop. Checking a Stop servo makes it Free, and
			// checking a Free one is accepted as is. Checking a servo in any other mode, such as
			// Normal, is refused by forcing NewValue back to Unchecked.
			if (e.CurrentValue == CheckState.Unchecked && e.NewValue == CheckState.Checked)
			{
				switch (item.Mode)
				{
					case ICSServo.Modes.Stop:
						item.Mode = ICSServo.Modes.Free;
						break;

					case ICSServo.Modes.Free:
						break;

					default:
						e.NewValue = CheckState.Unchecked;
						break;
				}
			}
			else if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
			{
				// Unchecking turns only a Free servo back to Stop; servos in other modes keep
				// their mode and the uncheck is allowed.
				ICSServo.Modes m = item.Mode;
				if (m == ICSServo.Modes.Free)
				{
					item.Mode = ICSServo.Modes.Stop;
				}
			}
		}

		/// <summary>
		/// GenerateServoPanel
		/// </summary>
		ServoConfigPanel GenerateServoPanel(ListViewItem item, Point point)
		{
			// Returns null when the list text names no servo. Otherwise the item's Location is
			// overwritten with the drop point before the panel is built from it, and the list
			// item's Tag then holds the new panel.
			ServoItem s = MainForm.Rcb4Settings.GetServoData(item.Text);
			if (s is ServoItem)
			{
				s.Location = point;

				ServoConfigPanel p = GenerateServoItem(s);
				item.Tag = p;

				return p;
			}

			return null;
		}

		/// <summary>
		/// pictureBox_DragDrop
		/// </summary>
		void pictureBox_DragDrop(object sender, DragEventArgs e)
		{
			PictureBox panel = sender as PictureBox;
			if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
			{
				ListView.SelectedListViewItemCollection items = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));

				int n = 0;
				List<ServoConfigPanel> scpList = new List<ServoConfigPanel>();
				List<ServoConfigPanel> tcpList = new List<ServoConfigPanel>();

				// A list item is skipped when it is checked, or when positionPanel already holds a
				// panel whose InfoText equals its text, so dropping a servo that already has a
				// panel adds no second one.
				foreach (ListViewItem lvi in items)
				{
					bool existFlag = false;

					if (lvi.Checked)
					{
						existFlag = true;
					}
					else
					{
						foreach (Control c in positionPanel.Controls)
						{
							if (c is ServoConfigPanel && (c as ServoConfigPanel).InfoText == lvi.Text)
							{
								existFlag = true;
								break;
							}
						}
					}

					if (!existFlag)
					{
						// e.X and e.Y are screen coordinates, hence PointToClient. Each added
						// panel is shifted 8 pixels right and down from the previous one (n = 0,
						// 8, 16, ...) so that several dropped servos do not land on top of each
						// other.
						ServoConfigPanel p = GenerateServoPanel(lvi, panel.PointToClient(new Point(e.X + n, e.Y + n)));
						if (p is ServoConfigPanel)
						{
							scpList.Add(p);

							n += 8;
							// The trim twin is built from the same ServoItem, so it takes the
							// freshly set Location and is later matched to the servo panel by
							// InfoText.
							ServoConfigPanel tp = GenerateTrimItem(p.ServoData);
							tcpList.Add(tp);
						}
					}
				}

				// New panels are gathered first and then added with one AddRange per picture, with
				// layout suspended, rather than one control at a time.
				panel.SuspendLayout();
				panel.Controls.AddRange(scpList.ToArray());
				panel.ResumeLayout();

				this.trimPanel.SuspendLayout();
				this.trimPanel.Controls.AddRange(tcpList.ToArray());
				this.trimPanel.ResumeLayout();
			}
		}

		/// <summary>
		/// pictureBox_DragEnter
		/// </summary>
		void pictureBox_DragEnter(object sender, DragEventArgs e)
		{
			// Only a drag that carries selected list-view items is accepted here; DragOver then
			// allows any effect for the same data.
			if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// pictureBox_DragOver
		/// </summary>
		void pictureBox_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		#region ServoPanel

		/// <summary>
		/// GenerateServoItem
		/// </summary>
		ServoConfigPanel GenerateServoItem(ServoItem item)
		{
			// Position range is -500 to 15500 with Offset 7500; 7500 is also the value the neutral
			// and trim handlers below treat as neutral.
			ServoConfigPanel p = new ServoConfigPanel();
			p.InfoText = item.Name;
			p.Maximum = 15500;
			p.Minimum = -500;
			p.Offset = 7500;
			// Placing a servo on the picture switches it to Normal mode. The list view shows that
			// mode highlighted, and ListView_ItemCheck refuses a check mark for it.
			item.Mode = ICSServo.Modes.Normal;

			Point pt = item.Location;
			// The stored Location is clamped so the whole panel stays inside positionPanel. For
			// example, a picture width of 400, p.Width 100 and X 350 gives X 300, and negative
			// coordinates become 0. The clamped point is not written back to item.Location here.
			if (pt.X > positionPanel.Width - p.Width)
			{
				pt.X = positionPanel.Width - p.Width;
			}
			if (pt.X < 0)
			{
				pt.X = 0;
			}
			if (pt.Y > positionPanel.Height - p.Height)
			{
				pt.Y = positionPanel.Height - p.Height;
			}
			if (pt.Y < 0)
			{
				pt.Y = 0;
			}

			p.Left = pt.X;
			p.Top = pt.Y;

			// If any assignment in this block throws, the half-built panel is dropped and null is
			// returned. The event handlers are attached only after ServoData is set.
			try
			{
				p.ServoData = item;
				p.Font = MainForm.SystemEnv.DisplayFont;
				p.ForeColor = item.ForeColor;
				p.BackColor = item.BackColor;
				p.Ratio = item.DisplayRate;
				if (item.Position != 7500)
				{
					p.Position = item.Position;
				}
				else
				{
					p.Position = 7500;
				}

				// These handlers copy panel changes back into the ServoItem, mirror them onto the
				// twin trim panel, and send positions to the board.
				p.PositionChange += new EventHandler(servoPanel_PositionChange);
				p.BackColorChanged += new EventHandler(servoPanel_BackColorChanged);
				p.ForeColorChanged += new EventHandler(servoPanel_ForeColorChanged);
				p.Move += new EventHandler(servoPanel_Move);
				p.Click += new EventHandler(servoPanel_Click);
				p.EnableContextMenu = false;
			}
			catch
			{
				return null;
			}

			return p;
		}

		/// <summary>
		/// GenerateTrimItem
		/// </summary>
		ServoConfigPanel GenerateTrimItem(ServoItem item)
		{
			// The trim panel has a range of -4000 to 4000 with Offset 0 and shows the item's Trim
			// rather than its Position, in Trim mode. Only PositionChange is handled, so moving
			// and recolouring reach it through the servo panel's handlers.
			ServoConfigPanel p = new ServoConfigPanel();
			p.InfoText = item.Name;
			p.Maximum = 4000;
			p.Minimum = -4000;
			p.Offset = 0;
			p.Ratio = item.DisplayRate;

			// Clamped the same way, against trimPanel's size, so with pictures of equal size both
			// panels of a servo sit at the same spot.
			Point pt = item.Location;
			if (pt.X > trimPanel.Width - p.Width)
			{
				pt.X = trimPanel.Width - p.Width;
			}
			if (pt.X < 0)
			{
				pt.X = 0;
			}
			if (pt.Y > trimPanel.Height - p.Height)
			{
				pt.Y = trimPanel.Height - p.Height;
			}
			if (pt.Y < 0)
			{
				pt.Y = 0;
			}

			p.Left = pt.X;
			p.Top = pt.Y;

			try
			{
				p.ServoData = item;
				p.Font = MainForm.SystemEnv.DisplayFont;
				p.ForeColor = item.ForeColor;
				p.BackColor = item.BackColor;
				p.Position = item.Trim;
				p.Mode = ServoConfigPanel.Modes.Trim;

				p.PositionChange += new EventHandler(trimPane_PositionChange);

				p.EnableContextMenu = false;
			}
			catch
			{
				return null;
			}

			return p;
		}


		/// <summary>
		/// Shows the clicked servo's ServoItem in the property grid, but only while the property
		/// window is visible.
		/// </summary>
		void servoPanel_Click(object sender, EventArgs e)
		{
			if (MainForm.PropertyWindow.Visible)
			{
				MainForm.PropertyWindow.PropertyView.SelectedObject = (ServoItem)(sender as ServoConfigPanel).ServoData;
			}
		}

		/// <summary>
		/// Stores the panel position into the ServoItem, keeping position plus trim at 1 or more.
		/// For example, Position -500 with Trim -200 sums to -700, so pos becomes -500 + 701 = 201,
		/// and 201 + (-200) = 1. The panel itself keeps showing -500.
		/// </summary>
		void servoPanel_PositionChange(object sender, System.EventArgs e)
		{
			ServoConfigPanel panel = sender as ServoConfigPanel;
			MainForm.StatusLabel.Text = panel.InfoText + ":" + panel.Position.ToString();

			int pos = panel.Position;
			if ((panel.Position + panel.ServoData.Trim) < 1)
			{
				pos += Math.Abs(panel.Position + panel.ServoData.Trim) + 1;
			}
			panel.ServoData.Position = pos;
			// Only while synchronized is the stored position sent as a single-servo run command;
			// after a successful send the status text adds the sent bytes.
			if (MainForm.Rcb4Settings.IsSynchronize)
			{
				ByteList temp = new ByteList();
				temp.Bytes = Command.DirectRunSingleServo(panel.ServoData.DeviceNumber, panel.ServoData.Position);

				byte[] reciveData = new byte[4];

				if (MainForm.SendCommand(false, temp.Bytes, ref reciveData))
				{
					MainForm.StatusLabel.Text += " > " + temp.CommaText;
				}
			}
		}

		/// <summary>
		/// trimPane_PositionChange
		/// </summary>
		void trimPane_PositionChange(object sender, EventArgs e)
		{
			ServoConfigPanel panel = sender as ServoConfigPanel;
			ServoItem item = panel.ServoData;
			// The trim is stored and the project is marked modified on every change, whether or
			// not the board is synchronized.
			item.Trim = panel.Position;
			MainForm.StatusLabel.Text = panel.InfoText + " trim:" + panel.Position.ToString();
			MainForm.Rcb4Settings.IsModified = true;
			// As with the positions, the board's slot (+2, trim) follows only while synchronized.
			if (MainForm.Rcb4Settings.IsSynchronize)
			{
				byte[] reciveData = new byte[4];
				MainForm.SendCommand(false, Command.MoveComToDevice(2, item.DeviceNumber, Extensions.Converter.ByteConverter.Int16ToByteArray(item.Trim)), ref reciveData);
			}
		}

		/// <summary>
		/// The servos of the trim panels: the checked ones, or all when none is checked.
		/// </summary>
		List<ServoConfigPanel> TrimTargets()
		{
			List<ServoConfigPanel> all = new List<ServoConfigPanel>();
			List<ServoConfigPanel> chosen = new List<ServoConfigPanel>();
			foreach (Control c in trimPanel.Controls)
			{
				if (c is ServoConfigPanel)
				{
					all.Add(c as ServoConfigPanel);
					if ((c as ServoConfigPanel).Checked) chosen.Add(c as ServoConfigPanel);
				}
			}
			// Falling back to every trim panel makes the buttons act on all servos when none is
			// checked. An empty trim picture gives an empty list, and then the callers send
			// nothing.
			return chosen.Count > 0 ? chosen : all;
		}

		/// <summary>
		/// trimLoadButton_Click: a trim file holds one line "device number,trim" per servo.
		/// </summary>
		void trimLoadButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = MainForm.Rcb4Settings.Path;
			dialog.Filter = Properties.Resources.FileFilterTrim;
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				foreach (string line in File.ReadAllLines(dialog.FileName))
				{
					// Lines with fewer than two comma-separated fields, such as blank lines, are
					// skipped, and extra fields are ignored. The line "3,120" gives Trim 120 to
					// every servo with device number 3, and a later line for the same number
					// overrides it.
					string[] fields = line.Split(',');
					if (fields.Length < 2) continue;
					foreach (ServoItem item in MainForm.Rcb4Settings.ServoConfigParams.AllValues)
					{
						// A non-numeric field makes int.Parse throw into the catch below. Trims
						// already assigned from earlier lines stay, but marking the project
						// modified and reloading the tab are skipped.
						if (item.DeviceNumber == int.Parse(fields[0])) item.Trim = int.Parse(fields[1]);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Properties.Resources.ErrorLoadFile, dialog.FileName) + Environment.NewLine + ex.Message,
					Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			MainForm.Rcb4Settings.IsModified = true;
			ReloadTrimTab();
		}

		/// <summary>
		/// trimSaveButton_Click
		/// </summary>
		void trimSaveButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = MainForm.Rcb4Settings.Path;
			dialog.Filter = Properties.Resources.FileFilterTrim;
			dialog.DefaultExt = Properties.Resources.FileExtTrim;
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			List<string> lines = new List<string>();
			// Writes one "device number,trim" line per servo, in collection order, which is the
			// same format trimLoadButton_Click reads back.
			foreach (ServoItem item in MainForm.Rcb4Settings.ServoConfigParams.AllValues)
			{
				lines.Add(item.DeviceNumber.ToString() + "," + item.Trim.ToString());
			}
			// A failed write only shows the error; no data changes.
			try
			{
				File.WriteAllLines(dialog.FileName, lines.ToArray());
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Properties.Resources.ErrorSaveFile, dialog.FileName) + Environment.NewLine + ex.Message,
					Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// trimMergeFromProjectButton_Click: the trims of the servos of another project file, by
		/// device number.
		/// </summary>
		void trimMergeFromProjectButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = MainForm.Rcb4Settings.Path;
			dialog.Filter = Properties.Resources.FileFilerProject;
			// Because || short-circuits, the overwrite confirmation appears only after a file was
			// chosen. Cancelling either dialog leaves everything as it was.
			if (dialog.ShowDialog() != DialogResult.OK ||
				MessageBox.Show(Properties.Resources.ConfirmOverwriteTrimData, Properties.Resources.DialogTitleConfirm,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			Rcb4 other;
			try
			{
				other = Rcb4.Load(dialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Properties.Resources.ErrorLoadFile, dialog.FileName) + Environment.NewLine + ex.Message,
					Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Servos with no matching device number in the other project keep their trim. When the
			// other project holds several servos with one number, the last of them in its order
			// wins.
			foreach (ServoItem item in MainForm.Rcb4Settings.ServoConfigParams.AllValues)
			{
				foreach (ServoItem source in other.ServoConfigParams.AllValues)
				{
					if (source.DeviceNumber == item.DeviceNumber) item.Trim = source.Trim;
				}
			}
			MainForm.Rcb4Settings.IsModified = true;
			ReloadTrimTab();
		}

		/// <summary>
		/// trimMergeFromRcb4Button_Click: the trims of the servo records in the board's ROM (0x626,
		/// 20 bytes per servo, trim at +2), read as the ROM write reads them.
		/// </summary>
		void trimMergeFromRcb4Button_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Properties.Resources.ConfirmOverwriteTrimData, Properties.Resources.DialogTitleConfirm,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			// Records are fetched five at a time: each MoveRomToCom asks for 100 bytes (5 records
			// of 20) starting at 0x626 + i*20. With 12 servos, reads start at records 0, 5 and 10,
			// and the last read fills only servos 10 and 11.
			int count = MainForm.Rcb4Settings.ServoConfigParams.Count;
			byte[] res = new byte[103];
			for (int i = 0; i < count; i += 5)
			{
				if (!MainForm.SendCommand(false, Command.MoveRomToCom(0x626 + i * 20, 100), ref res))
				{
					// A failed read stops the merge. Trims from earlier batches stay assigned, but
					// the project is not marked modified and the tab is not reloaded.
					MessageBox.Show(Properties.Resources.ComPortRecvError, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				for (int j = i; j < i + 5 && j < count; j++)
				{
					// Servo j of ServoConfigParams is taken to be ROM record j. Record data is
					// read from reply byte 2 on, with the trim 2 bytes into the record. For j = 7
					// in the read starting at i = 5: at = 2 + 2*20 + 2 = 44, so the trim comes
					// from res[44] and res[45].
					int at = 2 + (j - i) * 20 + 2;
					((ServoItem)MainForm.Rcb4Settings.ServoConfigParams[j].Value).Trim = (Int16)Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[] { res[at], res[at + 1] });
				}
			}
			MainForm.Rcb4Settings.IsModified = true;
			ReloadTrimTab();
		}

		/// <summary>
		/// teachButton_Click: the trim of each target servo becomes its current position on the
		/// board (slot +6) less neutral, e.g. a servo held at 7620 gets trim 120.
		/// </summary>
		void teachButton_Click(object sender, EventArgs e)
		{
			byte[] res = new byte[5];
			foreach (ServoConfigPanel panel in TrimTargets())
			{
				ServoItem item = panel.ServoData;
				// Two bytes are read from device slot 6. If a read fails, the servos before it
				// keep their new trims, but the project is then not marked modified.
				if (!MainForm.SendCommand(false, Command.MoveDeviceToCom(6, item.DeviceNumber, 2), ref res))
				{
					MessageBox.Show(Properties.Resources.ComPortRecvError, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The value comes from reply bytes 2 and 3. Setting Position makes the trim panel
				// show the taught trim at once.
				item.Trim = Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[] { res[2], res[3] }) - 7500;
				panel.Position = item.Trim;
			}
			MainForm.Rcb4Settings.IsModified = true;
		}

		/// <summary>
		/// trimMoveButton_Click: the target servos get their trims and go to neutral.
		/// </summary>
		void trimMoveButton_Click(object sender, EventArgs e)
		{
			byte[] reciveData = new byte[4];
			// positions maps device number to target position for RunConstFrameServo. The entry
			// under key -1 with value 30 is sent along with the servos, so the count check below
			// exceeds 1 only when at least one target servo was added.
			Dictionary<int, int> positions = new Dictionary<int, int>();
			positions.Add(-1, 30);
			foreach (ServoConfigPanel panel in TrimTargets())
			{
				ServoItem item = panel.ServoData;
				// All trims are written to slot 2 before the single move command is sent. The
				// first failing write aborts before any move is sent.
				if (!MainForm.SendCommand(false, Command.MoveComToDevice(2, item.DeviceNumber, Extensions.Converter.ByteConverter.Int16ToByteArray(item.Trim)), ref reciveData))
				{
					MessageBox.Show(Properties.Resources.ComPortRecvError, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Every target goes to 7500; servos that share a device number collapse into one
				// dictionary entry.
				positions[item.DeviceNumber] = 7500;
			}
			if (positions.Count > 1 && !MainForm.SendCommand(false, Command.RunConstFrameServo(positions), ref reciveData))
			{
				MessageBox.Show(Properties.Resources.ComPortRecvError, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// neutralButton_Click
		/// </summary>
		void neutralButton_Click(object sender, EventArgs e)
		{
			DialogResult ret = MessageBox.Show(Properties.Resources.ConfirmMoveToNeutral,
				Properties.Resources.DialogTitleConfirm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
			// Cancel does nothing. No resets only the project data and the panels. Yes resets and
			// then also writes to RAM.
			if (ret == DialogResult.Cancel)
			{
				return;
			}

			// Only the servo picture's panels are visited; each of those servos gets trim 0 and
			// position 7500, both in the item and on the panel.
			foreach (Control c in positionPanel.Controls)
			{
				if (c is ServoConfigPanel)
				{
					ServoConfigPanel scp = c as ServoConfigPanel;
					ServoItem item = (c as ServoConfigPanel).ServoData;
					item.Trim = 0;
					item.Position = 7500;
					scp.Position = 7500;
				}
			}

			if (ret == DialogResult.Yes)
			{
				// The write-to-RAM handler is reused with this method's arguments, after the
				// reset, so it sees the new values.
				writeToRamButton_Click(sender, e);
			}

		}

		/// <summary>
		/// servoPanel_ForeColorChanged
		/// </summary>
		void servoPanel_ForeColorChanged(object sender, EventArgs e)
		{
			// Runs whenever a servo panel's ForeColor changes, including changes from the colour
			// menus. The colour goes into the ServoItem and onto the first trim panel with the
			// same InfoText. Any exception, such as one from a sender that is not a
			// ServoConfigPanel, is swallowed.
			try
			{
				ServoConfigPanel panel = sender as ServoConfigPanel;
				panel.ServoData.ForeColor = panel.ForeColor;
				foreach (Control c in trimPanel.Controls)
				{
					if (c is ServoConfigPanel)
					{
						ServoConfigPanel trim = c as ServoConfigPanel;
						if (trim.InfoText == panel.InfoText)
						{
							trim.ForeColor = panel.ForeColor;
							break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// servoPanel_BackColorChanged
		/// </summary>
		void servoPanel_BackColorChanged(object sender, EventArgs e)
		{
			// Same as the fore-colour handler, for BackColor.
			try
			{
				ServoConfigPanel panel = sender as ServoConfigPanel;

				panel.ServoData.BackColor = panel.BackColor;
				foreach (Control c in trimPanel.Controls)
				{
					if (c is ServoConfigPanel)
					{
						ServoConfigPanel trim = c as ServoConfigPanel;
						if (trim.InfoText == panel.InfoText)
						{
							trim.BackColor = panel.BackColor;
							break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The checked panels of the servo picture.
		/// </summary>
		List<ServoConfigPanel> CheckedServoPanels()
		{
			List<ServoConfigPanel> panels = new List<ServoConfigPanel>();
			foreach (Control c in positionPanel.Controls)
			{
				if (c is ServoConfigPanel && (c as ServoConfigPanel).Checked) panels.Add(c as ServoConfigPanel);
			}
			return panels;
		}

		/// <summary>
		/// menuForeColor_Click
		/// </summary>
		void menuForeColor_Click(object sender, EventArgs e)
		{
			ColorDialog dialog = new ColorDialog();
			if (dialog.ShowDialog() != DialogResult.OK) return;
			// The panels' ForeColorChanged handler passes the colour on to the servo and its trim panel.
			foreach (ServoConfigPanel panel in CheckedServoPanels()) panel.ForeColor = dialog.Color;
		}

		/// <summary>
		/// menuBackColor_Click
		/// </summary>
		void menuBackColor_Click(object sender, EventArgs e)
		{
			ColorDialog dialog = new ColorDialog();
			if (dialog.ShowDialog() != DialogResult.OK) return;
			foreach (ServoConfigPanel panel in CheckedServoPanels()) panel.BackColor = dialog.Color;
		}

		/// <summary>
		/// menuDefaultColor_Click: the colours a new servo has.
		/// </summary>
		void menuDefaultColor_Click(object sender, EventArgs e)
		{
			// When a colour actually changes, the panels' colour-changed handlers carry the
			// default into the ServoItems and the trim panels.
			foreach (ServoConfigPanel panel in CheckedServoPanels())
			{
				panel.ForeColor = SystemColors.ControlText;
				panel.BackColor = SystemColors.Control;
			}
		}

		#endregion

		#region ListView

		/// <summary>
		/// ListView_DrawColumnHeader
		/// </summary>
		void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		/// <summary>
		/// ListView_DrawItem
		/// </summary>
		void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// The list text looks up the servo; items without a ServoItem keep their current
			// colour.
			if (MainForm.Rcb4Settings.ServoConfigParams[e.Item.Text] is ServoItem)
			{
				if ((MainForm.Rcb4Settings.ServoConfigParams[e.Item.Text] as ServoItem).Mode == ICSServo.Modes.Normal)
				{
					// Servos in On mode are highlighted in the list (set only on a change: Mono
					// repaints an item on every set, so setting it while drawing never ends).
					if (e.Item.BackColor != Color.PaleTurquoise) e.Item.BackColor = Color.PaleTurquoise;
				}
				else
				{
					if (e.Item.BackColor != Color.White) e.Item.BackColor = Color.White;
				}
			}

			// Default drawing then paints the item with the colour just chosen.
			e.DrawDefault = true;
		}

		#endregion

		/// <summary>
		/// alignTopButton_Click
		/// </summary>
		void alignTopButton_Click(object sender, EventArgs e)
		{
			// Every checked panel gets the smallest Top among them: Tops 40, 25 and 70 all become
			// 25. With none checked, nothing moves.
			int top = System.Int32.MaxValue;    //確実に最大値以下になるはずの数値を設定しておく。

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						if (panel.Top < top)
						{
							top = panel.Top;
						}
					}
				}
			}

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						panel.Top = top;
					}
				}
			}
		}

		/// <summary>
		/// alignVertivalCenterButton_Click
		/// </summary>
		void alignVertivalCenterButton_Click(object sender, EventArgs e)
		{
			// The checked panels' Left values are averaged with integer division and given to each
			// of them: Lefts 10, 20 and 60 become 30.
			int left = 0;
			int cnt = 0;

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						left += panel.Left;
						cnt++;
					}
				}
			}

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						panel.Left = left / cnt;
					}
				}
			}
		}

		/// <summary>
		/// alignBottomButton_Click
		/// </summary>
		void alignBottomButton_Click(object sender, EventArgs e)
		{
			// The largest Top among the checked panels is found and given to each of them: Tops
			// 40, 25 and 70 all become 70.
			int bottom = 0;

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						if (panel.Top > bottom)
						{
							bottom = panel.Top;
						}
					}
				}
			}

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						panel.Top = bottom;
					}
				}
			}
		}

		/// <summary>
		/// alignLeftButton_Click
		/// </summary>
		void alignLeftButton_Click(object sender, EventArgs e)
		{
			// Every checked panel gets the smallest Left among them, lining up their left edges on
			// the leftmost one.
			int left = System.Int32.MaxValue;    //確実に最大値以下になるはずの数値を設定しておく。

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						if (panel.Left < left)
						{
							left = panel.Left;
						}
					}
				}
			}

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						panel.Left = left;
					}
				}
			}
		}

		/// <summary>
		/// alignHorizontalCenter_Click
		/// </summary>
		void alignHorizontalCenterbutton_Click(object sender, EventArgs e)
		{
			// The checked panels' Top values are averaged, truncated, and given to each of them:
			// Tops 10, 15 and 30 become 18 (55 / 3).
			int top = 0;
			int cnt = 0;

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						top += panel.Top;
						cnt++;
					}
				}
			}

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						panel.Top = top / cnt;
					}
				}
			}
		}

		/// <summary>
		/// alignRightButton_Click
		/// </summary>
		void alignRightButton_Click(object sender, EventArgs e)
		{
			// Every checked panel gets the largest Left among them, so their left edges line up on
			// the rightmost one.
			int right = 0;
			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						if (panel.Left > right)
						{
							right = panel.Left;
						}
					}
				}
			}

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						panel.Left = right;
					}
				}
			}
		}

		/// <summary>
		/// alignVerticalEvenButton_Click
		/// </summary>
		void alignVerticalEvenButton_Click(object sender, EventArgs e)
		{
			// Tops and Indexs are parallel lists. panels stores each checked panel under its index
			// as a string key, so a sorted index can find its panel again.
			List<int> Tops = new List<int>();
			List<int> Indexs = new List<int>();
			NameObjectCollection panels = new NameObjectCollection();
			int p = 0;

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						Indexs.Add(p);
						Tops.Add(panel.Top);
						panels.Add(p.ToString(), panel);
						p++;
					}
				}
			}

			// With fewer than three checked panels there is nothing to distribute, so nothing
			// moves.
			if (p < 3)
			{
				return;
			}

			// An exchange sort by Top that swaps Indexs alongside, so that afterwards Indexs[k]
			// names the panel with the k-th smallest Top.
			for (int a = 0; a < p - 1; a++)
			{
				for (int b = a + 1; b < p; b++)
				{
					if  (Tops[a] > Tops[b])
					{
						int work;
						work = Tops[a];
						Tops[a] = Tops[b];
						Tops[b] = work;

						work = Indexs[a];
						Indexs[a] = Indexs[b];
						Indexs[b] = work;
					}
				}
			}

			// The topmost panel stays put and the others follow at equal integer steps. Tops 10,
			// 100 and 40 for panels 0, 1 and 2 sort to 10, 40, 100, giving step (100 - 10) / 2 =
			// 45, so panel 0 gets 10, panel 2 gets 55 and panel 1 gets 100. Truncation can leave
			// the last panel above its old Top: Tops 0, 10, 21 give step 10 and 20 for the last.
			int top = Tops[0];
			int step = (Tops[Tops.Count - 1] - top) / (Tops.Count - 1);

			for (int i = 0; i < panels.Count; i++)
			{
				(panels[Indexs[i].ToString()] as ServoConfigPanel).Top = i * step + top;
			}
		}

		/// <summary>
		/// alignHorizontalEvenButton_Click
		/// </summary>
		void alignHorizontalEvenButton_Click(object sender, EventArgs e)
		{
			// Same as the vertical version, along Left: the leftmost panel stays and the rest
			// follow at equal steps. Lefts 0, 90, 30 give step 45 and positions 0, 45, 90 in
			// left-to-right order.
			List<int> Lefts = new List<int>();
			List<int> Indexs = new List<int>();
			NameObjectCollection panels = new NameObjectCollection();
			int p = 0;

			foreach (Control cntl in positionPanel.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					ServoConfigPanel panel = cntl as ServoConfigPanel;
					if (panel.Checked)
					{
						Indexs.Add(p);
						Lefts.Add(panel.Left);
						panels.Add(p.ToString(), panel);
						p++;
					}
				}
			}

			if (p < 3)
			{
				return;
			}

			for (int a = 0; a < p - 1; a++)
			{
				for (int b = a + 1; b < p; b++)
				{
					if (Lefts[a] > Lefts[b])
					{
						int work;
						work = Lefts[a];
						Lefts[a] = Lefts[b];
						Lefts[b] = work;

						work = Indexs[a];
						Indexs[a] = Indexs[b];
						Indexs[b] = work;
					}
				}
			}

			int left = Lefts[0];
			int step = (Lefts[Lefts.Count - 1] - left) / (Lefts.Count - 1);

			for (int i = 0; i < panels.Count; i++)
			{
				(panels[Indexs[i].ToString()] as ServoConfigPanel).Left = i * step + left;
			}
		}

		/// <summary>
		/// menuImageLoad_Click
		/// </summary>
		void menuImageLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.InitialDirectory = MainForm.Rcb4Settings.Path;
			dialog.Filter = Properties.Resources.FileFilterImage;
			dialog.FilterIndex = 0;
			dialog.AutoUpgradeEnabled = true;
			dialog.Multiselect = false;
			dialog.ShowHelp = true;
			// One Bitmap instance becomes the image of both pictures and of the project settings,
			// and its path is kept as PictureFileName.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				MainForm.Rcb4Settings.PictureFileName = dialog.FileName;
				positionPanel.Image = new Bitmap(dialog.FileName);
				trimPanel.Image = positionPanel.Image;
				MainForm.Rcb4Settings.BackgroundImage = positionPanel.Image;
			}
		}

		/// <summary>
		/// menuImageDelete_Click
		/// </summary>
		void menuImageDelete_Click(object sender, System.EventArgs e)
		{
			// Clears the image from both pictures and from the settings, and empties the stored
			// file name.
			positionPanel.Image = null;
			trimPanel.Image = null;
			MainForm.Rcb4Settings.BackgroundImage = null;
			MainForm.Rcb4Settings.PictureFileName = string.Empty;
		}

		/// <summary>
		/// servoPanel_Move
		/// </summary>
		void servoPanel_Move(object sender, System.EventArgs e)
		{
			try
			{
				ServoConfigPanel panel = sender as ServoConfigPanel;

				// Runs on every move of a servo panel, whether by dragging or by the align
				// buttons. The new location goes into ServoItem.Location and onto the first trim
				// panel with the same InfoText, without clamping, so the trim picture follows the
				// servo layout. Exceptions are swallowed.
				panel.ServoData.Location = panel.Location;

				MainForm.StatusLabel.Text = string.Format("[{0}] X : Y = {1} : {2}",
						panel.InfoText,
						panel.Left.ToString(), panel.Top.ToString());

				foreach (Control c in trimPanel.Controls)
				{
					if (c is ServoConfigPanel)
					{
						ServoConfigPanel trim = c as ServoConfigPanel;
						if (trim.InfoText == panel.InfoText)
						{
							trim.Location = panel.Location;
							break;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// DeSelectAll
		/// </summary>
		private void DeSelectAll()
		{
			PictureBox p = null;
			// Tab 1 is taken as the servo picture and tab 2 as the trim picture; on any other tab
			// nothing is unchecked.
			int index = tabControl.SelectedIndex;

			switch (index)
			{
				case 1:
					p = positionPanel;
					break;

				case 2:
					p = trimPanel;
					break;

				default:
					break;
			}

			if (p == null)
			{
				return;
			}

			foreach (Control cntl in p.Controls)
			{
				if (cntl is ServoConfigPanel)
				{
					(cntl as ServoConfigPanel).Checked = false;
				}
			}
		}

		/// <summary>
		/// DeleteSelected: the checked servos (of the servo or trim picture) leave the picture and
		/// are switched off.
		/// </summary>
		private void DeleteSelected()
		{
			PictureBox p = null;
			switch (tabControl.SelectedIndex)
			{
				case 1:
					p = positionPanel;
					break;

				case 2:
					p = trimPanel;
					break;

				default:
					return;
			}

			bool deleted = false;
			// Checked servos are only switched to Stop here; no control is removed from p.Controls
			// in this loop.
			foreach (Control cntl in p.Controls)
			{
				if (cntl is ServoConfigPanel && (cntl as ServoConfigPanel).Checked)
				{
					(cntl as ServoConfigPanel).ServoData.Mode = ICSServo.Modes.Stop;
					deleted = true;
				}
			}
			// Both reloads run once, after the loop, and only when at least one servo was marked.
			if (deleted)
			{
				MainForm.Rcb4Settings.IsModified = true;
				ReloadServoTab();
				ReloadTrimTab();
			}
		}

		/// <summary>
		/// pictureBox_PreviewKeyDown
		/// </summary>
		void pictureBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// While a picture box has the key, Escape unchecks the panels and Delete switches off
			// the checked servos.
			switch (e.KeyCode)
			{
				case Keys.Escape:
					DeSelectAll();
					break;

				case Keys.Delete:
					DeleteSelected();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// ProcessCmdKey
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// keyData carries modifier bits, so only Escape or Delete pressed alone match. The key
			// still goes on to base.ProcessCmdKey afterwards, so normal handling continues.
			switch ((int)keyData)
			{
				case (int)Keys.Escape:
					DeSelectAll();
					break;

				case (int)Keys.Delete:
					DeleteSelected();
					break;

				default:
					break;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
