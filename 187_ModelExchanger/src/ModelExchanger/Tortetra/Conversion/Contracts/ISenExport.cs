using DataModelDataAccess;
using ModelExchanger.AnalysisDataModel.Models;

namespace ModelExchanger.Tortetra.Conversion.Contracts
{
    /// <summary>Converts the outside program's model into the analysis model.</summary>
    public interface ISenExport
    {
        AnalysisModel Export(SenModel senModel);

        AnalysisModel Export(SenModel senModel, SenExportConfiguration configuration);
    }
}
