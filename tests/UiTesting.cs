using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using LanraTro.Rcb4;

/// <summary>What the dialog tests share: an STA thread, private fields, OK pressed, a command line's text.</summary>
public static class UiTesting
{
	public static void OnUiThread(Action body)
	{
		Exception failure = null;
		Thread ui = new Thread(() => { try { body(); } catch (Exception ex) { failure = ex; } });
		ui.SetApartmentState(ApartmentState.STA);
		ui.Start();
		ui.Join();
		if (failure != null) throw new Exception(failure.Message, failure);
	}

	public static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	/// <summary>Opens the dialog, lets set change its controls, presses OK and closes it.</summary>
	public static void PressOk(Form dialog, Action set)
	{
		dialog.Show();
		Application.DoEvents();
		set();
		Field<Button>(dialog, "OKButton").PerformClick();
		dialog.Close();
	}

	/// <summary>Clicks the menu entry at <paramref name="path"/> of the form's main menu.</summary>
	public static void Click(Form form, params string[] path)
	{
		ToolStripItemCollection items = form.MainMenuStrip.Items;
		ToolStripMenuItem item = null;
		foreach (string text in path)
		{
			item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
			items = item.DropDownItems;
		}
		item.PerformClick();
	}

	public static string Line(byte[] bytes)
	{
		return new ByteList(bytes).CommaText;
	}

	/// <summary>Reopens a dialog of the same kind on the stored lines and presses OK unchanged.</summary>
	public static T Reopen<T>(T first, Rcb4 project) where T : Form, new()
	{
		T again = new T();
		typeof(T).GetProperty("Rcb4Settings").SetValue(again, project);
		((StringList)typeof(T).GetProperty("ProgramCode").GetValue(again)).AddRange((StringList)typeof(T).GetProperty("ProgramCode").GetValue(first));
		PressOk(again, () => { });
		return again;
	}
}
