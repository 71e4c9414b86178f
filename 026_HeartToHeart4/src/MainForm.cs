#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using WeifenLuo.WinFormsUI.Docking;

using Flowchart.Activity;
using LanraTro.Rcb4;
using HeartToHeart4.Common;
using HeartToHeart4.Dialog;
using HeartToHeart4.Properties;
#endregion

namespace HeartToHeart4
{
	/// <summary>
	/// The main window. The other windows reach the shared settings, the serial port, the project
	/// and the docked windows through its static members.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Static members read by the other windows

		public static SystemEnvironment SystemEnv { get; private set; }

		/// <summary>The shared serial port; the same object as Rcb4Settings.ComPort.</summary>
		public static SerialPort ComPort { get; private set; }

		public static Rcb4 Rcb4Settings { get; private set; }

		public static MessageForm MessageWindow { get; private set; }

		public static PropertyEditForm PropertyWindow { get; private set; }

		public static ToolStripStatusLabel StatusLabel { get; private set; }

		/// <summary>The step types loaded from the tool-box folders.</summary>
		public static ActivityInfo LocalActivityInfo { get; private set; }

		/// <summary>
		/// Sends a command and reads the reply into <paramref name="reply"/> (sized by the caller),
		/// showing both in the message window. False when the port is closed or the board is silent.
		/// </summary>
		/// <param name="modified">Ctrl+Shift was held by the caller; not used here.</param>
		public static bool SendCommand(bool modified, byte[] command, ref byte[] reply)
		{
			MessageWindow.ShowCommand(command);
			bool result = SendCommandWithoutMessage(command, ref reply);
			if (result)
				MessageWindow.ShowResponse(reply);
			return result;
		}

		/// <summary>Same as SendCommand without touching any window, so worker threads may call it.</summary>
		public static bool SendCommandWithoutMessage(byte[] command, ref byte[] reply)
		{
			return ComPort != null && ComPort.IsOpen && Command.Synchronize(ComPort, command, ref reply);
		}

		/// <summary>
		/// Restarts the board's program after a ROM write (the project's Resume command).
		/// </summary>
		/// <param name="wait">Passed as 0 by the only caller; not used here.</param>
		public static bool Reboot(bool modified, int wait)
		{
			byte[] reply = new byte[4];
			return SendCommand(modified, Rcb4Settings.Resume(), ref reply);
		}

		#endregion

		private readonly DockPanel dockPanel = new DockPanel();
		private readonly ToolBoxForm toolBoxWindow;
		private readonly KrcCommanderForm krcCommanderWindow;
		/// <summary>The project config window; the View menu offers it once a project is made or opened.</summary>
		private readonly Rcb4ProjectConfigForm projectConfigWindow;
		private readonly ToolStripMenuItem projectConfigMenuItem = new ToolStripMenuItem();
		/// <summary>The project file, null while the project has never been saved.</summary>
		private string projectFile;

		public MainForm(string[] args)
		{
			// Settings first: every window reads them in its constructor.
			SystemEnv = LoadSystemEnvironment();
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(SystemEnv.Language);
			}
			catch (CultureNotFoundException)
			{
				// The windows built next fall back to ja-JP or en-US and store it.
			}

			ComPort = new SerialPort();
			ComPort.ReadTimeout = 1000;
			Rcb4Settings = new Rcb4();
			Rcb4Settings.ComPort = ComPort;

			MessageWindow = new MessageForm();
			PropertyWindow = new PropertyEditForm();
			PropertyWindow.SelectableObjects.Add(typeof(SystemEnvironment).Name, SystemEnv);
			StatusLabel = new ToolStripStatusLabel();
			StatusLabel.Spring = true;
			StatusLabel.TextAlign = ContentAlignment.MiddleLeft;

			// The tool box lists what is loaded here, so this precedes the tool box window.
			LocalActivityInfo = new ActivityInfo();
			LocalActivityInfo.Load(SystemEnv.CommonToolBoxPath, SystemEnv.LocalToolBoxPath);

			toolBoxWindow = new ToolBoxForm();
			krcCommanderWindow = new KrcCommanderForm();
			projectConfigWindow = new Rcb4ProjectConfigForm();
			projectConfigWindow.ShowHint = DockState.Document;
			// Sync ends there when the board stops answering.
			projectConfigWindow.SyncChenged += (s, e) => Rcb4Settings.IsSynchronize = e.Checked;

