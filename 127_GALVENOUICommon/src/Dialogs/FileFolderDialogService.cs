using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace GALVENO.UI.Common.Dialogs
{
    /// <summary>
    /// The file and folder dialogs of the desktop: the blocking methods return the chosen path, or
    /// an empty string when the dialog is dismissed; the Cb overloads pass that result to the callback.
    /// </summary>
    public class FileFolderDialogService : IFileFolderDialogService
    {
        public string ShowOpenFileDialog(string filter, string title)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = filter, Title = title };
            return dialog.ShowDialog() == true ? dialog.FileName : string.Empty;
        }

        public string ShowSaveFileDialog(string filter, string title)
        {
            return ShowSaveFileDialog(filter, title, null);
        }

        public string ShowSaveFileDialog(string filter, string title, string defaultFileName)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = filter, Title = title };
            if (!string.IsNullOrEmpty(defaultFileName))
            {
                dialog.FileName = defaultFileName;
            }
            return dialog.ShowDialog() == true ? dialog.FileName : string.Empty;
        }

        public string ShowSelectFolderDialog(string initialDirectory, string title)
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog { Description = title })
            {
                if (!string.IsNullOrEmpty(initialDirectory) && Directory.Exists(initialDirectory))
                {
                    dialog.SelectedPath = initialDirectory;
                }
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.SelectedPath : string.Empty;
            }
        }

        public void ShowFileInFileExplorer(string filePath)
        {
            Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
        }

        public void ShowOpenFileDialogCb(string filter, string title, Action<string> callback)
        {
            callback(ShowOpenFileDialog(filter, title));
        }

        public void ShowSaveFileDialogCb(string filter, string title, Action<string> callback)
        {
            callback(ShowSaveFileDialog(filter, title));
        }

        public void ShowSaveFileDialogCb(string filter, string title, string defaultFileName, Action<string> callback)
        {
            callback(ShowSaveFileDialog(filter, title, defaultFileName));
        }

        public void ShowSelectFolderDialogCb(string initialDirectory, string title, Action<string> callback)
        {
            callback(ShowSelectFolderDialog(initialDirectory, title));
        }
    }
}
