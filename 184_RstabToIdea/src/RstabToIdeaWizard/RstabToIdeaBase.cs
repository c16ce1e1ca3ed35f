using System;
using System.Threading;
using PrideZa.Diagnostics;

namespace RstabToIdeaWizard
{
    /// <summary>
    /// Shared part of the exports from RSTAB: the UI language of the program.
    /// </summary>
    public abstract class RstabToIdeaBase
    {
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("rstabtoidea.wizard.rstabtoideabase");

        /// <summary>
        /// Three-letter language codes of the host map to a .NET culture of the calling thread's UI;
        /// ITA and any unknown code fall back to en-US.
        /// </summary>
        public static void SetLanguage(string lang)
        {
            ideaLogger.LogDebug("SetLanguage start");
            string cul = "en-US";
            if (lang == "CSY")
            {
                cul = "cs-CZ";
            }
            else if (lang == "SKY")
            {
                cul = "sk-SK";
            }
            else if (lang == "DEU")
            {
                cul = "de-DE";
            }
            else if (lang == "NLD")
            {
                cul = "nl-NL";
            }

            try
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cul);
            }
            catch (Exception ex)
            {
                ideaLogger.LogDebug("SetLanguage failed with error", ex);
            }
        }
    }
}
