/*
 * Property-grid file name editor whose open dialog starts in the current working directory, shows
 * only .bmp, .jpg and .png files, and accepts only an existing file and path.
 */
#region
using System;
using System.Windows.Forms;
#endregion

namespace Flowchart.Dialog
{
	public class OpenImageDialog:System.Windows.Forms.Design.FileNameEditor
	{
		public OpenImageDialog()
		{
		}
		
		protected override void  InitializeDialog(OpenFileDialog openFileDialog)
		{
			openFileDialog.InitialDirectory = Environment.CurrentDirectory;
			
			openFileDialog.Filter = "読み込み可能フォーマット(*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";
			openFileDialog.Title = "画像の読み込み";
			
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
		}
	}
}
