/*
 * Builds a GridGeometry for each anchor grid, then works out per load case and outline segment how
 * much neighbouring grids reduce a grid's Ca value. The constructor keeps the grid list returned
 * by CalculatorUtil.MergeGridsWithCommonBasePlate rather than the list as given.
 * ExecuteGridSpecificCalculations fills ListOfGridGeometries, and FindAvcCriticalGrids reads that
 * list, so it must run afterwards. Results go into each GridGeometry: segments are marked too
 * distant, and reductions are stored in CaReductionsPerLoadCase.
 */
namespace PrideZa.ConnectionCheck.GeometryCalculations.ConeBreakoutAreas
{
    using System.Collections.Generic;
    using System.Linq;
    using PrideZa.ConnectionBasicTypes;
    using PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger;
    using GALVENO.Geometry3D;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;

    public class GridsGeometriesWrapper
    {
        public IList<GridGeometry> ListOfGridGeometries { get; set; }

        public IAnchorageCalcLogger calcLogger { get; set; }

        private IList<IOpenAnchorGrid> anchorGrids { get; set; }

        private IConcreteBlock concreteBlock { get; set; }

        private IDictionary<int, BoltInternalForces> anchorInternalForcesLoadCases { get; set; }

        public GridsGeometriesWrapper(IList<IOpenAnchorGrid> anchorGrids, IConcreteBlock concreteBlock, IDictionary<int, BoltInternalForces> anchorInternalForcesLoadCases, IAnchorageCalcLogger calcLogger)
        {
            this.calcLogger = calcLogger;
            this.anchorGrids = CalculatorUtil.MergeGridsWithCommonBasePlate(anchorGrids);
            this.concreteBlock = concreteBlock;
            this.anchorInternalForcesLoadCases = anchorInternalForcesLoadCases;
            this.ListOfGridGeometries = new List<GridGeometry>();
        }

        /// <summary>
        /// Each call appends new GridGeometry objects, so a second call duplicates every grid. For
        /// each grid the steps run in this order: anchor conversion and anchor calculations,
        /// centre, integral shear forces, critical segments and anchors, spacings, then Ca values.
        /// </summary>
        public void ExecuteGridSpecificCalculations(
            IDictionary<int, IMatrix44> anchorsLCS,
            IList<IOpenAnchorGrid> initialAnchorGrids)
        {
            foreach (var anchorGrid in this.anchorGrids)
            {
                var anchorGridGeom = new GridGeometry(anchorGrid, concreteBlock, anchorInternalForcesLoadCases, calcLogger);
                anchorGridGeom.ConvertToAnchorGeometries(initialAnchorGrids);
                anchorGridGeom.ExecuteAnchorGeomCalculations(anchorsLCS);

                // Geometric centre of grid
                anchorGridGeom.CalculateGridCenterPoint();

                // Integral shear forces
                anchorGridGeom.CalculateGridIntegralShearForces();

                // Critical segments, spacings and edge distances
                anchorGridGeom.FindGridCriticalSegments();
                anchorGridGeom.SetGridCriticalAnchorsPerSegment();
                anchorGridGeom.GetMaxAnchorsSpacing();
                anchorGridGeom.GetMinAnchorsSpacing();

                anchorGridGeom.CalculateGridCaValues();

                this.ListOfGridGeometries.Add(anchorGridGeom);
            }
        }

        /// <summary>
        /// For each segment critical for a grid under a load case, a segment failing the closeness
        /// test is marked too distant. Otherwise the reduction is the largest (1.5·(Ca+Ca′) − d)/3
        /// over other close, critical grids nearer than 1.5·(Ca+Ca′), or 0 if there are none. For
        /// example, Ca 100 and 150 at distance 300 give (375 − 300)/3 = 25.
        /// </summary>
        public void FindAvcCriticalGrids()
        {
            foreach (var gridGeom in this.ListOfGridGeometries)
            {
                foreach (var currentLc in this.anchorInternalForcesLoadCases.Keys)
                {
                    var avgGrid = new Dictionary<ISegment3D, double>();
                    foreach (var segment in concreteBlock.Geometry.Outline.Segments)
                    {
                        if (gridGeom.IsSegmentCritical(segment, currentLc))
                        {
                            if (!this.IsGridCloseEnoughToSegment(gridGeom, segment))
                            {
                                gridGeom.SetSegmentTooDistant(currentLc, segment);
                            }
                            else
                            {
                                double avgSum = 0;
                                foreach (var gridToCompare in this.ListOfGridGeometries)
                                {
                                    if (!CalcHelper.AreGridsEqual(gridGeom, gridToCompare) && this.IsGridCloseEnoughToSegment(gridToCompare, segment) && gridToCompare.IsSegmentCritical(segment, currentLc))
                                    {
                                        var distBetweenGrids = CalcHelper.GetDistanceBetweenGrids(gridGeom.ListOfAnchorGeoms, gridToCompare.ListOfAnchorGeoms, segment);

                                        var currentCaValue = gridGeom.GetMaxCaValue(segment);
                                        var compCaValue = gridToCompare.GetMaxCaValue(segment);

                                        if (distBetweenGrids < (1.5 * (currentCaValue + compCaValue)))
                                        {
                                            var currAvgCaluclation = ((1.5 * (currentCaValue + compCaValue) - distBetweenGrids) / 3);
                                            avgSum = System.Math.Max(avgSum, currAvgCaluclation);
                                        }
                                    }
                                }

                                avgGrid.Add(segment, avgSum);
                            }
                        }
                    }

                    // Every load case gets an entry, which may be empty, and too-distant segments
                    // have no key in it; a second run over the same grids throws on
                    // Dictionary.Add.
                    gridGeom.CaReductionsPerLoadCase.Add(currentLc, avgGrid);
                }
            }
        }

        /// <summary>
        /// A grid is close only if its largest Ca for the segment does not exceed the largest
        /// anchor-to-segment distance of every grid in the list, itself included; for example, Ca
        /// 200 against another grid's 150 returns false.
        /// </summary>
        private bool IsGridCloseEnoughToSegment(GridGeometry currentGridGeom, ISegment3D segment)
        {
            var currentCaValue = currentGridGeom.GetMaxCaValue(segment);
            foreach (var gridGeomToCompare in this.ListOfGridGeometries)
            {
                var distBetweenAnchorAndSegment = gridGeomToCompare.GetMaxDistanceToSegment(segment);
                if (currentCaValue > distBetweenAnchorAndSegment)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
