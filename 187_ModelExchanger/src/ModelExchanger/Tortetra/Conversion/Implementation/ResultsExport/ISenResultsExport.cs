using System.Collections.Generic;
using CSInfrastructure.Mappers;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>Adds the outside program's results to an exported analysis model.</summary>
    public interface ISenResultsExport
    {
        void ExportResults(IReadOnlyList<ISenResult> resultsFromTortetraEngineer, AnalysisModel admModel, IReferenceDictionary referenceDictionary);
    }
}
