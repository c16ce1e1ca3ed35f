/*
 * File and folder picker contract. Each dialog comes in two forms: one returns its result as a
 * string, the other passes that string to a callback instead. The save dialog also has overloads
 * taking a default file name.
 */
namespace GALVENO.UI.Common.Dialogs
{
    public interface IFileFolderDialogService
    {
        string ShowOpenFileDialog(string filter, string title);

        string ShowSaveFileDialog(string filter, string title);

        string ShowSaveFileDialog(string filter, string title, string defaultFileName);

        string ShowSelectFolderDialog(string initialDirectory, string title);

        void ShowFileInFileExplorer(string filePath);

        void ShowOpenFileDialogCb(string filter, string title, System.Action<string> callback);

        void ShowSaveFileDialogCb(string filter, string title, System.Action<string> callback);

        void ShowSaveFileDialogCb(string filter, string title, string defaultFileName, System.Action<string> callback);

        void ShowSelectFolderDialogCb(string initialDirectory, string title, System.Action<string> callback);
    }
}
