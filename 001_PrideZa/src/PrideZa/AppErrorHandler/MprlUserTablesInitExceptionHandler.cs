using PrideZa.Translation;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.ExceptionHandler;
using PrideZa.WindowsTools;
using System;
using System.Windows;

namespace PrideZa.AppErrorHandler
{
    /// <summary>
    /// A user exception handler that is shown when <em>IdeaLib.MprlWrapper.MprlUserTableProvider.Init</em> throws an exception related to the user tables it's supposed to load.
    /// </summary>
    public class MprlUserTablesInitExceptionHandler
    {
        private Window mainWindow;

        public MprlUserTablesInitExceptionHandler(Window mainWindow)
        {
            this.mainWindow = mainWindow;
        }

        /// <summary>
        /// Shows a MessageBox warning the user that the exception was caused by his defined tables in MPRL and how to find and fix the issue in the error.log.
        /// </summary>
        /// <param name="ex">The caught exception.</param>
        /// <param name="sourceId">Determines from which application was the exception caught.</param>
        /// <returns>Returns that the App hasn't handled the exception.</returns>
        public HandlingResult HandleMprlUserTablesInitException(Exception ex, string sourceId)
        {
            IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("apperr.mprlusertablesinitexceptionhandler", LoggerCreationOptions.IdeaOnly);

            string usrtablFileName = "<null>";
            // When the exception carries no "filename" entry, the literal "<null>" is shown and
            // logged instead.
            if (ex.Data != null && ex.Data.Contains("filename"))
            {
                usrtablFileName = ex.Data["filename"].ToString();
            }

            ideaLogger.LogWarning("Loading of the Mprl user tables from file '" + usrtablFileName + "' failed", ex);

            // The resource format string takes the file name as {0} and the exception message as
            // {1}.
            string displayedMessage = string.Format(Resources.MprlUserTablesLoadErrorMessage, usrtablFileName, ex.Message);
            string displayedTitle = Resources.MprlUserTablesLoadErrorTitle;

            ideaLogger.LogDebug("Showing OK warning dialog to the user with text '" + displayedMessage + "'.");
            ideaLogger.LogScreenViewInformation("Warning_MprlUserTablesLoadFailed");
            // Modal: the handler blocks here until the user closes the warning.
            MessageBox.Show(mainWindow, displayedMessage, displayedTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            ideaLogger.LogDebug("Warning dialog was closed.");

            // The user has only been warned, so the exception is passed on to the next handler.
            return HandlingResult.DIAGNOSTIC_SKIP_TO_NEXT_HANDLER;
        }
    }
}
