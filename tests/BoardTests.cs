using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Flowchart;
using Flowchart.Activity;
using HeartToHeart4;
using LanraTro.Rcb4;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static UiTesting;

/// <summary>
/// A board test. Mono's SerialPort opens the stand-in's pty only with stubs/pty-shim preloaded in
/// the test process, so without it the test is skipped (README, "Build and test").
/// </summary>
public class BoardFactAttribute : FactAttribute
{
	public static readonly bool Preloaded = (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim");

	public BoardFactAttribute()
	{
		if (!Preloaded)
			Skip = "needs LD_PRELOAD=<repository>/stubs/pty-shim/bin/ptyshim.so (README)";
	}
}

/// <summary>Starts the board stand-in (stubs/board.sh) with its own BOARD_RUN and stops it after.</summary>
public class BoardFixture : IDisposable
{
	public static readonly string Root = FindRoot();
	public string Port { get; private set; }
	private readonly string run = Path.Combine(Path.GetTempPath(), "board-tests-" + Process.GetCurrentProcess().Id);

	private static string FindRoot()
	{
		DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		while (!File.Exists(Path.Combine(root.FullName, "HeartToHeart4.slnx"))) root = root.Parent;
		return root.FullName;
	}

	public BoardFixture()
	{
		if (BoardFactAttribute.Preloaded)
			Port = Script("start").Split('\n').Single(l => l.StartsWith("PORT=")).Substring(5);
	}

	/// <summary>Sends a signal (STOP, CONT) to the board process; its port stays.</summary>
	public void Signal(string name)
	{
		Process.Start("kill", "-" + name + " " + File.ReadAllLines(Path.Combine(run, "pids"))[1]).WaitForExit();
	}

	private string Script(string verb)
	{
		ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "board.sh") + "\" " + verb) { UseShellExecute = false, RedirectStandardOutput = true };
		info.EnvironmentVariables["BOARD_RUN"] = run;
		using (Process script = Process.Start(info))
		{
			string output = script.StandardOutput.ReadToEnd();
			script.WaitForExit();
			Assert.True(script.ExitCode == 0, "stubs/board.sh " + verb + ": " + output);
			return output;
		}
	}

	public void Dispose()
	{
		if (Port != null)
			Script("stop");
	}
}

/// <summary>A step that gives a user's commands the first time a play runs it, and counts how deep plays nest.</summary>
public class UserDuringPlayStep : ActivityBase, IActivity
{
	public static Action During;
	public static int Runs, Depth, MaxDepth;
	public string BaseName { get { return "UserDuringPlayStep"; } }
	public string Description { get { return "user"; } }
	public string Group { get { return "Other"; } }
	public object Clone() { return new UserDuringPlayStep(); }
	public DialogResult ShowDialog() { return DialogResult.OK; }

	public override ActivityBase Run()
	{
		MaxDepth = Math.Max(MaxDepth, ++Depth);
		if (++Runs == 1)
			During();
		Depth--;
		// Plays forever until stopped; a play left running ends after 100 runs.
		return Runs > 100 ? Empty : this;
	}
}

/// <summary>MainForm's members are static: these run apart from the other classes.</summary>
[CollectionDefinition("Board", DisableParallelization = true)]
public class BoardCollection : ICollectionFixture<BoardFixture> { }

[Collection("Board")]
public class BoardTests
{
	private readonly BoardFixture board;

	public BoardTests(BoardFixture board)
	{
		this.board = board;
	}

	/// <summary>
	/// Runs body with a MainForm connected to the stand-in through its port picker and button,
	/// on a UI thread; the saved port settings are put back before the form saves them.
	/// </summary>
	private void WithProgram(Action<MainForm, ToolStripButton> body)
	{
		Exception failure = null;
		Thread ui = new Thread(() =>
		{
			try
			{
				using (MainForm form = new MainForm(new string[0]))
				{
					string name = MainForm.SystemEnv.ComPortName;
					int rate = MainForm.SystemEnv.ComBaudRate;
					try
					{
						form.Show();
						ToolStrip bar = form.Controls.OfType<ToolStrip>().Single(s => s.Items.OfType<ToolStripComboBox>().Any());
						ToolStripComboBox picker = bar.Items.OfType<ToolStripComboBox>().First();
						ToolStripButton button = bar.Items.OfType<ToolStripButton>().Single();
						if (MainForm.ComPort.IsOpen)
							button.PerformClick();
						picker.SelectedItem = picker.Items.Cast<string>().Single(i => i.Contains(board.Port));
						button.PerformClick();
						Assert.True(MainForm.ComPort.IsOpen);
						Assert.Equal(board.Port, MainForm.SystemEnv.ComPortName);
						form.FormClosing += (s, e) =>
						{
							MainForm.SystemEnv.ComPortName = name;
							MainForm.SystemEnv.ComBaudRate = rate;
						};
						body(form, button);
					}
					finally
					{
						if (!form.IsDisposed)
							form.Close();
					}
				}
			}
			catch (Exception ex)
			{
				failure = ex;
			}
		});
		ui.SetApartmentState(ApartmentState.STA);
		ui.Start();
		ui.Join();
		if (failure != null)
			throw failure;
	}

