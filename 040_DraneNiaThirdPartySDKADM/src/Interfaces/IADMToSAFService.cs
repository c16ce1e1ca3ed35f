using ModelExchanger.AnalysisDataModel.Models;
using System.IO;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Writes an analysis model as a SAF file into a folder; null when that fails.
    /// </summary>
    public interface IADMToSAFService
    {
        FileInfo WriteSafFile(AnalysisModel analysisModel, string folder);
    }
}
