using DataModelDataAccess;
using ModelExchanger.AnalysisDataModel.Models;

namespace Tortetra.Conversion.Contracts
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>Converts the analysis model into the outside program's model.</summary>
    public interface ISenImport
    {
        SenModel Import(AnalysisModel coreModel);
    }
}