			Text = SystemEnv.AssemblyTitle;
			Icon = Resources.HTH4icon;
			Size = new Size(1024, 768);
			dockPanel.Dock = DockStyle.Fill;
			dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
			dockPanel.Theme = new Stubs.DockTheme.PlainTheme();
			Controls.Add(dockPanel);
			StatusStrip statusStrip = new StatusStrip();
			statusStrip.Items.Add(StatusLabel);
			Controls.Add(statusStrip);
			Controls.Add(CreateConnectionBar());
			Controls.Add(CreateMenu());

			MessageWindow.Show(dockPanel, DockState.DockBottom);
			PropertyWindow.Show(dockPanel, DockState.DockRight);
			toolBoxWindow.Show(dockPanel, DockState.DockLeft);
			// Its Load asks to open a closed port, so the commander is docked (beside the tool
			// box) only when chosen from the View menu.
			krcCommanderWindow.ShowHint = DockState.DockLeft;

			RestorePlacement();
			OpenComPort();
			ShowConnection();
		}

		private MenuStrip CreateMenu()
		{
			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add(new ToolStripMenuItem(Resources.NewProject, Resources.NewDocumentHS, (s, e) => NewProject(), Keys.Control | Keys.N));
			file.DropDownItems.Add(new ToolStripMenuItem("&Open project...", Resources.openHS, (s, e) => OpenProject(), Keys.Control | Keys.O));
			file.DropDownItems.Add(new ToolStripMenuItem("&Save project", Resources.saveHS, (s, e) => SaveProject(false), Keys.Control | Keys.S));
			file.DropDownItems.Add(new ToolStripMenuItem("Save project &as...", null, (s, e) => SaveProject(true)));
			file.DropDownItems.AddRange(CreateFlowchartFileItems());
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));

			// Every docked window hides on close; these show it again.
			ToolStripMenuItem view = new ToolStripMenuItem("&View");
			foreach (DockContent window in new DockContent[] { MessageWindow, PropertyWindow, toolBoxWindow, krcCommanderWindow })
			{
				DockContent content = window;
				view.DropDownItems.Add(new ToolStripMenuItem(content.DockHandler.TabText, null, (s, e) => content.Show(dockPanel)));
			}
			projectConfigMenuItem.Text = projectConfigWindow.DockHandler.TabText;
			projectConfigMenuItem.Enabled = false;
			projectConfigMenuItem.Click += (s, e) => ShowProjectConfig();
			view.DropDownItems.Add(projectConfigMenuItem);

			ToolStripMenuItem help = new ToolStripMenuItem("&Help");
			help.DropDownItems.Add(new ToolStripMenuItem(string.Format(Resources.DialogTitleAboutBox, SystemEnv.AssemblyTitle), null, (s, e) =>
			{
				using (VersionInfo about = new VersionInfo())
					about.ShowDialog(this);
			}));

			menu.Items.AddRange(new ToolStripItem[] { file, CreateEditMenu(), CreateRunMenu(), view, help });
			MainMenuStrip = menu;
			return menu;
		}

		#region Settings and window placement

		/// <summary>
		/// Reads the per-user settings file, else the one beside the program, else the defaults.
		/// </summary>
		private static SystemEnvironment LoadSystemEnvironment()
		{
			SystemEnvironment env = new SystemEnvironment();
			string file = File.Exists(env.LocalConfigFile) ? env.LocalConfigFile : env.CommonConfigFile;
			if (File.Exists(file))
			{
				try
				{
					using (FileStream stream = File.OpenRead(file))
						env = (SystemEnvironment)new XmlSerializer(typeof(SystemEnvironment)).Deserialize(stream);
				}
				catch (InvalidOperationException)
				{
					// An unreadable file leaves the defaults; it is overwritten at exit.
				}
			}
			return env;
		}

		private static void SaveSystemEnvironment()
		{
			string file = SystemEnv.LocalConfigFile;
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				using (FileStream stream = File.Create(file))
					new XmlSerializer(typeof(SystemEnvironment)).Serialize(stream, SystemEnv);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Resources.ErrorSaveFile, file) + Environment.NewLine + ex.Message, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void RestorePlacement()
		{
			// Zero width or height means the window was never closed with these settings.
			if (SystemEnv.Width > 0 && SystemEnv.Height > 0)
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = new Rectangle(SystemEnv.Left, SystemEnv.Top, SystemEnv.Width, SystemEnv.Height);
			}
			WindowState = SystemEnv.MainWindowState;
		}

		private void SavePlacement()
		{
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			SystemEnv.MainWindowState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
			SystemEnv.Left = bounds.Left;
			SystemEnv.Top = bounds.Top;
			SystemEnv.Width = bounds.Width;
			SystemEnv.Height = bounds.Height;
		}

		/// <summary>Opens the port named in the settings, if any; a failure is reported, not fatal.</summary>
		private static void OpenComPort()
		{
			if (string.IsNullOrEmpty(SystemEnv.ComPortName))
				return;
			try
			{
				ComPort.PortName = SystemEnv.ComPortName;
				ComPort.BaudRate = SystemEnv.ComBaudRate > 0 ? SystemEnv.ComBaudRate : 115200;
				ComPort.Open();
			}
			catch (Exception ex)
			{
				MessageWindow.ShowWarning(Resources.ComPortCannotAccess + " " + SystemEnv.ComPortName + ": " + ex.Message);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && playingCanvas != null)
				StopPlayBeforeClose(this, e);
			if (!e.Cancel && !ConfirmSaveFlowcharts())
				e.Cancel = true;
			if (!e.Cancel && !ConfirmSaveProject(Resources.ConfirmSaveProjectWithClosing))
				e.Cancel = true;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			SavePlacement();
			SaveSystemEnvironment();
			if (ComPort.IsOpen)
				ComPort.Close();
			base.OnFormClosed(e);
		}

		#endregion

		#region Connection

		private readonly ToolStripComboBox portBox = new ToolStripComboBox();
		private readonly ToolStripComboBox baudBox = new ToolStripComboBox();
		private readonly ToolStripButton connectButton = new ToolStripButton();
		/// <summary>The port names of portBox's entries, in the same order.</summary>
		private readonly List<string> portNames = new List<string>();
		/// <summary>The rates of baudBox's entries (BR_SlowSpeed, BR_NormalSpeed, BR_HighSpeed).</summary>
		private static readonly int[] baudRates = { 115200, 625000, 1250000 };

		/// <summary>The port picker, the baud-rate choice and the connect / disconnect button.</summary>
		private ToolStrip CreateConnectionBar()
		{
			portBox.DropDownStyle = ComboBoxStyle.DropDownList;
			portBox.AutoSize = false;
			portBox.Width = 240;
			portBox.ToolTipText = Resources.ComPortOpen;
			// Listed again on each drop-down: ports come and go while the program runs.
			portBox.DropDown += (s, e) => ListPorts();
			baudBox.DropDownStyle = ComboBoxStyle.DropDownList;
			baudBox.Items.AddRange(new object[] { Resources.BR_SlowSpeed, Resources.BR_NormalSpeed, Resources.BR_HighSpeed });
			baudBox.SelectedIndex = Math.Max(0, Array.IndexOf(baudRates, SystemEnv.ComBaudRate));
			connectButton.Click += (s, e) => { if (ComPort.IsOpen) Disconnect(); else Connect(); };
			ListPorts();
			ShowConnection();
			// Added after construction: Mono draws no text for items given to the ToolStrip constructor.
			ToolStrip bar = new ToolStrip();
			bar.Items.AddRange(new ToolStripItem[] { portBox, baudBox, connectButton });
			return bar;
		}

		/// <summary>Fills the port picker from the device tree, the open or last used port selected.</summary>
		private void ListPorts()
		{
			// A stable sort by name length on the device list's own order, so COM9 precedes COM10.
			// (ComComparer reads the number after "COM" and fails on names such as /dev/ttyUSB0.)
			System.Collections.IComparer byLength = new StrlenComparer();
			portNames.Clear();
			portBox.Items.Clear();
			foreach (KeyValuePair<string, string> device in new ManagedDevices().GetComportDeviceNames().OrderBy(d => d.Value, Comparer<string>.Create(byLength.Compare)))
			{
				portNames.Add(device.Value);
				portBox.Items.Add(device.Key);
			}
			// The first port when the last used one is not listed (none: -1).
			portBox.SelectedIndex = Math.Min(portNames.Count - 1, Math.Max(0, portNames.IndexOf(ComPort.IsOpen ? ComPort.PortName : SystemEnv.ComPortName)));
		}

		/// <summary>Opens the chosen port at the chosen rate and keeps both in the settings.</summary>
		private void Connect()
		{
			if (portBox.SelectedIndex < 0)
			{
				MessageBox.Show(Resources.DeviceNotFound, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			SystemEnv.ComPortName = portNames[portBox.SelectedIndex];
			SystemEnv.ComBaudRate = baudRates[baudBox.SelectedIndex];
			OpenComPort();
			ShowConnection();
		}

		private void Disconnect()
		{
			MessageWindow.ShowInfo(Resources.ComPortClosing + " " + ComPort.PortName);
			ComPort.Close();
			ShowConnection();
		}

		/// <summary>The button offers what can be done next; port and rate are fixed while connected.</summary>
		private void ShowConnection()
		{
			connectButton.Text = ComPort.IsOpen ? Resources.Disconnect : Resources.Connect;
			connectButton.ToolTipText = ComPort.IsOpen ? Resources.ComPortClose : Resources.ComPortOpen;
			portBox.Enabled = baudBox.Enabled = !ComPort.IsOpen;
		}

		#endregion

		#region Project files

		/// <summary>Offers to save a modified project; false when the user cancels.</summary>
		private bool ConfirmSaveProject(string question)
		{
			if (!Rcb4Settings.IsModified)
				return true;
			switch (MessageBox.Show(question, Resources.DialogTitleConfirm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return SaveProject(false);
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}

		private void SetProject(Rcb4 project, string file)
		{
			project.ComPort = ComPort;
			Rcb4Settings = project;
			foreach (FlowchartForm document in Flowcharts)
				document.Canvas.DataPack = project;
			ShowMotions();
			projectFile = file;
			Text = file == null ? SystemEnv.AssemblyTitle : SystemEnv.AssemblyTitle + " - " + Path.GetFileNameWithoutExtension(file);
		}

		private void NewProject()
		{
			if (ConfirmSaveProject(Resources.ConfirmSaveProject))
			{
				SetProject(new Rcb4(), null);
				ShowProjectConfig();
			}
		}

		/// <summary>Shows the project config window with the current project.</summary>
		private void ShowProjectConfig()
		{
			projectConfigMenuItem.Enabled = true;
			projectConfigWindow.Show(dockPanel);
			projectConfigWindow.ReloadProject();
		}

		private void OpenProject()
		{
			if (!ConfirmSaveProject(Resources.ConfirmSaveProject))
				return;
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = Resources.DialogTitleLoadFile;
				dialog.Filter = Resources.FileFilerProject;
				dialog.InitialDirectory = SystemEnv.LocalProjectPath;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					SetProject(Rcb4.Load(dialog.FileName), dialog.FileName);
					MessageWindow.ShowInfo(Resources.FileLoaded + " " + dialog.FileName);
					ShowProjectConfig();
				}
				catch (Exception ex)
				{
					MessageBox.Show(string.Format(Resources.ErrorLoadFile, dialog.FileName) + Environment.NewLine + ex.Message, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>Saves the project, asking for a file name first if it has none or <paramref name="saveAs"/> is set.</summary>
		private bool SaveProject(bool saveAs)
		{
			string file = projectFile;
			if (saveAs || file == null)
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.Title = Resources.SaveProjectDialogTitle;
					dialog.Filter = Resources.FileFilerProject;
					dialog.InitialDirectory = SystemEnv.LocalProjectPath;
					dialog.OverwritePrompt = true;
					if (dialog.ShowDialog(this) != DialogResult.OK)
						return false;
					file = dialog.FileName;
				}
			}
			try
			{
				Rcb4Settings.Save(file);
				SetProject(Rcb4Settings, file);
				MessageWindow.ShowInfo(Resources.FileSaved + " " + file);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(Resources.ErrorSaveFile, file) + Environment.NewLine + ex.Message, Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		#endregion
	}
}
