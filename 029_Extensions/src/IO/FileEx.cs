/*
 * Lists the files directly in one folder that match a wildcard pattern, as full paths.
 */
#region using
using System;
#endregion

namespace Extensions.IO
{
	/// <summary>
	/// ファイル操作の補助です。
	/// </summary>
	public static class FileEx
	{
		/// <summary>
		/// folder直下でpatternに合うファイルのフルパスを名前順に返します。
		/// </summary>
		public static string[] GetFileList(string folder, string pattern)
		{
			string[] files = System.IO.Directory.GetFiles(System.IO.Path.GetFullPath(folder), pattern);
			// The sort is ordinal and ignores case, so its order does not change with the current
			// culture.
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			return files;
		}
	}
}
