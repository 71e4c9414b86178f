#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Extensions.Events;
using Flowchart;
using HeartToHeart4.Properties;
#endregion

namespace HeartToHeart4
{
	/// <summary>
	/// A document window holding one flowchart (a Canvas) and the file it is kept in.
	/// </summary>
	public class FlowchartForm : DockContent
	{
		/// <summary>The Edit and Run entries by their keys (MainForm fills it).</summary>
		private readonly Dictionary<Keys, ToolStripMenuItem> shortcuts;
		/// <summary>The undo entry that was current when the chart was last loaded or saved.</summary>
		private object savedState;

		public FlowchartForm(Dictionary<Keys, ToolStripMenuItem> shortcuts)
		{
			this.shortcuts = shortcuts;
			Canvas = new Canvas();
			Canvas.LocalActivityInfo = MainForm.LocalActivityInfo;
			Canvas.DataPack = MainForm.Rcb4Settings;
			Canvas.Size = new Size(MainForm.SystemEnv.CanvasWidth, MainForm.SystemEnv.CanvasHeight);
			Canvas.UndoBufferSize = MainForm.SystemEnv.UndoBufferSize;
			Canvas.DoubleClickInterval = MainForm.SystemEnv.DoubleClickInterval;
			Canvas.DisplayFont = MainForm.SystemEnv.DisplayFont;
			Canvas.SendMessage += Canvas_SendMessage;
			Canvas.SelectedObject += (s, e) => MainForm.PropertyWindow.PropertyView.SelectedObject = e.SelectedObject;
			// A click on the chart gives it the focus (DockPanelSuite moves none under Mono), so
			// that its keys reach ProcessCmdKey. (Canvas raises no MouseDown event.)
			Canvas.MouseClick += (s, e) =>
			{
				Activate();
				Canvas.Focus();
			};
			// Keys that come while a run waits in DoEvents skip ProcessCmdKey under Mono and reach
			// the chart itself (Stop above all).
			Canvas.KeyDown += (s, e) => e.Handled = PerformShortcut(e.KeyData);

			// Scrolls the chart; Shift-drag on its empty space pans it.
			Panel panel = new Panel();
			panel.Dock = DockStyle.Fill;
			panel.AutoScroll = true;
			panel.Controls.Add(Canvas);
			Controls.Add(panel);
			Icon = Resources.HTH4icon;
			SetFile(null);
		}

		public Canvas Canvas { get; private set; }

		/// <summary>The chart's file, null while it has never been saved.</summary>
		public string FileName { get; private set; }

		/// <summary>The project's motion this chart was last made into, null before.</summary>
		public LanraTro.Rcb4.Motion Motion { get; set; }

		/// <summary>True once an undo entry other than the one at the last load or save is current.</summary>
		public bool IsModified
		{
			get { return CurrentState != savedState; }
		}

		private object CurrentState
		{
			get { return Canvas.UndoIndex > 0 ? Canvas.UndoBufferList[Canvas.UndoIndex - 1] : null; }
		}

		private void SetFile(string file)
		{
			FileName = file;
			Text = TabText = file == null ? Resources.NoName : Path.GetFileNameWithoutExtension(file);
			ToolTipText = file;
			savedState = CurrentState;
		}

		/// <summary>Loads a chart file; false (after a message) when it cannot be read.</summary>
		public bool LoadFile(string file)
		{
			try
			{
				if (Canvas.LoadXml(file))
				{
					SetFile(file);
					MainForm.MessageWindow.ShowInfo(Resources.FileLoaded + " " + file);
					return true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Resources.ErrorLoadFile, file) + Environment.NewLine + ex.Message, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>Saves the chart, asking for a file name first if it has none or <paramref name="saveAs"/> is set.</summary>
		public bool SaveFile(bool saveAs)
		{
			string file = FileName;
			if (saveAs || file == null)
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					Directory.CreateDirectory(MainForm.SystemEnv.LocalMotionPath);
					dialog.Title = Resources.DialogTitleSaveFile;
					dialog.Filter = Resources.FileFilterMotion;
					dialog.InitialDirectory = MainForm.SystemEnv.LocalMotionPath;
					dialog.FileName = TabText;
					dialog.OverwritePrompt = true;
					if (dialog.ShowDialog(this) != DialogResult.OK)
						return false;
					file = dialog.FileName;
				}
			}
			try
			{
				Canvas.SaveXml(file);
				SetFile(file);
				MainForm.MessageWindow.ShowInfo(Resources.FileSaved + " " + file);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Resources.ErrorSaveFile, file) + Environment.NewLine + ex.Message, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>Offers to save a changed chart; false when the user cancels.</summary>
		public bool ConfirmSave()
		{
			if (!IsModified)
				return true;
			switch (MessageBox.Show(Resources.ConfirmSaveMotionWhenClose + Environment.NewLine + TabText, Resources.DialogTitleConfirm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return SaveFile(false);
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && !ConfirmSave())
				e.Cancel = true;
		}

		/// <summary>
		/// The Edit and Run keys act only here, so that Delete or Ctrl+C still edit the text of the
		/// other windows (the property grid) while those have the focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			return PerformShortcut(keyData) || base.ProcessCmdKey(ref msg, keyData);
		}

		private bool PerformShortcut(Keys keys)
		{
			ToolStripMenuItem item;
			if (!shortcuts.TryGetValue(keys, out item))
				return false;
			item.PerformClick();
			return true;
		}

		/// <summary>
		/// The message window drops the type it does not know (the program lines a run sends), so
		/// those are shown as command output.
		/// </summary>
		private void Canvas_SendMessage(object sender, TMessageEventArgs e)
		{
			TMessageEventArgs.MessageTypes type = e.MessageType;
			if (type == TMessageEventArgs.MessageTypes.OutputProgram)
				type = TMessageEventArgs.MessageTypes.CommandOutput;
			MainForm.MessageWindow.AddMessage(type, e.Message);
		}
	}
}
