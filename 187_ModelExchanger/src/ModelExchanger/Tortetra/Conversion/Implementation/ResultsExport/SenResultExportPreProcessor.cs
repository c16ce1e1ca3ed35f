/*
 * Prepares engine results for export by running a fixed pipeline over the 2D edge force rows. The
 * rows are filtered and sorted, each row name is mapped to a surface edge, section positions are
 * computed, results whose edge found no match are dropped, and result indices are assigned. The
 * dictionary created here is the shared state that each step fills or reads in turn.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using CSInfrastructure.Mappers;
    using DataAccess.Models.Interfaces;
    using DataAccess.Models.Results.TwoD;
    using System.Collections.Generic;

    public sealed class SenResultExportPreProcessor : ISenResultExportPreProcessor
    {
        private readonly IFemToAdmSurfaceEdgeMapper edgeMapper;
        private readonly IMultipleResultPositionSetter positionSetter;
        private readonly ISenInternalForcesOn2DEdgeFilterSort filter;
        private readonly ISenResultResultsOnUnmappedEdgesRemover remover;
        private readonly IResultIndexPreprocessor indexPreprocessor;

        public SenResultExportPreProcessor(
            IFemToAdmSurfaceEdgeMapper edgeMapper,
            IMultipleResultPositionSetter positionSetter,
            ISenInternalForcesOn2DEdgeFilterSort filter,
            ISenResultResultsOnUnmappedEdgesRemover remover,
            IResultIndexPreprocessor indexPreprocessor)
        {
            this.edgeMapper = edgeMapper;
            this.positionSetter = positionSetter;
            this.filter = filter;
            this.remover = remover;
            this.indexPreprocessor = indexPreprocessor;
        }

        public (IReadOnlyDictionary<string, SurfaceEdge> dictionary, IReadOnlyList<ISenResult> results) Process(
            IReadOnlyList<ISenResult> resultsFromTortetraEngineer,
            IReferenceDictionary referenceDictionary)
        {
            // Only the sorted edge-force rows feed the mapping and positioning steps, and other
            // result kinds skip them.
            IReadOnlyList<SenInternalForcesOn2DEdge> filteredResults = this.filter.FilterSort(resultsFromTortetraEngineer);
            var dictionary = new Dictionary<string, SurfaceEdge>();
            this.edgeMapper.Map(filteredResults, referenceDictionary, dictionary);
            // Positions look up edges in the dictionary, so this step must follow the edge mapping
            // that fills it.
            this.positionSetter.SetPositions(filteredResults, dictionary);
            // Removal runs on the full input list, not the filtered one. Non-edge results
            // therefore survive, and only edge rows whose name is absent from the dictionary are
            // removed.
            IReadOnlyList<ISenResult> withoutUnmapped = this.remover.RemoveUnmapped(resultsFromTortetraEngineer, dictionary);
            // Indices are set last, after every position has been recorded on the edges.
            this.indexPreprocessor.SetResultIndex(dictionary);
            return (dictionary, withoutUnmapped);
        }
    }
}
