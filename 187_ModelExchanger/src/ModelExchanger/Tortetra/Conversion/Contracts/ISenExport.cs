using DataModelDataAccess;
using ModelExchanger.AnalysisDataModel.Models;

namespace ModelExchanger.Tortetra.Conversion.Contracts
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>Converts the outside program's model into the analysis model.</summary>
    public interface ISenExport
    {
        AnalysisModel Export(SenModel senModel);

        AnalysisModel Export(SenModel senModel, SenExportConfiguration configuration);
    }
}
