using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace HeartToHeart4.Dialog
{
	/// <summary>
	/// Runs a job on a BackgroundWorker (passed to it as sender) while showing its progress.
	/// ShowDialog returns OK when the job ends, Cancel when it was cancelled (by the button or by
	/// the job itself) and Abort when it threw; Error then holds the exception.
	/// </summary>
	public class ProgressDialog : Form
	{
		#region - Variables or Stracture -

		private BackgroundWorker worker = new BackgroundWorker();
		private ProgressBar progressBar = new ProgressBar();
		private Label statusLabel = new Label();
		private Button cancelButton = new Button();
		private Exception error;

		#endregion


		#region - Constructor/Destructor -

		public ProgressDialog(string title, DoWorkEventHandler work)
		{
			Text = title;
			Font = SystemInformation.MenuFont;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 96);
			statusLabel.Bounds = new Rectangle(12, 10, 336, 20);
			progressBar.Bounds = new Rectangle(12, 32, 336, 20);
			cancelButton.Bounds = new Rectangle(273, 62, 75, 25);
			cancelButton.Text = "Cancel";
			cancelButton.Click += (s, e) => { cancelButton.Enabled = false; worker.CancelAsync(); };
			Controls.AddRange(new Control[] { statusLabel, progressBar, cancelButton });

			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += work;
			worker.ProgressChanged += worker_ProgressChanged;
			worker.RunWorkerCompleted += worker_RunWorkerCompleted;
		}

		#endregion


		#region - Propertys -

		/// <summary>The exception the job threw (result Abort), else null.</summary>
		public Exception Error
		{
			get { return error; }
		}

		#endregion


		#region - Form Evont -

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The worker's events come to this dialog's thread in order through DialogContext:
			// Mono's WindowsFormsSynchronizationContext posts to the first UI thread of the process.
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new DialogContext(this));
			worker.RunWorkerAsync();
			SynchronizationContext.SetSynchronizationContext(context);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The dialog stays until the job has stopped, so the caller never talks to the board
			// while the job still does.
			if (worker.IsBusy)
			{
				e.Cancel = true;
				worker.CancelAsync();
			}
			base.OnFormClosing(e);
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Jobs may report past 100 (or below 0); the bar shows the nearest end.
			progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			if (e.UserState is string)
			{
				statusLabel.Text = (string)e.UserState;
			}
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			error = e.Error;
			if (e.Error != null)
			{
				DialogResult = DialogResult.Abort;
			}
			else if (e.Cancelled)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}

		#endregion


		/// <summary>Posts to the thread of one control, in the order of the posts.</summary>
		private class DialogContext : SynchronizationContext
		{
			private readonly Control control;

			public DialogContext(Control control)
			{
				this.control = control;
			}

			public override void Post(SendOrPostCallback d, object state)
			{
				control.BeginInvoke(d, state);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				worker.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
