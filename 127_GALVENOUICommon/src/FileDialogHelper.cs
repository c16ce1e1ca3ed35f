using Microsoft.Win32;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Open and save file dialogs: the chosen path, or null when the dialog was cancelled.
	/// </summary>
	public static class FileDialogHelper
	{
		public static string OpenFile(string filter, string title = null, string fileName = null)
		{
			var dialog = new OpenFileDialog { Filter = filter, FileName = fileName ?? string.Empty };
			if (!string.IsNullOrEmpty(title))
			{
				dialog.Title = title;
			}

			return dialog.ShowDialog() == true ? dialog.FileName : null;
		}

		public static string SaveFile(string filter, string title = null, string fileName = null)
		{
			var dialog = new SaveFileDialog { Filter = filter, FileName = fileName ?? string.Empty };
			if (!string.IsNullOrEmpty(title))
			{
				dialog.Title = title;
			}

			return dialog.ShowDialog() == true ? dialog.FileName : null;
		}
	}
}
