namespace PrideZa.AppErrorHandler.Interfaces
{
    /// <summary>
    /// Plain message boxes, for the errors that happen while an error is handled.
    /// </summary>
    public interface IWindowsMessageBoxWrapper
    {
        void ShowWarningDialog(string message, string title);

        void ShowErrorDialog(string message, string title);

        void ShowCriticalDialog(string message, string title = null);
    }
}
