using ModelExchanger.AnalysisDataModel.Models;
using System.IO;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    /// <summary>
    /// Reads a SAF file into an analysis model.
    /// </summary>
    public interface ISAFToADMService
    {
        AnalysisModel ReadSafFile(FileInfo safFile);
    }
}
