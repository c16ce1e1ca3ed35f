using ModelExchanger.AnalysisDataModel.Models;
using System.IO;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Reads a SAF file into an analysis model.
    /// </summary>
    public interface ISAFToADMService
    {
        AnalysisModel ReadSafFile(FileInfo safFile);
    }
}
