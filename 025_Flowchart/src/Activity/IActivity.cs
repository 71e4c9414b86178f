/*
 * Declares the members every activity type must provide. These are its descriptive names and
 * group, its identity and source path, its placement, program code and hint, and its Run, Clone
 * and ShowDialog. The attributes control how the property grid shows these members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Flowchart.Activity
{
	/// <summary>
	/// Activity に必要な最低限インターフェース
	/// </summary>
	public interface IActivity
	{
		[Category("Data"), Description("Base Name")]
		string BaseName
		{
			get;
		}
		[Category("Data"), Description("Detailed Eplanation")]
		string Description
		{
			get;
		}
		[Category("Data"), Description("Group")]
		string Group
		{
			get;
		}

		[Browsable(false)]
		int ImageIndex
		{
			get;
			set;
		}
		[Category("Data"), Description("Global Unique ID"), ReadOnly(true)]
		Guid GUID
		{
			get;
			set;
		}
		[Category("Data"), Description("Dll Path"), ReadOnly(true)]
		string Path
		{
			get;
			set;
		}
		Point Location
		{
			get;
			set;
		}
		Size Size
		{
			get;
			set;
		}
		Extensions.Collections.StringList ProgramCode
		{
			get;
			set;
		}
		string Hint
		{
			get;
			set;
		}
		///<summary>
		///独自の実行プログラム
		///</summary>
		ActivityBase Run();
		/// <summary>
		/// Returns object, so callers must cast the copy back.
		/// </summary>
		Object Clone();
		DialogResult ShowDialog();
	}
}
