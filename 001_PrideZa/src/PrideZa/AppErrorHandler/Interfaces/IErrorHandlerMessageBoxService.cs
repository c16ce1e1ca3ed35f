using System.Threading.Tasks;
using System.Windows.Controls;
using PrideZa.AppErrorHandler.Entities;

namespace PrideZa.AppErrorHandler.Interfaces
{
    /// <summary>
    /// Shows the error handler's dialogs; each task ends when its dialog has closed.
    /// </summary>
    public interface IErrorHandlerMessageBoxService
    {
        Task ShowMessageBoxErrorDialogAsync(string title, string message, MessageDesigns design, Task<TroubleshootingReturnEntity> troubleShootingServiceQueryTask, ContentControl owner, string reportedExceptionType, bool showDialogUnderInvisibleWindow);

        Task ShowSupportCenterErrorDialog(string title, string message, Task<string> supportCenterUrlTask, bool showLicenseButton, MessageDesigns design, ContentControl owner, string reportedExceptionType, bool showDialogUnderInvisibleWindow);
    }
}
