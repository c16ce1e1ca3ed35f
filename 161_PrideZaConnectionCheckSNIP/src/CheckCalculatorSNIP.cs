/*
 * Runs SNIP-code strength and detailing checks for anchors, bolts, preloaded bolts, welds,
 * concrete blocks and base-plate shear friction, and returns one result per element id covering
 * all load cases. Most check methods follow the same path. They build id-keyed lookups from the
 * connector or weld data and loop over load cases. For each element they create a fresh result
 * object, fill it through a code-specific calculator's Initialize and then ExecuteChecks,
 * optionally add detailing checks to the same object, and merge it into a dictionary keyed by
 * element id. Merging happens either through CalculatorUtil.UpdateCheckResults or through an
 * inline MaxUnityCheck comparison, so a later load case can replace an earlier one's result for
 * the same id.
 */
namespace PrideZa.ConnectionCheckSNIP
{
    using AnalysisModelCreatorConnection;
    using GALVENO.Connections.Data.Detailing;
    using GALVENO.Geometry3D.MatrixByVector;
    using ConModeler.ConnectionPlugIn;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;
    using PrideZa.ConnectionCheckSNIP;
    using PrideZa.ConnectionBasicTypes;
    using PrideZa.ConnectionCheck;
    using PrideZa.ConnectionCheck.CodeSpecificCalculations;
    using PrideZa.ConnectionCheck.CodeSpecificCalculations.SNIP;
    using PrideZa.ConnectionCheck.Detailing;
    using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
    using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
    using PrideZa.ConnectionCheckSNIP.Calculators.Anchors;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CheckResData = PrideZa.ConnectionBasicTypes.IBaseCheckResData;

    /// <summary>
    /// Check calculator for SNIP code.
    /// </summary>
    public class CheckCalculatorSNIP : ICheckCalculator
    {
        private readonly ICodeBridge? codeBridge;

        public CheckCalculatorSNIP(ICodeBridge? codeBridge)
        {
            this.codeBridge = codeBridge;
        }

        /// <summary>
        /// Checks every anchor of every anchor grid in each load case and returns one result per
        /// anchor UniqueId. Grid-wide data is computed once before the loop: connected plates,
        /// owning grid, grid coordinate systems, integral forces, the same-type flag, base-plate
        /// interaction and cone breakout geometry. Edge distances perpendicular to shear are
        /// rebuilt for each load case because they depend on that case's bolt forces. Any missing
        /// per-load-case or per-anchor entry throws KeyNotFoundException, so the call yields a
        /// complete result set or none.
        /// </summary>
        public IDictionary<int, CheckResData> CheckAnchors(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, CheckResData> anchorsCheckResData = new();

            // Flattens the fasteners of all anchor grids into one map by UniqueId; ToDictionary
            // throws ArgumentException if two anchors share an id, so ids must be unique across
            // grids.
            Dictionary<int, IConnector> connectorDictionary = connectorData.AnchorGrids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            // With no anchors the empty result is returned before any helper below is built, so no
            // load data is read at all.
            if (!connectorDictionary.Any())
            {
                return anchorsCheckResData;
            }

            // Both lookups are keyed by anchor UniqueId and are read for every anchor in every
            // load case; an anchor missing from either makes the inner loop throw.
            IDictionary<int, IList<IOpenConnectorGridPart>> anchorGridPartByAnchorId = CalculatorUtil.GetConnectedPlates(connectorData.AnchorGrids);
            IDictionary<int, IOpenAnchorGrid> anchorGridByAnchorId = CalculatorUtil.AnchorGrids(
                connectorData.AnchorGrids);

            IDictionary<int, GALVENO.Geometry3D.IMatrix44> anchorGridMatrix = CalculatorUtil.AnchorsGridsLCS(connectorData.AnchorGrids);
            // The integral forces are keyed by load case id, not by anchor, and are read with the
            // current load case key inside the loop.
            IDictionary<int, GALVENO.Analysis.IInternalForce> integralForcesPerConnectorLoadCases = CalculatorUtil.GetConnectorsIntegralForce(connectorLoadData.BoltInternalForcesLoadCases, connectorDictionary.Keys.ToList());

            // Computed once for all grids and passed unchanged to every anchor calculator in every
            // load case.
            bool hasSameAnchorTypes = CalculatorUtil.AreBasePlatesAnchorsOfSameType(connectorData.AnchorGrids);
            AnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates = new AnchorsInteractionBetweenBasePlates(connectorData.AnchorGrids);
            // Cone breakout geometry for all grids and load cases is prepared here.
            // ExecuteCalculations is called once before the load-case loop, and the loop then only
            // reads per-anchor, per-load-case geometry back from the wrapper.
            ConeBreakoutAreasCalculatorWrapper coneBreakoutWrapper = new ConeBreakoutAreasCalculatorWrapper(
                connectorData.AnchorGrids.ToList(),
                connectorLoadData,
                connectorData.BoltsLCS,
                GALVENO.WebAPI.CodeType.ECEN);
            coneBreakoutWrapper.ExecuteCalculations();

            // The outer loop runs over load cases and the inner loop over anchors, so each anchor
            // id is visited once per load case. Each visit produces its own result, which is
            // merged below.
            foreach (KeyValuePair<int, string> crtLoadCase in connectorLoadData.LoadCases)
            {
                // All three per-load-case inputs must exist for every load case listed in
                // LoadCases; a gap throws instead of skipping the case.
                if (!integralForcesPerConnectorLoadCases.TryGetValue(crtLoadCase.Key, out GALVENO.Analysis.IInternalForce crtForceValues))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadCase.Key, out BoltInternalForces crtBoltForceData))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(crtLoadCase.Key, out BearingGeometryData crtLoadCaseBearingGeometryData))
                {
                    throw new KeyNotFoundException();
                }

