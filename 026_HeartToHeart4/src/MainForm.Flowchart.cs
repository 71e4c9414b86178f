#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Extensions.Collections;
using Flowchart;
using HeartToHeart4.Dialog;
using HeartToHeart4.Properties;
using LanraTro.Rcb4;
#endregion

namespace HeartToHeart4
{
	/// <summary>
	/// The flowchart documents: their File entries, and the Edit and Run menus that drive the
	/// Canvas of the active one.
	/// </summary>
	public partial class MainForm
	{
		/// <summary>The Edit and Run entries by their keys; a flowchart window handles these keys while it has the focus.</summary>
		private readonly Dictionary<Keys, ToolStripMenuItem> flowchartKeys = new Dictionary<Keys, ToolStripMenuItem>();
		/// <summary>The chart whose steps run on the board now, null while none does.</summary>
		private Canvas playingCanvas;
		/// <summary>A window whose close was asked for during a play: it closes once the play has returned.</summary>
		private Form closeAfterPlay;

		/// <summary>
		/// The chart whose tab is in front of the document area. ActiveDocument moves only with
		/// DockPanelSuite's focus tracking, which is off under Mono.
		/// </summary>
		private FlowchartForm ActiveFlowchart
		{
			get
			{
				DockPane pane = dockPanel.ActiveDocumentPane ?? dockPanel.Panes.FirstOrDefault(p => p.DockState == DockState.Document);
				return (pane == null ? null : pane.ActiveContent as FlowchartForm) ?? dockPanel.ActiveDocument as FlowchartForm;
			}
		}

		private FlowchartForm[] Flowcharts
		{
			get { return dockPanel.Documents.OfType<FlowchartForm>().ToArray(); }
		}

		#region Files

		private ToolStripItem[] CreateFlowchartFileItems()
		{
			return new ToolStripItem[]
			{
				new ToolStripSeparator(),
				new ToolStripMenuItem("New &flowchart", Resources.NewDocumentHS, (s, e) =>
				{
					FlowchartForm document = NewFlowchart();
					document.Show(dockPanel, DockState.Document);
					if (SystemEnv.AutoMakeNewMotion)
						MotionOf(document);
				}, Keys.Control | Keys.Shift | Keys.N),
				new ToolStripMenuItem("Open f&lowchart...", Resources.openHS, (s, e) => OpenFlowchart(), Keys.Control | Keys.Shift | Keys.O),
				DocumentCommand("Save flo&wchart", Resources.saveHS, Keys.None, document => document.SaveFile(false)),
				DocumentCommand("Save flowchart as...", null, Keys.None, document => document.SaveFile(true)),
				DocumentCommand("&Close flowchart", null, Keys.None, document => document.Close()),
			};
		}

		private FlowchartForm NewFlowchart()
		{
			FlowchartForm document = new FlowchartForm(flowchartKeys);
			document.FormClosing += (s, e) =>
			{
				if (playingCanvas == document.Canvas)
					StopPlayBeforeClose(document, e);
			};
			return document;
		}

