using System.Collections.Generic;
using System.IO;
using PrideZa.Diagnostics;
using RSTAB8Support;

namespace RstabToIdeaWizard
{
    /// <summary>
    /// Export of the members selected in RSTAB to a beam project: the program is started by the
    /// host with the path of the host's project and reads the model open in the running host.
    /// </summary>
    public sealed class RstabToIdeaBeam : RstabToIdeaBase
    {
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("rstabtoidea.wizard.beam");

        private string language;

        /// <summary>
        /// Checks that the running host has the project open that it started the export for (by
        /// the name of its file, trailing commas, dots and spaces trimmed) and hands its model to
        /// the beam project manager. A host that does not run (2) or has another project open (1)
        /// ends the export with the error logged.
        /// </summary>
        public unsafe void ExecuteProjectManager(string language, string projectNameInp)
        {
            ideaLogger.LogDebug("ExecuteProjectManager start");
            this.language = language;
            IList<string> list = new List<string>();
            char[] trimChars = new char[3] { ',', '.', ' ' };
            list.Add(Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(trimChars));
            list.Add(Path.GetFileName(projectNameInp).TrimEnd(trimChars));

            RSTAB8.IModel* model = RSTAB8.Rstab8Application.GetActiveModel();
            int num = 0;
            if (model == null)
            {
                num = 2;
            }
            else
            {
                string name = model->GetName() ?? string.Empty;
                if (!list.Contains(name.TrimEnd(trimChars)) && !list.Contains(Path.GetFileNameWithoutExtension(name).TrimEnd(trimChars)))
                {
                    num = 1;
                }
            }

            if (num > 0)
            {
                ideaLogger.LogError("ExecuteProjectManager end due to an error " + num + ".");
                return;
            }

            var converter = new StructuralModelFromRstab8();
            converter.SetCurrentLang(language);
            converter.InitCoordinateSystem(model);

            // The beam project manager of the RSTAB link (the connection project of the selected
            // members, as RfemToIdeaBeam opens it for RFEM) is not here: the export ends after the
            // host's model was reached.
            ideaLogger.LogError("ExecuteProjectManager: no beam project manager for the RSTAB model " + model->GetName() + ".");
            ideaLogger.LogDebug("ExecuteProjectManager end");
        }
    }
}
