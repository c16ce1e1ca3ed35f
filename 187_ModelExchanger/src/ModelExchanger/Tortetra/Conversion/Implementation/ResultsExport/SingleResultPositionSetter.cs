/*
 * Records the section position of one 2D edge force result on its matched surface edge. The
 * distance along the eccentricity-shifted edge curve is computed by an injected section calculator
 * and stored under the result's index.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using AnalysisDataModel.Subtypes;
    using Infrastructure.Geometry;
    using Shared.Models.Interfaces;
    using System.Collections.Generic;

    public sealed class SingleResultPositionSetter : ISingleResultPositionSetter
    {
        private readonly ISectionCalculationService sectionCalculationService;

        public SingleResultPositionSetter(
            ISectionCalculationService sectionCalculationService)
        {
            this.sectionCalculationService = sectionCalculationService;
        }

        public void SetResultPosition(
            IDictionary<string, SurfaceEdge> dictionary,
            DataAccess.Models.Results.TwoD.SenInternalForcesOn2DEdge twoDResult)
        {
            // Results whose name was not mapped to an edge are skipped without any change.
            if (dictionary.TryGetValue(twoDResult.Name, out SurfaceEdge admResultsPackage))
            {
                // Only the first result seen for a given index is stored, and later ones with the
                // same index are ignored, so Add never meets a duplicate key.
                if (!admResultsPackage.ResultPositions.ContainsKey(twoDResult.Index))
                {
                    // The curve is the shifted copy of the matched edge, picked from the list by
                    // the edge's index.
                    Curve<ICoordinate> sectionCurve =
                        admResultsPackage.RepositionedByEccentricityEzEdges[admResultsPackage.Edge];
                    UnitsNet.Length section = this.sectionCalculationService.Calculate(
                        new Point(twoDResult.PosX, twoDResult.PosY, twoDResult.PosZ),
                        sectionCurve);

                    admResultsPackage.ResultPositions.Add(twoDResult.Index, new SectionIndex(section));
                }
            }
        }
    }
}
