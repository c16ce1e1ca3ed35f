using PrideZa.Diagnostics;
using RstabToIdeaWizard;
using System;

namespace RstabToIdea
{
    /// <summary>
    /// RstabToIdea Exporter to Idea
    /// </summary>
	internal static class Program
    {
        /// <summary>
        /// Main entry point
        /// </summary>
        /// <param name="args">Arguments coming from RStab
        /// 0: action (Beam exports the selected members, Con is an old link)
        /// 1: language
        /// 2: further argument passed to the project manager</param>
        [STAThread]
        private static void Main(string[] args)
        {
            ideaDiagnostics = IdeaDiagnostics.Init(
                "Rstab.log",
                false,
                "SENTRY_DSN_PLACEHOLDER",
                true,
                "BIM RSTAB",
                "bimrstab");

            ideaLogger.LogInformation("RstabToIdea - start");

            // Runs before the try block, so a missing language argument throws out of Main
            // unlogged. It is set before any exporter is created.
            RstabToIdeaBase.SetLanguage(args[1]);
            try
            {
                // ToUpper makes the action case-insensitive; any value other than BEAM or CON
                // falls through and only the start and end entries are logged.
                string action = args[0].ToUpper();
                if (action == "BEAM")
                {
                    RstabToIdeaBeam app = new RstabToIdeaBeam();
                    app.ExecuteProjectManager(args[1], args[2]);
                }
                else if (action == "CON")
                {
                    // Thrown so the retired link is reported through the logger below, not
                    // silently ignored.
                    throw new InvalidOperationException("Old link. Use link in to checkbot");
                }
            }
            catch (Exception exc)
            {
                // Failures are logged and swallowed, so the process exits normally either way.
                ideaLogger.LogError("RstabToIdea failed", exc);
            }
            finally
            {
                ideaLogger.LogInformation("RstabToIdea - end");
            }
        }

        static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("rstab.toidea.program");

        /// <summary>
        /// Holds the diagnostics handle; it is never disposed here.
        /// </summary>
        static IDisposable ideaDiagnostics = null;
    }
}
