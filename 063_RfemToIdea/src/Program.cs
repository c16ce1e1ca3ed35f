/*
 * Starts the converter from the command line: it sets up diagnostics logging, records start and
 * exit events, and dispatches on the first argument, where BEAM runs the beam project manager and
 * any other value ends in a logged error.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using RfemToIdeaWizard;
using System;

namespace RfemToIdea
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var ideaDiagnostics = IdeaDiagnostics.Init("IdeaRFemToIdea.log", true, "<SENTRY_DSN>", true, "Idea RFem to Idea", "rfemtoidea");

            var _logger = IdeaDiagnostics.GetLogger("rfemtoidea.main", LoggerCreationOptions.Singleton);
            _logger.LogEventInformation(new ApplicationStartedEvent());
            
            // This runs before the try block, so a call with fewer than two arguments throws
            // outside the handler below; args[1] also becomes the project manager's first
            // argument.
            RfemToIdeaBase.SetLanguage(args[1]);
            try
            {
                // Matching ignores case, so "beam" or "Beam" also picks the BEAM branch.
                switch (args[0].ToUpper())
                {
                    case "BEAM":
                    _logger.LogInformation("Starting IDEA Beam.");
                        RfemToIdeaBeam RtoIdeaBeam = new RfemToIdeaBeam();
                        RtoIdeaBeam.ExecuteProjectManager(args[1], args[2]);
                        break;
                    case "CON":
                        _logger.LogError("Obsolete WCF plugin communication. Update Viewer plugin.");
                        throw new InvalidOperationException("Obsolete WCF plugin communication. Update Viewer plugin");
                    default:
                        throw new NotImplementedException("Not implemented command line option " + args[0]);
                }
            }
            catch (Exception error)
            {
                // Failures from the switch, including the CON and unknown-option throws, are
                // logged here rather than ending the process.
                _logger.LogCritical("Main failed with error ", error);
            }
            finally
            {
                _logger.LogEventInformation(new ApplicationExitedEvent(0));
                ideaDiagnostics.Dispose();
                _logger.LogInformation("RfemToIdea - end");
            }
        }
    }
}
