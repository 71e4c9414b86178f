/*
 * Starts MainForm once on an STA thread and checks its start-up layout: the message and property
 * windows are docked on its one DockPanel and visible, the status label is placed, and the tool
 * box lists every step that was loaded. ProbeStep is the step planted for that check; its assembly
 * is copied into the per-user tool-box folder before the form starts and deleted after the thread
 * ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Flowchart.Activity;
using HeartToHeart4;
using HeartToHeart4.Common;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

/// <summary>A step type for the tool box: this test assembly is copied into the tool-box folder.</summary>
public class ProbeStep : IActivity
{
	/// <summary>
	/// It implements only the IActivity members, with no ActivityBase; BaseName is the name the
	/// tool box must list.
	/// </summary>
	public string BaseName { get { return "ProbeStep"; } }
	public string Description { get { return "probe"; } }
	public string Group { get { return "Other"; } }
	public int ImageIndex { get; set; }
	public Guid GUID { get; set; }
	public string Path { get; set; }
	public Point Location { get; set; }
	public Size Size { get; set; }
	public StringList ProgramCode { get; set; }
	public string Hint { get; set; }
	public ActivityBase Run() { return null; }
	public object Clone() { return MemberwiseClone(); }
	public DialogResult ShowDialog() { return DialogResult.OK; }
}

public class MainFormTests
{
	[Fact]
	public void StartsWithItsWindowsDockedAndTheToolBoxFilled()
	{
		// The per-user tool box; the one beside the program may be named by a saved setting.
		string probe = System.IO.Path.Combine(new SystemEnvironment().LocalToolBoxPath, "Probe.dll");
		Directory.CreateDirectory(System.IO.Path.GetDirectoryName(probe));
		// Copies this test assembly, which holds ProbeStep, overwriting any earlier copy.
		File.Copy(typeof(ProbeStep).Assembly.Location, probe, true);
		Exception failure = null;
		Thread ui = new Thread(() =>
		{
			try
			{
				using (MainForm form = new MainForm(new string[0]))
				{
					form.Show();
					Application.DoEvents();
					DockPanel dock = form.Controls.OfType<DockPanel>().Single();
					Assert.Same(dock, MainForm.MessageWindow.DockPanel);
					Assert.Same(dock, MainForm.PropertyWindow.DockPanel);
					Assert.True(MainForm.MessageWindow.Visible && MainForm.PropertyWindow.Visible);
					Assert.NotNull(MainForm.StatusLabel.Owner);

					ToolBoxForm toolBoxForm = dock.Contents.OfType<ToolBoxForm>().Single();
					Assert.True(toolBoxForm.Visible);
					ListView list = toolBoxForm.Controls.OfType<ListView>().Single();
					Assert.Contains("ProbeStep", MainForm.LocalActivityInfo.ActivityList);
					// Both sides are sorted, so the list must show exactly the loaded names, in
					// any order.
					Assert.Equal(MainForm.LocalActivityInfo.ActivityList.OrderBy(t => t), list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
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
		// The copy is deleted after Join and before any rethrow, so a failing check still removes
		// it.
		File.Delete(probe);
		if (failure != null)
			throw failure;
	}
}
