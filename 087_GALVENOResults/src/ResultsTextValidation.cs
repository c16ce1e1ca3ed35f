/*
 * Checks the nodal deformations stored in a results file. When a limit is exceeded, it builds a
 * localized message that names the load case, the node and the value.
 */
using System.IO;
using GALVENO.Services.Common.ServiceMessage;
using GALVENO.Services.Common.SystemOne;
using GALVENO.Services.StructureChecker;
using GALVENO.Services.StructureControl;
using GALVENO.Services.Common;
using GALVENO.Algorithm.FemWrapper;
using GALVENO.Algorithm.FemWrapperTypes;
using GALVENO.Services.Common.ServiceOne.ModelChecker;
using GALVENO.Services.Common.ServiceOne.ModelPanelElements;
using GALVENO.StructModel;
using System.Linq;
using System.IO.Compression;
using GALVENO.ServiceTypes;
using GALVENO.StructModel.ModifyBlocks;
using GALVENO.Results.Properties;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.Results
{
    public class ResultsTextValidation
    {
        public static bool ValidateResults(string tempDir, string fileName, IContainer<ILoadCase> loadCases, ref string message)
        {
            // The path joins tempDir and fileName; the two numeric arguments are passed to the
            // validator unchanged.
            var result = ResultsValidation.ValidateNodalDeformations(Path.Combine(tempDir, fileName), 1.0, 0.1);

            switch (result.Status)
            {
                case ValidationResult.ValidationStatus.SUCCESS:
                    return true;
                case ValidationResult.ValidationStatus.DISPLACEMENT_EXCEEDED:
                    // Only the first reported node goes into the message. Its value is multiplied
                    // by 1000 before formatting, and a fixed 1000.0 fills the last placeholder.
                    var data1 = result.Nodes.First();
                    message = string.Format(Resources.DisplacementExceeded, FindLoadCaseName(data1.LoadCase, loadCases),
                        data1.Name, data1.Value * 1000, data1.Node, 1000.0);
                    break;
                case ValidationResult.ValidationStatus.ROTATION_EXCEEDED:
                    var data2 = result.Nodes.First();
                    message = string.Format(Resources.RotationExceeded, FindLoadCaseName(data2.LoadCase, loadCases),
                        data2.Name, data2.Value * 1000, data2.Node, 100.0);
                    break;
            }
            // Both exceeded cases and any unhandled status return false; for an unhandled status,
            // message keeps whatever the caller passed in.
            return false;
        }

        /// <summary>
        /// The long id is cast to int for the lookup. An unknown id returns an empty string, so the
        /// message can still be formatted.
        /// </summary>
        private static string FindLoadCaseName(long id, IContainer<ILoadCase> loadCases)
        {
            ILoadCase lc;
            if (loadCases.GetElements().TryGetValue((int) id, out lc)) 
                return lc.Name;
            return string.Empty;
        }
    }
}
