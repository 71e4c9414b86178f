using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HeartToHeart4;
using HeartToHeart4.Dialog;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Ics;
using LanraTro.Rcb4.Ports;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

/// <summary>The project config window writing a project to the stand-in board's ROM.</summary>
[Collection("Board")]
public class ProjectConfigTests
{
	private readonly BoardFixture board;

	public ProjectConfigTests(BoardFixture board)
	{
		this.board = board;
	}

	/// <summary>
	/// On a UI thread: a MainForm on the stand-in's port makes a new project (File menu), whose
	/// servos 0 and 1 are used and which gets the given number of motions; then "Save to board" is clicked,
	/// the home-position dialog answered with Yes, the progress dialog cancelled if cancel is set
	/// and the closing message box closed. check then reads the board.
	/// </summary>
	private void SaveToBoard(int motions, bool cancel, Action<Rcb4> check)
	{
		Exception failure = null;
		Thread ui = new Thread(() =>
		{
			try
			{
				using (MainForm form = new MainForm(new string[0]))
				{
					MainForm.ComPort.Close();
					MainForm.ComPort.PortName = board.Port;
					MainForm.ComPort.Open();
					form.Show();
					((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
					Rcb4ProjectConfigForm window = form.Controls.OfType<DockPanel>().Single().Contents.OfType<Rcb4ProjectConfigForm>().Single();
					Rcb4 project = MainForm.Rcb4Settings;
					project.ProjectTitle = "Two servos";
					project.GetServoData("Servo00").Mode = ICSBase.Modes.Normal;
					project.GetServoData("Servo00").Trim = 12;
					project.GetServoData("Servo01").Mode = ICSBase.Modes.Normal;
					project.GetServoData("Servo01").Trim = -34;
					for (int i = 0; i < motions; i++)
					{
						Motion motion = new Motion("M" + i, 0xB80 + 0x800 * i);
						// Motion 0 is one Return; the others fill their 0x800 bytes.
						for (int j = 0; j < (i == 0 ? 1 : 16); j++) motion.MotionData.Add(i == 0 ? "3,15,18" : string.Join(",", Enumerable.Repeat("1", 128)));
						project.MotionDataCollection.Add(motion.Name, motion);
					}
					window.ReloadProject();

					System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 10 };
					answer.Tick += (s, e) =>
					{
						foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
						{
							if (open is HomePositionDialog) open.DialogResult = DialogResult.Yes;
							if (open is ProgressDialog && cancel) open.Controls.OfType<Button>().Single().PerformClick();
							if (open.GetType().Name == "MessageBoxForm") open.Close();
						}
					};
					answer.Start();
					window.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(b => b.Name == "saveToRcb4Button").PerformClick();
					answer.Stop();
					check(project);
					project.IsModified = false;
					form.Close();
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
			throw new Exception(failure.Message, failure);
	}

	private static byte[] Read(bool rom, int address, int count)
	{
		byte[] reply = new byte[count + 3];
		Assert.True(Command.Synchronize(MainForm.ComPort, rom ? Command.MoveRomToCom(address, count) : Command.MoveRamToCom(address, count), ref reply));
		return reply.Skip(2).Take(count).ToArray();
	}

	[BoardFact]
	public void RomImageHoldsConfigServoRecordsAndTitleWhereTheRomMapSays()
	{
		SaveToBoard(1, false, project =>
		{
			CONFIG config = new CONFIG(project.Config);
			config.EnableRunEeprom = CONFIG.OptEnable.Enable;
			config.EnableServoResponse = CONFIG.OptEnable.Disable;
			Assert.Equal(config.Bytes, Read(true, 0x5DC, 2));
			Assert.Equal(new byte[] { 0x90, 0x00, 0xA4, 0x00, 0xFF, 0xFF }, Read(true, 0x5DE, 6));
			Assert.Equal(project.GetServoData("Servo00").Data.ToByteArray(), Read(true, 0x626, 20));
			Assert.Equal(project.GetServoData("Servo01").Data.ToByteArray(), Read(true, 0x626 + 20, 20));
			Assert.Equal(new byte[] { 0xDE, 0xFF }, Read(true, 0x626 + 20 + 2, 2));
			Assert.Equal(Encoding.ASCII.GetBytes("Two servos".PadRight(32)), Read(true, 0xA1B, 32));
			Assert.Equal(new byte[] { 3, 15, 18 }, Read(true, 0xB80, 3));
			Assert.Equal(new byte[] { 3, 15, 18, 0xFF }, Read(true, 0x3CB80, 4));
		});
	}

	[BoardFact]
	public void CancelledWriteStopsAndLeavesTheBoardResumed()
	{
		SaveToBoard(100, true, project =>
		{
			// The last motion is never written; the config in RAM is the project's with its
			// program running again (Rcb4.Resume after the dialog, whatever its result).
			Assert.Equal(new byte[4], Read(true, 0xB80 + 0x800 * 99, 4));
			Assert.Equal(project.Resume().Skip(6).Take(2).ToArray(), Read(false, 0, 2));
		});
	}
}
