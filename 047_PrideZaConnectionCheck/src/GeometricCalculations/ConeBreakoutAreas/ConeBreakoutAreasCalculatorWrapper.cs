/*
 * Computes and caches the concrete-cone geometry that code-specific cone checks work on, then
 * hands it out per anchor and load case. There are four kinds of result: tension breakout areas
 * per load case, default breakout areas, shear breakout areas with force eccentricities, and
 * blow-out areas along block edges. ExecuteCalculations passes this object to the code-specific
 * check created from the code type, and the public Execute* and Get* methods are the operations
 * that check can call on it. GetAnchorGeometryData sets the current anchor and load case and a
 * fresh result object, which the Get* methods fill from the cached collections. The Get* methods
 * therefore rely on the matching Execute* method having already run on the same instance. The
 * Execute* methods add into collections that persist for the whole instance, so repeating one adds
 * duplicate keys or entries.
 */
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger;
using PrideZa.ConnectionCheck.GeometricCalculations.ShearForceEccentricity;
using PrideZa.ConnectionCheck.GeometryCalculations;
using PrideZa.ConnectionCheck.GeometryCalculations.ConeBreakoutAreas;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    public class ConeBreakoutAreasCalculatorWrapper
    {

        /// <summary>
        /// Input grids; every Execute* method regroups them by concrete block through
        /// CalculatorUtil.GetConcreteBlocksAnchorGrids.
        /// </summary>
        private IList<IOpenAnchorGrid> anchorGrids { get; set; }

        /// <summary>
        /// Supplies the load case ids that the per-load-case loops iterate and the bolt internal
        /// forces keyed by load case that batches and grid wrappers receive.
        /// </summary>
        private ConnectorLoadData connectorLoadData { get; set; }

        /// <summary>
        /// Anchor coordinate systems keyed by int, passed only to the grid calculations of the
        /// shear pass.
        /// </summary>
        private IDictionary<int, IMatrix44> anchorsLCS { get; set; }

        /// <summary>
        /// Created once from the code type in the constructor; ExecuteCalculations and
        /// GetAnchorGeometryData both delegate to it.
        /// </summary>
        private IConeBreakoutSpecificCheck coneBreakoutSpecificCheck { get; set; }

        /// <summary>
        /// Filled by the shear pass; each grid geometry carries Avc areas and eccentricities keyed
        /// by load case id.
        /// </summary>
        private IList<GridGeometry> ListOfAvcGridGeom { get; set; }

        /// <summary>
        /// Filled by the tension pass: per concrete block, the batches of all load cases together,
        /// each batch carrying its own LoadCaseId so readers filter by it.
        /// </summary>
        private IDictionary<IConcreteBlock, IList<AnchorBatch>> AncAnchorBatches { get; set; } 

        /// <summary>
        /// Filled by the blow-out pass: batch, then load case id, then block edge segment, to the
        /// blow-out data of that segment.
        /// </summary>
        private IDictionary<AnchorBatch, IDictionary<int, IDictionary<ISegment3D, BlowOutAnchorsData>>> BlowOutAnchorsDatas { get; set; }
        
        /// <summary>
        /// Filled by the default pass with load case 0 batches from all blocks; the constructor
        /// makes it a List, which the cast in that pass relies on.
        /// </summary>
        private IList<AnchorBatch> PryoutBatchesOfGridAnchors { get; set; }

        /// <summary>
        /// Replaced by a new instance at the start of each query; each Get*Values method writes
        /// into the instance of the current query.
        /// </summary>
        private AnchorGeometryData currentAnchorGeometryData = new AnchorGeometryData();

        /// <summary>
        /// Set together with currentLoadCaseId by GetAnchorGeometryData; every Get* method matches
        /// batches and grids against these two values.
        /// </summary>
        private IConnector currentAnchor { get; set; }

        private int currentLoadCaseId { get; set; }

        private CodeType codeType { get; set; }
        
        public ConeBreakoutAreasCalculatorWrapper(IList<IOpenAnchorGrid> anchorGrids, PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData, IDictionary<int, IMatrix44> anchorsLCS, CodeType codeType)
        {
            this.anchorGrids = anchorGrids;
            this.connectorLoadData = connectorLoadData;
            this.anchorsLCS = anchorsLCS;
            this.coneBreakoutSpecificCheck = CodeSpecificCalculations.CodeSpecificFactory.CreateCodeSpecificObject<IConeBreakoutSpecificCheck>(codeType);
            this.ListOfAvcGridGeom = new List<GridGeometry>();
            this.AncAnchorBatches = new Dictionary<IConcreteBlock, IList<AnchorBatch>>();
            this.BlowOutAnchorsDatas = new Dictionary<AnchorBatch, IDictionary<int, IDictionary<ISegment3D, BlowOutAnchorsData>>>();
            this.PryoutBatchesOfGridAnchors = new List<AnchorBatch>();
            this.codeType = codeType;
        }

        public void ExecuteCalculations()
        {
             coneBreakoutSpecificCheck.ExecuteConeBreakoutChecks(this);
        }

        /// <summary>
        /// Per block, groups anchors into batches with equal properties. For every batch and load
        /// case, the tensioned anchors are split into sub-batches whose force and geometry values
        /// are computed. A second pass sets heff and the Specific-mode Anc area on each stored
        /// batch.
        /// </summary>
        public void ExecuteTensionConeGeometricCalculations()
        {
            //calculations for tension areas for each concrete block
            foreach (KeyValuePair<IConcreteBlock, IList<IOpenAnchorGrid>> blockGrids in CalculatorUtil.GetConcreteBlocksAnchorGrids(anchorGrids))
            {
                //group of anchors which have all properties same and are in the same grid
                IList<AnchorBatch> listOfanchorBatches = CalcHelper.GroupAnchorsWithSameProperties(blockGrids.Value.ToList());

                //calculations for AnchorBatch, which are not changed with loads
                var anchorBatchesListBLock = new List<AnchorBatch>();
                foreach (AnchorBatch anchorBatch in listOfanchorBatches)
                {
                    // Load-independent geometry and anchor internal forces are computed once per
                    // batch, before GetTensionedAnchorGeoms is asked for any load case.
                    anchorBatch.ExecuteAnchorGeomSpecificCalculations();
                    anchorBatch.CalculateAnchorsInternalForces(connectorLoadData.BoltInternalForcesLoadCases);
                    foreach (KeyValuePair<int, string> loadCaseInfo in connectorLoadData.LoadCases)
                    {
                        // Only anchors tensioned in this load case enter the wrapper, so one batch
                        // can yield different sub-batches per load case; SetInternalAnchorBatches
                        // runs before the steps that act on ListOfAnchorBatches.
                        var anchorBatchesWrapper = new AnchorBatchesWrapper(anchorBatch.GetTensionedAnchorGeoms(loadCaseInfo.Key));
                        anchorBatchesWrapper.SetInternalAnchorBatches(loadCaseInfo.Key);
                        anchorBatchesWrapper.ExecuteAnchorBatchForceSpecificCalculations(loadCaseInfo.Key);
                        //the same anchor can be in two different batches because of technological gaps
                        anchorBatchesWrapper.ExecuteAnchorBatchGeometrySpecificCalculations(false);
                        anchorBatchesListBLock.AddRange(anchorBatchesWrapper.ListOfAnchorBatches);
                    }
                }

                // Dictionary.Add throws on a block already present, so a second call of this
                // method on the same instance fails here.
                AncAnchorBatches.Add(blockGrids.Key, anchorBatchesListBLock);
            }

            foreach(KeyValuePair<IConcreteBlock, IList<AnchorBatch>> anchorBatches in AncAnchorBatches)
            {
                foreach(AnchorBatch anchorBatch in anchorBatches.Value)
                {
                    // heff of a batch is derived against the full list of its block, which mixes
                    // load cases, so the whole first loop has to finish before this one.
                    AnchorBatchesWrapper.CalculateHeff(anchorBatch, anchorBatches.Value);
                    var tensionBreakoutAreaCalculator = new TensionBreakoutAreaCalculator(anchorBatch,codeType);
                    // The Anc stored on the batch is what GetAncValues later copies out through
                    // IAncAnchorGeometryData.
                    anchorBatch.Anc = tensionBreakoutAreaCalculator.CalculateAncAreaCore(CalculationMode.Specific);
                }
            }
        }

        /// <summary>
        /// Same grouping as the tension pass, but only for load case 0, with geometry calculations
        /// in default mode and no force-specific step; results go into DefaultAnc.
        /// </summary>
        public void ExecuteDefaultTensionConeGeometricCalculations()
        {
            //calculations for tension areas for each concrete block
            foreach (KeyValuePair<IConcreteBlock, IList<IOpenAnchorGrid>> blockGrids in CalculatorUtil.GetConcreteBlocksAnchorGrids(anchorGrids))
            {
                //group of anchors which have all properties same and are in the same grid
                IList<AnchorBatch> listOfanchorBatches = CalcHelper.GroupAnchorsWithSameProperties(blockGrids.Value.ToList());

                //calculations for AnchorBatch, which are not changed with loads
                foreach (AnchorBatch anchorBatch in listOfanchorBatches)
                {
                    // Execute Specifiec Calculations.
                    anchorBatch.ExecuteAnchorGeomSpecificCalculations();
                    anchorBatch.CalculateAnchorsInternalForces(connectorLoadData.BoltInternalForcesLoadCases);

                    var anchorBatchesWrapper = new AnchorBatchesWrapper(anchorBatch.GetTensionedAnchorGeoms(0));
                    anchorBatchesWrapper.SetInternalAnchorBatches(0);
                    anchorBatchesWrapper.ExecuteAnchorBatchGeometrySpecificCalculations(true);
                    
                    (this.PryoutBatchesOfGridAnchors as List<AnchorBatch>)?.AddRange(anchorBatchesWrapper.ListOfAnchorBatches);
                }

                // The list holds batches from every block handled so far, so batches of earlier
                // blocks get heff and DefaultAnc set again for each later block.
                foreach (AnchorBatch anchorBatch in this.PryoutBatchesOfGridAnchors)
                {
                    var tensionBreakoutAreaCalculator = new TensionBreakoutAreaCalculator(anchorBatch,codeType);
                    // heff is set for load case 0 with the flag true before the area is computed
                    // in Default mode.
                    anchorBatch.SetHeff(0, true);
                    anchorBatch.DefaultAnc = tensionBreakoutAreaCalculator.CalculateAncAreaCore(CalculationMode.Default);
                }
            }
        }

        /// <summary>
        /// Per block, builds grid geometries and finds the grids critical for Avc. Then, for each
        /// grid and load case, it stores the shear breakout areas and the force eccentricities per
        /// edge segment under the load case id.
        /// </summary>
        public void ExecuteShearConeGeometricCalculations()
        {
            IDictionary<IConcreteBlock, IList<IOpenAnchorGrid>> concreteBlocksAnchorGrids = CalculatorUtil.GetConcreteBlocksAnchorGrids(anchorGrids);

            //calculations for grid anchors
            //for the best metters of the whole algorithm it is propably necessary to strictly divide the calculations for grids and
            // for single anchors

            var calcLogger = new NullAnchorageCalcLogger();
            foreach (KeyValuePair<IConcreteBlock, IList<IOpenAnchorGrid>> blockGrids in concreteBlocksAnchorGrids)
            {
                var gridsGeometriesWrapper = new GridsGeometriesWrapper(blockGrids.Value, blockGrids.Key, connectorLoadData.BoltInternalForcesLoadCases, calcLogger);
                gridsGeometriesWrapper.ExecuteGridSpecificCalculations(anchorsLCS, blockGrids.Value);
                // Grid-specific results are computed before critical grids are searched, and both
                // before the per-load-case area and eccentricity steps.
                gridsGeometriesWrapper.FindAvcCriticalGrids();

                foreach (GridGeometry gridGeometry in gridsGeometriesWrapper.ListOfGridGeometries)
                {
                    foreach(KeyValuePair<int, string> loadCaseInfo in connectorLoadData.LoadCases)
                    {
                        connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCaseInfo.Key, out BoltInternalForces boltInternalForces);

                        var shearBreakOutAreaCalculator = new ShearBreakoutAreaCalculator(gridGeometry, blockGrids.Key, loadCaseInfo.Key);
                        shearBreakOutAreaCalculator.CalculateAvcAreas();
                        // Keyed by load case id; GetListOfAvcAnchorIDs later looks up the current
                        // load case here.
                        gridGeometry.AvcAreas.Add(loadCaseInfo.Key, shearBreakOutAreaCalculator.AvcAreas);

                        var eccCalculator = new ShearForceEccentricityCalculator(gridGeometry, blockGrids.Key, loadCaseInfo.Key);
                        IDictionary<ISegment3D, double> eccs = eccCalculator.CalculateEccentricities();
                        gridGeometry.GridLoadCaseIntegralForceEccentricities.Add(loadCaseInfo.Key, eccs);
                    }
                    // GetAvcValues and GetListOfAvcAnchorIDs scan this list for grids holding the
                    // current anchor.
                    this.ListOfAvcGridGeom.Add(gridGeometry);
                }
            }

            calcLogger.SaveOutput(@"C:\ideaTemp", "shearBreakoutCalcLog");
        }

        /// <summary>
        /// Per block and batch, computes blow-out areas for the tensioned anchors of each load case
        /// and keeps them per batch.
        /// </summary>
        public void ExecuteBlowoutConeGeometricCalculations()
        {
            foreach (KeyValuePair<IConcreteBlock, IList<IOpenAnchorGrid>> blockGrids in CalculatorUtil.GetConcreteBlocksAnchorGrids(anchorGrids))
            {
                //group of anchors which have all properties same and are in the same grid
                IList<AnchorBatch> listOfanchorBatches = CalcHelper.GroupAnchorsWithSameProperties(blockGrids.Value.ToList());
                // Each batch keeps its own blow-out areas, since batches of one block can share
                // an edge segment.
                BlowOutAreaCalculator blowOutAreaCalculator = null;
                IDictionary<int, IDictionary<ISegment3D, BlowOutAnchorsData>> calculatorBlowOutAreas = null;
                foreach (AnchorBatch anchorBatch in listOfanchorBatches)
                {
                    anchorBatch.ExecuteAnchorGeomSpecificCalculations();
                    anchorBatch.CalculateAnchorsInternalForces(connectorLoadData.BoltInternalForcesLoadCases);

                    // A fresh map per batch keeps its load-case entries apart from other batches;
                    // Add on BlowOutAnchorsDatas throws if the same batch is stored twice.
                    calculatorBlowOutAreas = new Dictionary<int, IDictionary<ISegment3D, BlowOutAnchorsData>>();

                    foreach (KeyValuePair<int, string> loadCaseInfo in connectorLoadData.LoadCases)
                    {
                        // A new calculator per load case; only its BlowOutAreas dictionary is
                        // kept.
                        blowOutAreaCalculator = new BlowOutAreaCalculator(anchorBatch.GetTensionedAnchorGeoms(loadCaseInfo.Key), blockGrids.Key, loadCaseInfo.Key);
                        //datas calculations
                        blowOutAreaCalculator.CalculateBlowOutAreas();
                        
                        calculatorBlowOutAreas.Add(loadCaseInfo.Key, blowOutAreaCalculator.BlowOutAreas);
                    }
                    BlowOutAnchorsDatas.Add(anchorBatch, calculatorBlowOutAreas);
                }
            }
        }

        /// <summary>
        /// Copies Anc data from every batch of the current load case that contains the current
        /// anchor, in stored order; nothing is copied when none matches.
        /// </summary>
        public void GetAncValues()
        {
            foreach (var anchorBatch in AncAnchorBatches.SelectMany(a => a.Value).ToList().FindAll(b => b.LoadCaseId == this.currentLoadCaseId))
            {
                if (anchorBatch.ListOfAnchorGeoms.ToList().Exists(a => CalcHelper.AreAnchorsEqual(a.Anchor, this.currentAnchor)))
                {
                    currentAnchorGeometryData.CopyFrom((IAncAnchorGeometryData)anchorBatch);
                }
            }
        }

        /// <summary>
        /// Copies data of every Avc grid geometry containing the current anchor, in list order.
        /// </summary>
        public void GetAvcValues()
        {
            foreach(GridGeometry gridGeometry in ListOfAvcGridGeom)
            {
                if(CalcHelper.IsAnchorInGrid(this.currentAnchor, gridGeometry.anchorGrid))
                {
                    currentAnchorGeometryData.CopyFrom(gridGeometry);
                }
            }
        }

        /// <summary>
        /// Collects, over all batches, the blow-out data of each edge segment whose entry for the
        /// current load case lists the current anchor's id.
        /// </summary>
        public void GetBlowOutData()
        {
            if(currentAnchorGeometryData != null && BlowOutAnchorsDatas != null)
            {
                currentAnchorGeometryData.BlowOutAnchorsData = new Dictionary<ISegment3D, BlowOutAnchorsData>();
                foreach (var loadCases in BlowOutAnchorsDatas.Values)
                {
                    foreach (var loadCase in loadCases)
                    {
                        // The lookup does not depend on loadCase, so the same map is scanned once
                        // per entry; the key check below keeps repeats from adding anything. With
                        // three load cases a segment is visited three times but added once.
                        if (loadCases.TryGetValue(this.currentLoadCaseId, out var segments) && segments != null)
                        {
                            foreach (var segment in segments)
                                {
                                // The first batch that lists the anchor for a segment wins; later
                                // matches on the same segment are skipped.
                                if (segment.Key != null && !currentAnchorGeometryData.BlowOutAnchorsData.TryGetValue(segment.Key, out _)
                                    && (segment.Value.LoadCaseId == this.currentLoadCaseId 
                                    && segment.Value.ListOfBlowOutAnchorIDs.ToList().Exists(id => id == this.currentAnchor.UniqueId)))
                                {
                                    currentAnchorGeometryData.BlowOutAnchorsData.Add(segment.Key, segment.Value);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default batches come only from load case 0, so the current load case plays no part in
        /// this match.
        /// </summary>
        public void GetDefaultValues()
        {
            foreach (AnchorBatch anchorBatch in PryoutBatchesOfGridAnchors)
            {
                if (anchorBatch.ListOfAnchorGeoms.ToList().Exists(a => CalcHelper.AreAnchorsEqual(a.Anchor, this.currentAnchor)))
                {
                    currentAnchorGeometryData.CopyFrom((IDefaultAnchorGeometryData)anchorBatch);
                }
            }
        }

        /// <summary>
        /// Collects the ids of all anchors in the first batch of the current load case containing
        /// the current anchor. The list stays empty when no batch matches. Example: batch anchors
        /// 4, 7 and 9 with current anchor 7 gives [4, 7, 9].
        /// </summary>
        public void GetListOfAncAnchorIDs()
        {
            IList<int> ancIDs = new List<int>();
            foreach(AnchorBatch anchorBatch in AncAnchorBatches.SelectMany(a => a.Value).ToList().FindAll(b => b.LoadCaseId == this.currentLoadCaseId))
            {
                if (anchorBatch.ListOfAnchorGeoms.ToList().Exists(a => CalcHelper.AreAnchorsEqual(a.Anchor, this.currentAnchor)))
                {
                    foreach(AnchorGeometry anchor in anchorBatch.ListOfAnchorGeoms)
                    {
                        ancIDs.Add(anchor.Anchor.UniqueId);
                    }
                    // Stops after one batch, even when the anchor appears in two batches of the
                    // same load case.
                    break;
                }
            }
            currentAnchorGeometryData.ListOfAncAnchorIDs = ancIDs;
        }

        /// <summary>
        /// For each grid containing the current anchor, maps every outline segment of its block to
        /// lists of sorted anchor ids. There is one list per shear group that contains an anchor
        /// for which that segment is critical.
        /// </summary>
        public void GetListOfAvcAnchorIDs()
        {
            IDictionary<ISegment3D, IList<IList<int>>> avcIDs = new Dictionary<ISegment3D, IList<IList<int>>>();
            foreach (GridGeometry grid in ListOfAvcGridGeom)
            {
                if (CalcHelper.IsAnchorInGrid(this.currentAnchor, grid.anchorGrid))
                {
                    foreach (ISegment3D segment in grid.anchorGrid.ConcreteBlock.Geometry.Outline.Segments)
                    {
                        IList<IList<int>> anchorIDsListOfSegment = new List<IList<int>>();
                        // A segment without areas for this load case still gets an entry, holding
                        // an empty list.
                        if (grid.AvcAreas.TryGetValue(this.currentLoadCaseId, out var segmentsAvcs) && segmentsAvcs.TryGetValue(segment, out var segmentGroupsList))
                        {
                            foreach (AnchorGeometry anchorGeometry in grid.ListOfAnchorGeoms)
                            {
                                if (anchorGeometry.IsSegmentCritical(segment))
                                {
                                    foreach (ShearBreakoutAreaSegmentAnchorGroup segmentGroup in segmentGroupsList)
                                    {
                                        // A group is added once per critical anchor it contains; a
                                        // group of anchors 5 and 2, both critical on the segment,
                                        // adds [2, 5] twice.
                                        if (segmentGroup.ContainsItem(anchorGeometry))
                                        {
                                            IList<int> anchorIDsList = segmentGroup.Items.Select(item => item.AnchorGeometry.Anchor.UniqueId).ToList();
                                            (anchorIDsList as List<int>).Sort();
                                            anchorIDsListOfSegment.Add(anchorIDsList);
                                        }
                                    }
                                }
                            }
                        }
                        // Dictionary.Add throws on a segment already present, as when two matching
                        // grids share a block outline.
                        avcIDs.Add(segment, anchorIDsListOfSegment);
                    }
                }
            }
            currentAnchorGeometryData.ListOfAvcAnchorIDs = avcIDs;
        }

        /// <summary>
        /// Resets the current anchor, load case and result object before delegating, so no data
        /// from an earlier query carries over; the returned object is whatever the check's call
        /// left in currentAnchorGeometryData.
        /// </summary>
        public AnchorGeometryData GetAnchorGeometryData(IConnector currentAnchor, int currentLoadCaseId)
        {
            this.currentAnchor = currentAnchor;
            this.currentLoadCaseId = currentLoadCaseId;
            this.currentAnchorGeometryData = new AnchorGeometryData();

            coneBreakoutSpecificCheck.GetAnchorGeometryData(this);
            return currentAnchorGeometryData;
        }
    }
}