	[BoardFact]
	public void SendCommandReadsBackWhatItWroteToRam()
	{
		WithProgram((form, button) =>
		{
			byte[] data = { 1, 2, 0x30, 0x40, 0xFE, 0x7F };
			byte[] ack = new byte[4];
			Assert.True(MainForm.SendCommand(false, Command.MoveComToRam(0x350, data), ref ack));
			byte[] read = new byte[data.Length + 3];
			Assert.True(MainForm.SendCommand(false, Command.MoveRamToCom(0x350, data.Length), ref read));
			Assert.Equal(data, read.Skip(2).Take(data.Length));
			// The reply is the last line of the message window.
			ListView messages = MainForm.MessageWindow.Controls.OfType<ListView>().Single();
			Assert.Equal(new ByteList(read).CommaText, messages.Items[messages.Items.Count - 1].SubItems[2].Text);
		});
	}

	[BoardFact]
	public void SilentOrDisconnectedPortGivesFalse()
	{
		WithProgram((form, button) =>
		{
			byte[] read = new byte[5];
			board.Signal("STOP");
			try
			{
				Assert.False(MainForm.SendCommand(false, Command.MoveRamToCom(0x350, 2), ref read));
			}
			finally
			{
				board.Signal("CONT");
			}
			button.PerformClick();
			Assert.False(MainForm.ComPort.IsOpen);
			Assert.False(MainForm.SendCommandWithoutMessage(Command.MoveRamToCom(0x350, 2), ref read));
		});
	}

	[BoardFact]
	public void SingleServoStepMovesTheServoSlot()
	{
		ActivityInfo toolBox = new ActivityInfo();
		toolBox.Load(Path.Combine(BoardFixture.Root, "bin", "HeartToHeart4", "ToolBox"));
		Rcb4 project = new Rcb4();
		project.ComPort.PortName = board.Port;
		project.ComPort.Open();
		try
		{
			Canvas canvas = new Canvas { LocalActivityInfo = toolBox, DataPack = project };
			// What SingleServoDialog stores: servo 5 to 9000 in 10 frames.
			ActivityBase step = canvas.GenerateActivity("SingleServo", new Point(10, 10), new ByteList(Command.RunConstFrameServo(new Dictionary<int, int> { { -1, 10 }, { 5, 9000 } })).CommaText);
			step.Run();
			Assert.False(step.Checked);
			byte[] read = new byte[5];
			Assert.True(Command.Synchronize(project.ComPort, Command.MoveRamToCom(0x90 + 20 * 5 + 4, 2), ref read));
			Assert.Equal(9000, read[2] | read[3] << 8);
		}
		finally
		{
			project.ComPort.Close();
		}
	}

	[BoardFact]
	public void PlayGivenDuringAPlayDoesNothingAndExitStopsThePlayBeforeClosing()
	{
		WithProgram((form, button) =>
		{
			Click(form, "&File", "New &flowchart");
			Application.DoEvents();
			Canvas canvas = form.Controls.OfType<DockPanel>().Single().Documents.OfType<FlowchartForm>().Single().Canvas;
			canvas.LocalActivityInfo = new ActivityInfo();
			canvas.LocalActivityInfo.Items.Add("UserDuringPlayStep", new UserDuringPlayStep());
			canvas.LocalActivityInfo.ImagePath.Add("UserDuringPlayStep", 0);
			canvas.GenerateActivity("UserDuringPlayStep", new Point(10, 10));
			bool closedDuringPlay = true;
			UserDuringPlayStep.Runs = UserDuringPlayStep.MaxDepth = 0;
			UserDuringPlayStep.During = () =>
			{
				Click(form, "&Run", "&Play");
				Click(form, "&File", "E&xit");
				closedDuringPlay = form.IsDisposed || !form.Visible;
			};

			Click(form, "&Run", "&Play");
			Assert.Equal(1, UserDuringPlayStep.MaxDepth);
			Assert.True(UserDuringPlayStep.Runs < 100);
			Assert.False(closedDuringPlay);
			Assert.True(MainForm.ComPort.IsOpen);
			// The close comes again from the message loop once the play has returned.
			Application.DoEvents();
			Assert.True(form.IsDisposed || !form.Visible);
			Assert.False(MainForm.ComPort.IsOpen);
		});
	}
}
