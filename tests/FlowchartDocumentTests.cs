/*
 * Drives a live MainForm and its flowchart canvas on an STA thread, invoking menu items by their
 * captions and handing the canvas the drag-drop and mouse events that Windows Forms would.
 * WithMainForm opens one chart and gives its canvas the built tool-box steps plus CodedStep before
 * each test runs. Drop, Raise and State then add steps, send events and take a text snapshot of
 * every step for comparison. The tests cover undo and redo, copy and paste, which chart edit and
 * run act on, and the line-type menu.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Flowchart;
using Flowchart.Activity;
using HeartToHeart4;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static UiTesting;

/// <summary>A step whose constructor writes its code, as Ret's does (Ret is not built for the tests).</summary>
public class CodedStep : ActivityBase, IActivity
{
	/// <summary>
	/// The line is added at construction, and Clone makes a new instance instead of copying fields,
	/// so a pasted copy gets the same single line from here.
	/// </summary>
	public CodedStep() { ProgramCode.Add("3,15,18"); }
	public string BaseName { get { return "CodedStep"; } }
	public string Description { get { return "coded"; } }
	public string Group { get { return "Jump"; } }
	public object Clone() { return new CodedStep(); }
	public DialogResult ShowDialog() { return DialogResult.OK; }
}

/// <summary>A flowchart document driven through MainForm's menus, as a user would.</summary>
public class FlowchartDocumentTests
{
	/// <summary>Runs <paramref name="test"/> on a UI thread with MainForm shown and the built steps loaded.</summary>
	private static void WithMainForm(Action<MainForm> test)
	{
		Exception failure = null;
		// Windows Forms needs an STA thread; any exception is kept and rethrown after Join,
		// because an exception escaping the thread would not reach xunit as a test failure.
		Thread ui = new Thread(() =>
		{
			try
			{
				using (MainForm form = new MainForm(new string[0]))
				{
					form.Show();
					Click(form, "&File", "New &flowchart");
					// Processes pending messages so that the new chart is set up before its canvas
					// is looked up.
					Application.DoEvents();
					// The steps the build put in the tool-box folder (the settings may name another).
					DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
					while (!File.Exists(Path.Combine(root.FullName, "HeartToHeart4.slnx"))) root = root.Parent;
					ActivityInfo steps = new ActivityInfo();
					steps.Load(Path.Combine(root.FullName, "bin", "HeartToHeart4", "ToolBox"));
					// CodedStep is registered under its BaseName, with image index 0, so that a
					// drop carrying that text finds it.
					steps.Items.Add("CodedStep", new CodedStep());
					steps.ImagePath.Add("CodedStep", 0);
					ActiveCanvas(form).LocalActivityInfo = steps;
					test(form);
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

	private static Canvas ActiveCanvas(MainForm form)
	{
		// Uses the form's only DockPanel; the cast throws if the front document is not a
		// FlowchartForm.
		return ((FlowchartForm)form.Controls.OfType<DockPanel>().Single().ActiveDocument).Canvas;
	}

	/// <summary>Hands the canvas a mouse or drop event, as Windows Forms does.</summary>
	private static void Raise(Canvas canvas, string handler, EventArgs e)
	{
		// The On... handlers are protected members of Control; invoked through reflection on the
		// canvas, the virtual call reaches the canvas's own override.
		typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { e });
	}

	/// <summary>A step dropped from the tool box (the text the tool box drags is the step's name).</summary>
	private static ActivityBase Drop(Canvas canvas, string step, int x, int y)
	{
		// DragEventArgs carries screen coordinates, so the canvas point is converted first; the
		// step returned is the last one in Activities, which is taken as the dropped step.
		Point screen = canvas.PointToScreen(new Point(x, y));
		Raise(canvas, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, step), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
		return canvas.Activities.AllValues.Cast<ActivityBase>().Last();
	}

	private static string State(Canvas canvas)
	{
		// Each step gives its name, bounds, motion flag, hint and code joined by spaces, and the
		// steps are joined by " / " in collection order, so a change to any of these shows as a
		// different string.
		return string.Join(" / ", canvas.Activities.AllValues.Cast<ActivityBase>().Select(a => string.Join(" ",
			((IActivity)a).BaseName, a.ClientRectangle, a.MotionFlag, a.Hint, a.ProgramCode.CommaText)));
	}

	[Fact]
	public void EachEditIsUndoneAndRedoneThroughTheEditMenu()
	{
		WithMainForm(form =>
		{
			Canvas canvas = ActiveCanvas(form);
			string[] states = new string[6];
			ActivityBase first = Drop(canvas, "Wait", 100, 100);
			states[1] = State(canvas);
			first.Hint = "first";
			Drop(canvas, "CodedStep", 300, 160);
			states[2] = State(canvas);
			Drop(canvas, "Wait", 200, 260);
			states[3] = State(canvas);
			Click(form, "&Edit", "Select &all");
			Click(form, "&Edit", "Ali&gn", "&Top");
			states[4] = State(canvas);
			// The four snapshots differ from one another, so each Undo or Redo below lands on a
			// state that can be told apart.
			Assert.Equal(4, states.Skip(1).Take(4).Distinct().Count());
			// A plain click on a step (selecting it) is no edit to undo.
			Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, first.Center.X, first.Center.Y, 0));
			Raise(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, first.Center.X, first.Center.Y, 0));

			// Three Undos walk back from the state after the align (4) through states 3, 2 and 1;
			// the three Redos then return through 2, 3 and 4.
			for (int i = 3; i >= 1; i--)
			{
				Click(form, "&Edit", "&Undo");
				Assert.Equal(states[i], State(canvas));
			}
			for (int i = 2; i <= 4; i++)
			{
				Click(form, "&Edit", "&Redo");
				Assert.Equal(states[i], State(canvas));
			}
			// An edit after Undo leaves the state undone to as it was.
			Click(form, "&Edit", "&Undo");
			Click(form, "&Edit", "Select &all");
			Click(form, "&Edit", "Ali&gn", "&Left");
			// The left align changes the layout, so the next Undo is seen to act on this new edit.
			Assert.NotEqual(states[3], State(canvas));
			Click(form, "&Edit", "&Undo");
			Assert.Equal(states[3], State(canvas));
		});
	}

	[Fact]
	public void PasteOfACopiedStepAddsOneStepWithTheSameCode()
	{
		WithMainForm(form =>
		{
			Canvas canvas = ActiveCanvas(form);
			ActivityBase coded = Drop(canvas, "CodedStep", 100, 100);
			Click(form, "&Edit", "Select &all");
			Click(form, "&Edit", "Copy");
			Click(form, "&Edit", "Paste");
			// Copy and then Paste with the one step selected give exactly two steps: the original
			// and its copy.
			Assert.Equal(2, canvas.Activities.Count);
			ActivityBase pasted = canvas.Activities.AllValues.Cast<ActivityBase>().Single(a => a != coded);
			Assert.Equal(new[] { "3,15,18" }, coded.ProgramCode.ToStringArray());
			Assert.Equal(coded.ProgramCode.ToStringArray(), pasted.ProgramCode.ToStringArray());
		});
	}

	[Fact]
	public void EditAndRunActOnTheChartWhoseTabIsInFront()
	{
		WithMainForm(form =>
		{
			DockPanel dock = form.Controls.OfType<DockPanel>().Single();
			FlowchartForm first = dock.Documents.OfType<FlowchartForm>().Single();
			Click(form, "&File", "New project");
			Click(form, "&File", "New &flowchart");
			Application.DoEvents();
			FlowchartForm second = dock.Documents.OfType<FlowchartForm>().Single(d => d != first);
			// The second canvas gets the first one's step info so that CodedStep can be dropped on
			// it too.
			second.Canvas.LocalActivityInfo = first.Canvas.LocalActivityInfo;
			foreach (FlowchartForm document in new[] { first, second })
				Drop(document.Canvas, "CodedStep", 100, 100).MotionFlag = ActivityBase.MotionFlags.Start;
			Func<FlowchartForm, bool> selected = d => d.Canvas.Activities.AllValues.Cast<ActivityBase>().All(a => a.Checked);

			Click(form, "&Edit", "Select &all");
			// Select all acts only on the chart in front, which is the newer one.
			Assert.True(selected(second) && !selected(first));
			Click(form, "&Run", "Make &motion");
			Assert.True(second.Motion != null && first.Motion == null);
			// The motion built for the front chart is registered in the project's motion
			// collection.
			Assert.Contains(second.Motion, MainForm.Rcb4Settings.MotionDataCollection.AllValues);

			// Its tab clicked, the first chart is in front.
			first.Activate();
			Click(form, "&Edit", "Select &all");
			Assert.True(selected(first));
		});
	}

	[Fact]
	public void LineTypeMenuOffersOnlyTheTypesTheCanvasDraws()
	{
		WithMainForm(form =>
		{
			ToolStripMenuItem edit = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Edit");
			ToolStripMenuItem lineType = edit.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Line type");
			// The menu must hold exactly these two entries, in this order.
			Assert.Equal(new[] { "Straight", "Curve" }, lineType.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
			Click(form, "&Edit", "&Line type", "Curve");
			Assert.Equal(Canvas.LineTypes.Curve, ActiveCanvas(form).LineType);
		});
	}
}
