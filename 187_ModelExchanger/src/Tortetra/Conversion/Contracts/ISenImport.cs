using DataModelDataAccess;
using ModelExchanger.AnalysisDataModel.Models;

namespace Tortetra.Conversion.Contracts
{
    /// <summary>Converts the analysis model into the outside program's model.</summary>
    public interface ISenImport
    {
        SenModel Import(AnalysisModel coreModel);
    }
}