                IDictionary<int, IList<double>> anchorEdgeDistancesPerShearDirection = CheckBoltHelper.AnchorEdgeDistancesPerpendicularToShearDirections(
                    connectorData.AnchorGrids,
                    crtBoltForceData,
                    connectorData.BoltsLCS);

                foreach (IConnector crtConnector in connectorDictionary.Values)
                {
                    // Each anchor needs connected plates, an owning grid, shear-plane forces in
                    // this load case, and both edge and internal bearing distances. The first
                    // missing entry throws.
                    if (!anchorGridPartByAnchorId.TryGetValue(crtConnector.UniqueId, out IList<IOpenConnectorGridPart> crtAnchorGridConnectedPlates))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!anchorGridByAnchorId.TryGetValue(crtConnector.UniqueId, out IOpenAnchorGrid crtAnchorGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtBoltForceData.BoltsForces.TryGetValue(crtConnector.UniqueId, out BoltInternalForcesShearPlanes crtInternalForces))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtLoadCaseBearingGeometryData.EdgeDistancesByBoltID.TryGetValue(crtConnector.UniqueId, out IList<double> crtAnchorEdgeDistances))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtLoadCaseBearingGeometryData.InternalDistancesByBoltID.TryGetValue(crtConnector.UniqueId, out IList<double> crtAnchorInternalDistances))
                    {
                        throw new KeyNotFoundException();
                    }

                    AnchorGeometryData crtAnchorGeometryData = coneBreakoutWrapper.GetAnchorGeometryData(crtConnector, crtLoadCase.Key);

                    // A new result object is made per anchor and load case. The strength
                    // calculator and, when enabled, the detailing calculator both write into this
                    // same instance.
                    AnchorCheckResDataExt crtCheckResDataExt = new();
                    AnchorCalculatorSNIP calculator = new(crtCheckResDataExt, connectionAnalysisSetup);

                    // Initialize must run before ExecuteChecks. It receives the anchor together
                    // with everything gathered above for the current load case.
                    calculator.Initialize(
                        crtConnector,
                        crtAnchorGridConnectedPlates,
                        crtLoadCase,
                        crtInternalForces,
                        crtForceValues,
                        crtAnchorGrid,
                        crtAnchorGeometryData,
                        crtAnchorEdgeDistances,
                        crtAnchorInternalDistances,
                        hasSameAnchorTypes,
                        connectorData.BoltsLCS,
                        anchorsInteractionBetweenBasePlates);

                    calculator.ExecuteChecks();

                    // Detailing runs only when the setup asks for it; otherwise the detailing
                    // status fields and DetailingChecksBolt are not assigned here.
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        // Anchors sharing connected plates with this one are collected for the
                        // detailing data. The grid matrices and this load case's
                        // per-shear-direction edge distances are passed along, with isAnchor set
                        // to true.
                        IList<IConnector> commonConnectors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(crtConnector, connectorData.AnchorGrids);

                        BoltDetailingDataSNIP crtDetailingData = new(crtConnector,
                                                                       commonConnectors,
                                                                       connectionAnalysisSetup,
                                                                       crtAnchorGridConnectedPlates,
                                                                       anchorGridMatrix,
                                                                       crtLoadCaseBearingGeometryData.EdgeDistancesByBoltID,
                                                                       anchorEdgeDistancesPerShearDirection,
                                                                       BoltShearType.Shear,
                                                                       connectorData,
                                                                       isAnchor: true);

                        IDetailingConstraints crtDetailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(GALVENO.WebAPI.CodeType.SNIP);
                        // DetailingChecksBolt collects the individual detailing outcomes. After
                        // the detailing calculator runs, its overall status and report status are
                        // copied onto the result, and the collection itself is attached for later
                        // reading.
                        DetailingChecksBolt crtDetailingChecks = new(crtConnector, crtDetailingData.IsAnchor);

                        BoltDetailingCalculatorSNIP detailingCalculator = new(crtConnector, crtDetailingData, crtDetailingConstraints, crtCheckResDataExt, crtDetailingChecks);
                        detailingCalculator.ExecuteChecks();

                        crtCheckResDataExt.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        crtCheckResDataExt.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        crtCheckResDataExt.DetailingChecksBolt = crtDetailingChecks;
                    }

                    // This load case's result is merged under the anchor id; each anchor reaches
                    // this call once per load case.
                    CalculatorUtil.UpdateCheckResults(anchorsCheckResData, crtCheckResDataExt, crtConnector.UniqueId);
                }
            }

            return anchorsCheckResData;
        }

        /// <summary>
        /// Checks the bolts of the connector grids as shear bolts in each load case. Unlike the
        /// anchor and preloaded paths, the governing load case is chosen inline. A bolt's first
        /// result is stored as is, and later ones overwrite its properties only when they are at
        /// least as critical. When detailing is enabled, a failed detailing status counts as a
        /// unity check of at least 1.1.
        /// </summary>
        public IDictionary<int, CheckResData> CheckBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, CheckResData> boltsCheckResData = new();

            // Connector ids must be unique across all grids, since ToDictionary throws on a
            // duplicate key.
            Dictionary<int, IConnector> connectorDictionary = connectorData.Grids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            IDictionary<int, IList<IOpenConnectorGridPart>> anchorGridPartByAnchorId = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
            IDictionary<int, IOpenConnectorGrid> boltConnectorGrids = CalculatorUtil.ConnectorsGrids(
                connectorData.Grids);

            // matrices which specify the transformations into the local bolts coordinate systems
            IDictionary<int, GALVENO.Geometry3D.IMatrix44> connectorMatrix = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            foreach (KeyValuePair<int, string> crtLoadCase in connectorLoadData.LoadCases)
            {
                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadCase.Key, out BoltInternalForces crtBoltForceData))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(crtLoadCase.Key, out BearingGeometryData crtLoadCaseBearingGeometryData))
                {
                    throw new KeyNotFoundException();
                }

                // A SNIP bearing-distance calculator is obtained for each load case. It turns that
                // case's bearing geometry into the code-specific edge and inter-bolt distances
                // used for each bolt below.
                IBoltBearingDistancesCalculator edgeDistancesCalculator = CodeSpecificFactory.CreateCodeSpecificObject<IBoltBearingDistancesCalculator>(GALVENO.WebAPI.CodeType.SNIP);
                IDictionary<int, IList<double>> edgeDistancesPerBoltShearDirection = CheckBoltHelper.EdgeDistancesPerpendicularToShearDirections(connectorData.Grids, crtBoltForceData, connectorData.BoltsLCS);

                foreach (IConnector crtConnector in connectorDictionary.Values)
                {
                    // Every bolt needs its own local coordinate matrix, connected plates,
                    // shear-plane forces for this load case and an owning grid; a missing entry
                    // throws.
                    if (!connectorData.BoltsLCS.TryGetValue(crtConnector.UniqueId, out GALVENO.Geometry3D.IMatrix44 boltMatrix))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!anchorGridPartByAnchorId.TryGetValue(crtConnector.UniqueId, out IList<IOpenConnectorGridPart> crtConnectorConnectedPlates))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtBoltForceData.BoltsForces.TryGetValue(crtConnector.UniqueId, out BoltInternalForcesShearPlanes crtInternalForces))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltConnectorGrids.TryGetValue(crtConnector.UniqueId, out IOpenConnectorGrid connectorGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    // 7. Bearing
                    IList<double> crtBoltEdgeDistances = edgeDistancesCalculator.GetCodeSpecificEdgeDistances(crtLoadCaseBearingGeometryData, crtConnector);
                    IList<double> crtBoltInternalDistances = edgeDistancesCalculator.GetCodeSpecificInterDistances(crtLoadCaseBearingGeometryData, crtConnector);

                    // A fresh result object per bolt and load case receives both the strength and
                    // the detailing outcomes before it is compared with the stored one.
                    BoltCheckResDataExt crtCheckResDataExt = new();
                    BoltCalculatorSNIP calculator = new(crtCheckResDataExt, connectionAnalysisSetup);

                    // Initialize must precede ExecuteChecks; the whole connector data is passed in
                    // addition to the bolt-specific values.
                    calculator.Initialize(crtConnector, crtConnectorConnectedPlates, crtLoadCase, crtInternalForces, boltMatrix, connectorGrid, crtBoltEdgeDistances, crtBoltInternalDistances, connectorData);
                    calculator.ExecuteChecks();

                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> commonConnectors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(crtConnector, connectorData.Grids);
                        BoltDetailingDataSNIP crtDetailingData = new(crtConnector, commonConnectors, connectionAnalysisSetup,
                            crtConnectorConnectedPlates, connectorMatrix, crtLoadCaseBearingGeometryData.EdgeDistancesByBoltID,
                            edgeDistancesPerBoltShearDirection, BoltShearType.Shear, connectorData, isAnchor: false);

                        IDetailingConstraints crtDetailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(GALVENO.WebAPI.CodeType.SNIP);
                        DetailingChecksBolt crtDetailingChecks = new(crtConnector, crtDetailingData.IsAnchor);

                        BoltDetailingCalculatorSNIP detailingCalculator = new BoltDetailingCalculatorSNIP(
                            crtConnector, crtDetailingData, crtDetailingConstraints, crtCheckResDataExt, crtDetailingChecks);

                        detailingCalculator.ExecuteChecks();

                        crtCheckResDataExt.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        crtCheckResDataExt.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        crtCheckResDataExt.DetailingChecksBolt = crtDetailingChecks;

                        // Bearing detailing errors held in BearingDetailingErrorsSNIP can only
                        // downgrade the status. If the detailing checks passed but that collection
                        // holds any result, both flags become false. A null or empty collection
                        // leaves them as computed.
                        DetailingChecksBolt? bearingDetailingErrrorsSNIP = crtCheckResDataExt.BearingDetailingErrorsSNIP;
                        bool areDetailingErrorsSNIPNotEmpty = bearingDetailingErrrorsSNIP != null && bearingDetailingErrrorsSNIP.Results.Count != 0;
                        if (crtCheckResDataExt.IsDetailingStatusOK && areDetailingErrorsSNIPNotEmpty)
                        {
                            crtCheckResDataExt.IsDetailingStatusOK = false;
                            crtCheckResDataExt.IsDetailingStatusForReportOK = false;
                        }
                    }

                    // The first load case for a bolt stores this result object itself. Later load
                    // cases are compared by MaxUnityCheck, and when a new one is at least as
                    // large, its common properties are copied into the stored object, so the
                    // dictionary entry keeps its identity.
                    if (boltsCheckResData.TryGetValue(crtConnector.UniqueId, out CheckResData? currentCheckResData))
                    {
                        double currentMaxUnityCheck = currentCheckResData.MaxUnityCheck;
                        double newMaxUnityCheck = crtCheckResDataExt.MaxUnityCheck;

                        // With detailing enabled, a failed detailing status lifts the compared
                        // value to at least 1.1 on either side. The raised value only drives the
                        // comparison and is not written back to MaxUnityCheck, while the new
                        // result is also marked as failed. Example: a stored 0.8 with failed
                        // detailing compares as 1.1; a new 0.95 with passing detailing compares as
                        // 0.95, so the stored result is kept.
                        if (connectionAnalysisSetup.CheckDetailing)
                        {
                            // not the best practice, but seems the easiest way 
                            if (!crtCheckResDataExt.IsDetailingStatusOK)
                            {
                                crtCheckResDataExt.CheckStatus = false;
                                newMaxUnityCheck = Math.Max(newMaxUnityCheck, 1.1);
                            }

                            if (!(currentCheckResData as IBoltCheckResData).IsDetailingStatusOK)
                            {
                                currentMaxUnityCheck = Math.Max(currentMaxUnityCheck, 1.1);
                            }
                        }

                        // Ties go to the later load case: with 0.9 stored and 0.9 new, the new
                        // result's properties replace the stored ones.
                        if (currentMaxUnityCheck <= newMaxUnityCheck)
                        {
                            crtCheckResDataExt.CopyAllCommonPropertiesTo(currentCheckResData);
                        }
                    }
                    else
                    {
                        // The first load case seen for this bolt stores the result object directly
                        // under its id.
                        boltsCheckResData.Add(crtConnector.UniqueId, crtCheckResDataExt);
                    }
                }
            }

            return boltsCheckResData;
        }

        /// <summary>
        /// Checks preloaded bolts of the connector grids in each load case, using a SNIP friction
        /// joint service factor for each bolt. A bolt with no connected-plate entry or no forces in
        /// the load case is skipped rather than throwing. Results are merged through
        /// CalculatorUtil.UpdateCheckResults, as in the anchor path.
        /// </summary>
        public IDictionary<int, CheckResData> CheckPreloadedBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, CheckResData> boltsCheckResData = new();

            Dictionary<int, IConnector> connectorDictionary = connectorData.Grids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            IDictionary<int, IList<IOpenConnectorGridPart>> anchorGridPartByAnchorId = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
            IDictionary<int, IOpenConnectorGrid> boltConnectorGrids = CalculatorUtil.ConnectorsGrids(
                connectorData.Grids);

            // matrices which specify the transformations into the local bolts coordinate systems
            IDictionary<int, GALVENO.Geometry3D.IMatrix44> connectorMatrix = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            foreach (KeyValuePair<int, string> crtLoadCase in connectorLoadData.LoadCases)
            {
                connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadCase.Key, out BoltInternalForces crtBoltForceData);

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(crtLoadCase.Key, out BearingGeometryData crtLoadCaseBearingGeometryData))
                {
                    throw new KeyNotFoundException();
                }

                // Edge distances perpendicular to each bolt's shear direction depend on this load
                // case's forces, so they are rebuilt for each case.
                IDictionary<int, IList<double>> edgeDistancesPerBoltShearDirection = CheckBoltHelper.EdgeDistancesPerpendicularToShearDirections(connectorData.Grids, crtBoltForceData, connectorData.BoltsLCS);

                foreach (KeyValuePair<int, IConnector> connectorPair in connectorDictionary)
                {
                    IConnector crtConnector = connectorPair.Value;
                    if (!anchorGridPartByAnchorId.TryGetValue(crtConnector.UniqueId, out IList<IOpenConnectorGridPart> crtConnectorConnectedPlates))
                    {
                        continue;
                    }

                    // Additional bolt friction coefficient
                    double frictionCoefficient = UtilSNIP.ProjectFrictionJointServiceFactor;
                    // A factor given in the setup is used when
                    // GetFrictionJointServiceFactorFromSetup accepts it. Otherwise, when the
                    // number of preloaded bolts on plates shared with this bolt can be counted,
                    // the factor is taken from that count.
                    if (!UtilSNIP.GetFrictionJointServiceFactorFromSetup(connectionAnalysisSetup.FrictionJointServiceFactorSNIP, out frictionCoefficient))
                    {
                        if (UtilSNIP.GetNumberOfPreBoltsOnCommonPlates(crtConnector.UniqueId, anchorGridPartByAnchorId, out int preBoltsCount))
                        {
                            frictionCoefficient = UtilSNIP.GetFrictionJointServiceFactor(preBoltsCount);
                        }
                    }

                    if (!crtBoltForceData.BoltsForces.TryGetValue(crtConnector.UniqueId, out BoltInternalForcesShearPlanes crtInternalForces))
                    {
                        continue;
                    }

                    PreloadedBoltCheckResDataExt crtCheckResDataExt = new();
                    PreBoltCalculatorSNIP calculator = new(crtCheckResDataExt);
                    // The owning grid is read with the indexer, so a bolt that has plates and
                    // forces but no grid entry throws KeyNotFoundException.
                    calculator.Initialize(crtConnector, crtLoadCase, crtInternalForces, boltConnectorGrids[crtConnector.UniqueId], connectionAnalysisSetup, frictionCoefficient);

                    calculator.ExecuteChecks();

                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> commonConnectors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(crtConnector, connectorData.Grids);
                        // The detailing data is built with BoltShearType.Preloaded instead of
                        // Shear and with isAnchor set to false.
                        BoltDetailingDataSNIP crtDetailingData = new(crtConnector, commonConnectors, connectionAnalysisSetup,
                            crtConnectorConnectedPlates, connectorMatrix, crtLoadCaseBearingGeometryData.EdgeDistancesByBoltID,
                            edgeDistancesPerBoltShearDirection, BoltShearType.Preloaded, connectorData, isAnchor: false);

                        IDetailingConstraints crtDetailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(GALVENO.WebAPI.CodeType.SNIP);
                        DetailingChecksBolt crtDetailingChecks = new(crtConnector, crtDetailingData.IsAnchor);

                        BoltDetailingCalculatorSNIP detailingCalculator = new(
                            crtConnector, crtDetailingData, crtDetailingConstraints, crtCheckResDataExt, crtDetailingChecks);

                        detailingCalculator.ExecuteChecks();

                        // The detailing status and report status are copied from the collected
                        // detailing checks onto the result before it is merged.
                        crtCheckResDataExt.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        crtCheckResDataExt.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        crtCheckResDataExt.DetailingChecksBolt = crtDetailingChecks;
                    }

                    CalculatorUtil.UpdateCheckResults(boltsCheckResData, crtCheckResDataExt, crtConnector.UniqueId);
                }
            }

            return boltsCheckResData;
        }

        public IDictionary<int, CheckResData> CheckPins(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup)
        {
            // NOT IMPLEMENTED
            IDictionary<int, CheckResData> pinCheckResData = new Dictionary<int, CheckResData>();

            return pinCheckResData;
        }

        /// <summary>
        /// Checks welds in each load case and returns one result per weld id. Butt weld results are
        /// placed into the dictionary first by CalculatorUtil.SetButtWelds. Stress entries are then
        /// checked for each load case that has weld results, and merged under the stress key. Load
        /// cases without results, and stresses whose key is not a connection weld, are skipped
        /// silently.
        /// </summary>
        public IDictionary<int, CheckResData> CheckWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            IDictionary<int, CheckResData> weldsCheckResData = new Dictionary<int, CheckResData>();
            CalculatorUtil.SetButtWelds(weldStructData, weldLoadData, weldsCheckResData);
            IDictionary<IOpenWeld, double> weldLengths = weldStructData.WeldLengths;

            foreach (KeyValuePair<int, string> crtLoadCase in weldLoadData.LoadCases)
            {
                if (weldLoadData.WeldResultValuesLoadCases.TryGetValue(crtLoadCase.Key, out WeldResultValues crtWeldResults))
                {
                    foreach (KeyValuePair<int, WeldStressValuesElements> crtStress in crtWeldResults.WeldStresses)
                    {
                        if (weldStructData.ConnectionWelds.TryGetValue(crtStress.Key, out IOpenWeld? crtWeld))
                        {
                            WeldCheckResDataExt crtWeldCheckResDataExt = new WeldCheckResDataExt();
                            WeldCalculatorSNIP calculator = new WeldCalculatorSNIP(crtWeldCheckResDataExt);
                            // GammaC is read from the steel setup through an as-cast to
                            // ISteelSetupRUS, so the setup must implement that interface;
                            // otherwise the cast yields null and reading GammaC throws. The
                            // calculator also gets every weld stress of the load case and all weld
                            // lengths, not only this weld's.
                            calculator.Initialize(crtWeld, crtStress.Value, crtLoadCase, (connectionAnalysisSetup.SteelSetup as GALVENO.Services.Setup.Steel.RUS.ISteelSetupRUS).GammaC, crtWeldResults.WeldStresses.Values, weldLengths);
                            calculator.ExecuteChecks();

                            // Detailing is checked on the same result object after the strength
                            // checks and before the merge.
                            CalculatorUtil.CheckWeldsDetailing(connectionAnalysisSetup, GALVENO.WebAPI.CodeType.SNIP, crtWeld, crtWeldCheckResDataExt);

                            CalculatorUtil.UpdateCheckResults(weldsCheckResData, crtWeldCheckResDataExt, crtStress.Key);

                            // Only welds listed in WeldLengths get Length set, and the value is
                            // measured from the weld's Line1 geometry.
                            if (weldLengths.TryGetValue(crtWeld, out double length))
                            {
                                crtWeldCheckResDataExt.Length = GALVENO.Geometry3D.GeomOperation.GetLength(crtWeld.Geometry.Line1);
                            }
                        }
                    }
                }
            }

            return weldsCheckResData;
        }

        /// <summary>
        /// Checks concrete blocks under the SNIP rules in each load case and keeps, for each stress
        /// key, the result with the largest MaxUnityCheck. Stress entries whose key has no concrete
        /// block among the anchor grids are skipped.
        /// </summary>
        public IDictionary<int, CheckResData> CheckConcreteBlocks(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, CheckResData> checkOutputs = new Dictionary<int, CheckResData>();
            IDictionary<int, IConcreteBlock> concreteBlockGridByAnchorGridId = CalculatorUtil.ConcreteBlocks(
                connectorData.AnchorGrids);

            foreach (KeyValuePair<int, string> crtLoadCase in connectorLoadData.LoadCases)
            {
                // Both per-load-case collections are read with the indexer, so a load case missing
                // from either throws KeyNotFoundException.
                ConcreteBlocksStressData crtCrtBlockStressData = connectorLoadData.ConcreteBlocksStressDataLoadCases[crtLoadCase.Key];
                BasePlateShearData crtBasePlateShearData = connectorLoadData.BasePlateShearDataLoadCases[crtLoadCase.Key];

                foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in crtCrtBlockStressData)
                {

                    if (concreteBlockGridByAnchorGridId.TryGetValue(crtStressData.Key,
                        out IConcreteBlock crtConcerteBlockData))
                    {
                        CheckResData crtCheckResults = new ConcreteBlockCheckResDataExt();
                        ConcreteBlockCalculatorSNIP calculator =
                            new ConcreteBlockCalculatorSNIP(crtCheckResults as ConcreteBlockCheckResDataExt);

                        // The steel setup is passed through an as-cast to ISteelSetupRUS, so a
                        // setup of another type arrives at the calculator as null.
                        calculator.Initialize(crtConcerteBlockData,
                            crtStressData.Value, crtLoadCase,
                            connectionAnalysisSetup.SteelSetup as GALVENO.Services.Setup.Steel.RUS.ISteelSetupRUS);

                        calculator.ExecuteChecks();

                        // Keeps the governing load case by replacing the stored reference when the
                        // new MaxUnityCheck is greater or equal. Example: with 0.7 stored, a new
                        // 0.7 replaces it; with 0.9 stored, a new 0.5 leaves 0.9.
                        if (checkOutputs.TryGetValue(crtStressData.Key,
                                out CheckResData singleAnchorOutput))
                        {
                            if (singleAnchorOutput.MaxUnityCheck <= crtCheckResults.MaxUnityCheck)
                            {
                                checkOutputs[crtStressData.Key] = crtCheckResults;
                            }
                        }
                        else
                        {
                            checkOutputs.Add(crtStressData.Key, crtCheckResults);
                        }
                    }

                }
            }


            return checkOutputs;
        }

        /// <summary>
        /// Checks friction shear transfer under the base plate in each load case, for anchor grids
        /// that have no shear iron. There is one result per concrete block stress key, merged
        /// through CalculatorUtil.UpdateCheckResults. Grids with a shear iron produce no entry
        /// here.
        /// </summary>
        public IDictionary<int, CheckResData> CheckBasePlateShear(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, CheckResData> basePlateShearOutputs = new Dictionary<int, CheckResData>();
            IDictionary<int, IConcreteBlock> concreteBlockGridByAnchorGridId = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);

            foreach (KeyValuePair<int, string> crtLoadCase in connectorLoadData.LoadCases)
            {
                ConcreteBlocksStressData crtCrtBlockStressData = connectorLoadData.ConcreteBlocksStressDataLoadCases[crtLoadCase.Key];
                BasePlateShearData crtBasePlateShearData = connectorLoadData.BasePlateShearDataLoadCases[crtLoadCase.Key];

                // The stress data and the shear data are cast to Dictionary types so they can be
                // enumerated and indexed by key. A block's shear vector is read with the same key
                // as its stress entry.
                foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in (Dictionary<int, ConcreteBlockStressData>)crtCrtBlockStressData)
                {
                    // The anchor grid is found by matching its concrete block UniqueId to the
                    // stress key.
                    IOpenAnchorGrid anchorGrid = connectorData.AnchorGrids.ToList().Find(grid => grid.ConcreteBlock.UniqueId == crtStressData.Key);

                    // Friction is checked only when the grid has no ShearIron and a concrete block
                    // is mapped to the key; because of the short-circuit, the block lookup runs
                    // only for grids without shear iron.
                    if (anchorGrid.ShearIron == null
                        && concreteBlockGridByAnchorGridId.TryGetValue(crtStressData.Key, out IConcreteBlock crtConcerteBlockData))
                    {
                        CheckResData crtSingleAnchorOutput = new BasePlateShearCheckResDataExt();
                        BasePlateShearFrictionCalculatorSNIP calculator =
                            new BasePlateShearFrictionCalculatorSNIP(crtSingleAnchorOutput as BasePlateShearCheckResDataExt);

                        // The shear vector indexer throws KeyNotFoundException when the base plate
                        // shear data has no entry for the key.
                        calculator.Initialize(
                            anchorGrid.BasePlate,
                            crtLoadCase,
                            connectionAnalysisSetup,
                            crtStressData.Value,
                            ((Dictionary<int, GALVENO.Geometry3D.Vector3D>)crtBasePlateShearData)[crtStressData.Key]);
                        calculator.ExecuteChecks();
                        CalculatorUtil.UpdateCheckResults(basePlateShearOutputs, crtSingleAnchorOutput, crtStressData.Key);
                    }
                }
            }

            return basePlateShearOutputs;
        }

        public IWeldEstimationConstants WeldEstimationConstants()
        {
            return null;
        }
    }
}
