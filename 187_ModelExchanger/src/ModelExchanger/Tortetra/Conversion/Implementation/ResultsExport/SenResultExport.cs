/*
 * Exports engine results into an analysis model. The results are first preprocessed, which builds
 * a name-to-edge dictionary and drops results on unmapped edges. Each remaining result is then
 * mapped to an analysis object and added to the model. The reference dictionary is set on the
 * mapper before the loop, and the edge dictionary is passed into every mapping call under a fixed
 * key.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    using AnalysisDataModel;
    using AnalysisDataModel.Contracts;
    using AnalysisDataModel.Interfaces;
    using AnalysisDataModel.Models;
    using CSInfrastructure.Mappers;
    using DataAccess.Models.Interfaces;
    using System.Collections.Generic;

    public sealed class SenResultExport : ISenResultsExport
    {
        private readonly IObjectMapper mapper;
        private readonly IAnalysisModelService modelService;
        private readonly ISenResultExportPreProcessor preProcessor;

        public SenResultExport(
            IObjectMapper mapper,
            IAnalysisModelService modelService,
            ISenResultExportPreProcessor preProcessor)
        {
            this.mapper = mapper;
            this.modelService = modelService;
            this.preProcessor = preProcessor;
        }

        public void ExportResults(
            IReadOnlyList<ISenResult> resultsFromTortetraEngineer,
            AnalysisModel admModel,
            IReferenceDictionary referenceDictionary)
        {
            (IReadOnlyDictionary<string, SurfaceEdge> dictionary, IReadOnlyList<ISenResult> results) preprocessorResult =
                this.preProcessor.Process(resultsFromTortetraEngineer, referenceDictionary);
            IReadOnlyDictionary<string, SurfaceEdge> dictionary = preprocessorResult.dictionary;
            // The parameter is replaced by the preprocessed list, so the loop below sees only edge
            // results whose edges were mapped, plus all non-edge results.
            resultsFromTortetraEngineer = preprocessorResult.results;

            // This is set on the injected mapper once, before any Map call, so every mapping in
            // the loop runs with the same reference dictionary.
            this.mapper.ReferenceDictionary = referenceDictionary;
            foreach (ISenResult admResult in resultsFromTortetraEngineer)
            {
                IResultAnalysisObject admResultWithMapping = this.mapper.Map<IResultAnalysisObject>(admResult, (objects) =>
                {
                    // The same dictionary instance is supplied to every result under this key
                    // string, so mapping code must look it up by exactly this name.
                    objects.Add("InternalForcesOn2DEdgeMapping", dictionary);
                });

                this.modelService.AddItemToModel(admModel, admResultWithMapping, null);
            }
        }
    }
}
