using System;
using System.Diagnostics;

namespace PrideZa.AppErrorHandler.Common
{
    /// <summary>
    /// What the error dialogs share: the text they show and opening the support center page.
    /// </summary>
    public static class CommonDialogFuctions
    {
        /// <summary>
        /// The caller's dialog message when it gave one, else the message of the reported exception.
        /// </summary>
        public static string GetDisplayDialogMessage(Exception reportedException, ErrorHandlingParameters errorHandlingParameters)
        {
            if (!string.IsNullOrEmpty(errorHandlingParameters?.DialogMessage))
            {
                return errorHandlingParameters.DialogMessage;
            }

            return reportedException?.Message;
        }

        /// <summary>
        /// Opens the support center page in the user's browser.
        /// </summary>
        public static void OpenWebWithSupportCenterUrl(string supportCenterUrl)
        {
            var startInfo = new ProcessStartInfo(new Uri(supportCenterUrl).AbsoluteUri) { UseShellExecute = true, Verb = "open" };
            Process.Start(startInfo);
        }
    }
}
