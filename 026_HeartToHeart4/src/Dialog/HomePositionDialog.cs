using System.Drawing;
using System.Windows.Forms;

using HeartToHeart4.Properties;

namespace HeartToHeart4.Dialog
{
	/// <summary>
	/// Asks before the project is written to the board's ROM: Yes writes it with the servos
	/// starting at neutral, No writes it with the recorded home position, Cancel writes nothing.
	/// </summary>
	public class HomePositionDialog : Form
	{
		public HomePositionDialog()
		{
			Text = Resources.DialogTitleWriteProject;
			Font = SystemInformation.MenuFont;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(400, 80);

			Label label = new Label();
			label.Bounds = new Rectangle(12, 12, 376, 20);
			label.Text = Resources.ConfirmWriteProject;
			Controls.Add(label);

			Button yesButton = AddButton("Write", DialogResult.Yes, 12, 86);
			AddButton("Write with home position", DialogResult.No, 110, 180);
			Button cancelButton = AddButton("Cancel", DialogResult.Cancel, 302, 86);
			AcceptButton = yesButton;
			CancelButton = cancelButton;
		}

		private Button AddButton(string text, DialogResult result, int left, int width)
		{
			Button button = new Button();
			button.Text = text;
			button.DialogResult = result;
			button.Bounds = new Rectangle(left, 44, width, 25);
			Controls.Add(button);
			return button;
		}
	}
}