		private void OpenFlowchart()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = Resources.DialogTitleLoadFile;
				dialog.Filter = Resources.FileFilterMotion;
				dialog.InitialDirectory = Directory.Exists(SystemEnv.LocalMotionPath) ? SystemEnv.LocalMotionPath : SystemEnv.CommonMotionPath;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				FlowchartForm document = NewFlowchart();
				if (document.LoadFile(dialog.FileName))
					document.Show(dockPanel, DockState.Document);
				else
					document.Dispose();
			}
		}

		/// <summary>Offers to save each changed chart; false when the user cancels.</summary>
		private bool ConfirmSaveFlowcharts()
		{
			return Flowcharts.All(document => document.ConfirmSave());
		}

		#endregion

		#region Edit and Run menus

		/// <summary>An entry that runs <paramref name="command"/> on the active flowchart, if any.</summary>
		private ToolStripMenuItem DocumentCommand(string text, Image image, Keys keys, Action<FlowchartForm> command)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text, image, (s, e) =>
			{
				FlowchartForm document = ActiveFlowchart;
				if (document != null)
					command(document);
			});
			if (keys != Keys.None)
			{
				item.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(keys);
				flowchartKeys[keys] = item;
			}
			return item;
		}

		/// <summary>An entry for a Canvas command; <paramref name="backup"/> takes an undo entry after it (for the commands that take none).</summary>
		private ToolStripMenuItem CanvasCommand(string text, Image image, Keys keys, Action<Canvas> command, bool backup = false)
		{
			return DocumentCommand(text, image, keys, document =>
			{
				command(document.Canvas);
				if (backup)
					document.Canvas.Backup();
				document.Canvas.Invalidate();
				// Back from a menu or dialog, the chart's keys work again without a click.
				document.Canvas.Focus();
			});
		}

		/// <summary>A Canvas setting; it is shown checked while <paramref name="isSet"/> holds for the active flowchart.</summary>
		private ToolStripMenuItem Option(string text, Image image, Keys keys, Action<Canvas> set, Func<Canvas, bool> isSet)
		{
			ToolStripMenuItem item = CanvasCommand(text, image, keys, set);
			item.Tag = isSet;
			return item;
		}

		private ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(text);
			menu.DropDownItems.AddRange(items);
			menu.DropDownOpening += (s, e) =>
			{
				FlowchartForm document = ActiveFlowchart;
				foreach (ToolStripMenuItem item in menu.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Tag is Func<Canvas, bool>))
					item.Checked = document != null && ((Func<Canvas, bool>)item.Tag)(document.Canvas);
			};
			return menu;
		}

		private ToolStripMenuItem CreateEditMenu()
		{
			return Menu("&Edit",
				CanvasCommand("&Undo", Resources.Edit_UndoHS, Keys.Control | Keys.Z, c => c.Undo()),
				CanvasCommand("&Redo", Resources.Edit_RedoHS, Keys.Control | Keys.Y, c => c.Redo()),
				new ToolStripSeparator(),
				CanvasCommand(Resources.Cut, Resources.CutHS, Keys.Control | Keys.X, c => c.Cut()),
				CanvasCommand(Resources.Copy, Resources.CopyHS, Keys.Control | Keys.C, c => c.Copy()),
				CanvasCommand(Resources.Paste, Resources.PasteHS, Keys.Control | Keys.V, c => c.Paste(), true),
				CanvasCommand(Resources.Delete, Resources.DeleteHS, Keys.Delete, c => c.DeleteSelected()),
				new ToolStripSeparator(),
				CanvasCommand("Select &all", null, Keys.Control | Keys.A, c => c.SelectAll()),
				CanvasCommand("Select &none", null, Keys.Escape, c => c.DeSelectAll()),
				CanvasCommand("&Invert selection", null, Keys.Control | Keys.I, c => c.InvertSelection()),
				CanvasCommand("Select ne&xt", null, Keys.Tab, c => c.SelectNext()),
				CanvasCommand("Select pre&vious", null, Keys.Shift | Keys.Tab, c => c.SelectPrevious()),
				new ToolStripSeparator(),
				Menu("Ali&gn",
					CanvasCommand("&Top", Resources.AlignObjectsTopHS, Keys.None, c => c.AlignTop(), true),
					CanvasCommand("&Bottom", Resources.AlignObjectsBottomHS, Keys.None, c => c.AlignBottom(), true),
					CanvasCommand("&Middle", Resources.AlignObjectsCenteredVerticalHS, Keys.None, c => c.AlignVerticalCenter(), true),
					CanvasCommand("&Left", Resources.AlignObjectsLeftHS, Keys.None, c => c.AlignLeft(), true),
					CanvasCommand("&Right", Resources.AlignObjectsRightHS, Keys.None, c => c.AlignRight(), true),
					CanvasCommand("&Centre", Resources.AlignObjectsCenteredHorizontalHS, Keys.None, c => c.AlignHorizontalCenter(), true),
					CanvasCommand("Space &vertically", Resources.ExpandSpaceVHS, Keys.None, c => c.AlignVerticalEven(), true),
					CanvasCommand("Space &horizontally", Resources.ExpandSpaceHS, Keys.None, c => c.AlignHorizontalEven(), true)),
				CanvasCommand("Bring to &front", null, Keys.None, c => c.MoveToLast(), true),
				CanvasCommand("Send to bac&k", null, Keys.None, c => c.MoveToFirst(), true),
				CanvasCommand("Re&size...", Resources.ResizeHS, Keys.None, ResizeSelected),
				CanvasCommand("F&ore colour...", Resources.Color_fontHS, Keys.None, c => ChooseColor(c, true)),
				CanvasCommand("&Back colour...", Resources.ColorHS, Keys.None, c => ChooseColor(c, false)),
				CanvasCommand("Step &dialog...", Resources.PropertiesHS, Keys.Enter, c => c.OpenDialog(), true),
				new ToolStripSeparator(),
				Option("&Select mode", Resources.PointerHS, Keys.Control | Keys.D1, c => c.EditMode = Canvas.EditModes.Select, c => c.EditMode == Canvas.EditModes.Select),
				Option("&Flag mode", Resources.Flag_redHS, Keys.Control | Keys.D2, c => c.EditMode = Canvas.EditModes.Flag, c => c.EditMode == Canvas.EditModes.Flag),
				Option("C&onnect mode", Resources.RelationshipsHS, Keys.Control | Keys.D3, c => c.EditMode = Canvas.EditModes.Connect, c => c.EditMode == Canvas.EditModes.Connect),
				Option("Branc&h mode", Resources.BranchHS, Keys.Control | Keys.D4, c => c.EditMode = Canvas.EditModes.ConnectBranch, c => c.EditMode == Canvas.EditModes.ConnectBranch),
				// The Canvas draws no lines of the Crank type.
				Menu("&Line type", new[] { Canvas.LineTypes.Straight, Canvas.LineTypes.Curve }
					.Select(type => Option(type.ToString(), null, Keys.None, c => c.LineType = type, c => c.LineType == type)).ToArray()),
				Option("Show gri&d", Resources.ShowGridlines2HS, Keys.None, c => c.ShowGrid = !c.ShowGrid, c => c.ShowGrid),
				Menu(Resources.GridSize, new[] { 4, 8, 16, 32 }
					.Select(size => Option(size.ToString(), null, Keys.None, c => c.GridSize = size, c => c.GridSize == size)).ToArray()));
		}

		private ToolStripMenuItem CreateRunMenu()
		{
			// Play goes on from a pause mark (left by Stop or Step), else from the start flag.
			return Menu("&Run",
				CanvasCommand("&Play", Resources.PlayHS, Keys.F5, c => OnBoard(c, () => c.MotionPlay(false, true))),
				CanvasCommand("Play &repeatedly", Resources.RepeatHS, Keys.Control | Keys.F5, c => OnBoard(c, () => c.MotionPlay(true, true))),
				CanvasCommand("&Step", Resources.DataContainer_MoveNextHS, Keys.F10, c => OnBoard(c, () => c.MotionStepPlay())),
				CanvasCommand("S&top", Resources.StopHS, Keys.Shift | Keys.F5, c => c.MotionStop()),
				CanvasCommand("&Clear pause marks", Resources.PauseHS, Keys.None, c => c.DePause()),
				new ToolStripSeparator(),
				DocumentCommand("Make &motion", null, Keys.Control | Keys.M, MakeMotion));
		}

		/// <summary>
		/// Runs the steps of <paramref name="canvas"/> on the board, or reports that its port is
		/// closed (the steps send nothing then). A run given while one plays (its keys and menus are
		/// handled inside the play's DoEvents) does nothing.
		/// </summary>
		private void OnBoard(Canvas canvas, Action run)
		{
			if (playingCanvas != null)
				return;
			if (ComPort != null && ComPort.IsOpen)
			{
				playingCanvas = canvas;
				try
				{
					run();
				}
				finally
				{
					playingCanvas = null;
				}
				// The close runs from the main message loop, not from inside the play's DoEvents.
				if (closeAfterPlay != null)
				{
					BeginInvoke((Action)closeAfterPlay.Close);
					closeAfterPlay = null;
				}
				return;
			}
			MessageWindow.AddMessage(Extensions.Events.TMessageEventArgs.MessageTypes.Error, Resources.ComPortClosed);
			MessageBox.Show(this, Resources.ComPortClosed, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>Stops the play and cancels the close of <paramref name="form"/>; it closes again once the play has returned to OnBoard.</summary>
		private void StopPlayBeforeClose(Form form, FormClosingEventArgs e)
		{
			playingCanvas.MotionStop();
			closeAfterPlay = form;
			e.Cancel = true;
		}

		private void ResizeSelected(Canvas canvas)
		{
			using (ResizeDialog dialog = new ResizeDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					canvas.ResizeSelected(dialog.NewSize);
			}
		}

		private void ChooseColor(Canvas canvas, bool fore)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				if (fore)
					canvas.SetForeColor(dialog.Color);
				else
					canvas.SetBackColor(dialog.Color);
				canvas.Backup();
			}
		}

		#endregion

		#region Motions

		/// <summary>
		/// The project's motion of the chart: the one it was made into, else the one named as the
		/// chart, else a new one in the first free slot (null, after a message, when none is free).
		/// </summary>
		private static Motion MotionOf(FlowchartForm document)
		{
			NameObjectCollection motions = Rcb4Settings.MotionDataCollection;
			if (document.Motion != null && Array.IndexOf(motions.AllValues, document.Motion) >= 0)
				return document.Motion;
			document.Motion = motions[document.TabText] as Motion;
			if (document.Motion == null)
			{
				int address = Rcb4Settings.GetFreeMotionAddress();
				if (address >= Rcb4.NoMotionAddress)
				{
					MessageBox.Show(Resources.ErrorPlethoraOfMotionDataCount, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				document.Motion = new Motion(document.TabText, address);
				motions.Add(document.TabText, document.Motion);
				Rcb4Settings.IsModified = true;
				ShowMotions();
			}
			return document.Motion;
		}

		/// <summary>Makes the chart's routes the code of its motion.</summary>
		private void MakeMotion(FlowchartForm document)
		{
			// Assemble marks each step it reaches (selects it); the marks are cleared after.
			Dictionary<Guid, object> routes = document.Canvas.Assemble();
			document.Canvas.DeSelectAll();
			document.Canvas.Invalidate();
			Motion motion = routes == null ? null : MotionOf(document);
			if (motion == null)
				return;
			StringList old = motion.MotionData;
			motion.Assemble(routes);
			ByteList code = new ByteList();
			code.Append(motion.MotionData.ToStringArray());
			if (code.Count > Rcb4.MotionSlotSize && MessageBox.Show(Resources.ConfirmOutOfMotionArea, Resources.DialogTitleConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				motion.MotionData = old;
				return;
			}
			Rcb4Settings.IsModified = true;
			PropertyWindow.PropertyView.SelectedObject = motion;
			MessageWindow.ShowInfo(string.Format("{0}: {1} (0x{2:X}, {3} bytes)", Resources.MotionData, motion.Name, motion.Address, code.Count));
		}

		/// <summary>Offers the project's motions in the property window, so their name and trigger can be set.</summary>
		private static void ShowMotions()
		{
			NameObjectCollection objects = PropertyWindow.SelectableObjects;
			foreach (string key in objects.AllKeys)
				if (objects[key] is Motion)
					objects.Remove(key);
			foreach (string key in Rcb4Settings.MotionDataCollection.AllKeys)
				if (!objects.Contains(key))
					objects.Add(key, Rcb4Settings.MotionDataCollection[key]);
		}

		#endregion
	}
}
