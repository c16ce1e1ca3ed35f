/*
 * Runs code-specific design checks for one connection: anchors, ordinary bolts, preloaded bolts,
 * welds, concrete blocks and base plate shear. Each check method first builds lookup dictionaries
 * keyed by unique ID from the connector or weld data. It then walks every load case and, inside
 * it, every item, fetching the matching forces, stresses or geometry. For each item and load case
 * it creates a fresh result object and lets a code-specific calculator fill it through Initialize
 * followed by ExecuteChecks. The filled result goes with the item ID to
 * CalculatorUtil.UpdateCheckResults, which writes into the dictionary the method returns.
 */
namespace PrideZa.ConnectionCheckCanada
{
    using AnalysisModelCreatorConnection;

    using SyneLin.Connections.Model;
    using SyneLin.OpenModel;
    using SyneLin.WsLibCssService;

    using PrideZa.ConnectionBasicTypes;
    using PrideZa.ConnectionCheck;
    using PrideZa.ConnectionCheck.CodeSpecificCalculations;
    using PrideZa.ConnectionCheck.Detailing;
    using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
    using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
    using PrideZa.ConnectionCheckCanada.Calculators.Anchors;
    using PrideZa.ConnectionCheckCanada.Calculators;
    
    using System.Collections.Generic;
    using System.Linq;
    using GALVENO.Geometry3D;
    using GALVENO.Analysis;
    using GALVENO.Connections.Data.Detailing;
    using ConModeler.ConnectionPlugIn;

    /// <summary>
    /// Implements ICheckCalculator for the Canadian code. Every check that asks CodeSpecificFactory
    /// or a geometry calculator for code-specific behaviour passes the fixed value
    /// CodeType.Can8_S13_16.
    /// </summary>
    public class CheckCalculatorCAN : ICheckCalculator
    {

        private readonly ICodeBridge codeBridge;

        /// <summary>
        /// Stores the given bridge as it is, with no null check of its own.
        /// </summary>
        public CheckCalculatorCAN(ICodeBridge codeBridge)
        {
            this.codeBridge = codeBridge;
        }

        /// <summary>
        /// Checks anchors.
        /// </summary>
        /// <param name="connectorData">Connector data.</param>
        /// <param name="connectorLoadData">Connectors load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <param name="unitConverterWrapper">Units converter.</param>
        /// <returns>Check results as a dictionary (key is a connector unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckAnchors(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            // The dictionary returned to the caller; it stays empty when the connection has no
            // anchors.
            Dictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();
            // Flattens the fasteners of every anchor grid into one map keyed by UniqueId.
            // ToDictionary throws ArgumentException if two fasteners share an ID, so IDs must be
            // unique across all anchor grids.
            Dictionary<int, IConnector> anchors = connectorData.AnchorGrids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => c);
            // With no anchors the method returns before any of the geometric set-up below,
            // including the cone breakout calculation.
            if (!anchors.Any())
            {
                return newResults;
            }

            // The per-anchor lookups (attached plates, owning grid and grid coordinate matrix) are
            // built once and reused for every load case and anchor.
            IDictionary<int, IList<IOpenConnectorGridPart>> plates = CalculatorUtil.GetConnectedPlates(connectorData.AnchorGrids);
            IDictionary<int, IOpenAnchorGrid> anchorGrids = CalculatorUtil.AnchorGrids(connectorData.AnchorGrids);
            IDictionary<int, IMatrix44> anchorGridsLCS = CalculatorUtil.AnchorsGridsLCS(connectorData.AnchorGrids);

            // Holds one force per load case ID, built from the per-bolt load-case forces of the
            // listed anchor IDs; the loop reads it with loadCase.Key.
            IDictionary<int, IInternalForce> anchorsIntegratedForce = CalculatorUtil.GetConnectorsIntegralForce(
                connectorLoadData.BoltInternalForcesLoadCases,
                anchors.Keys.ToList());

            // Computed once for all grids and handed unchanged to every anchor calculator.
            bool areBasePlateAnchorsOfSameType = CalculatorUtil.AreBasePlatesAnchorsOfSameType(
                connectorData.AnchorGrids);

            // Interaction data between anchors of different base plates, built once and shared by
            // every anchor calculator. The explicit cast to IEnumerable<IOpenAnchorGrid> throws
            // InvalidCastException at run time if the grid collection does not implement that
            // interface.
            AnchorsInteractionBetweenBasePlates bpIntersections =
                new AnchorsInteractionBetweenBasePlates((IEnumerable<IOpenAnchorGrid>)connectorData.AnchorGrids);


            // Cone breakout geometry for all anchors and load cases. It takes the grids, the load
            // data and the bolt coordinate matrices, and is set to the same code type as the rest
            // of the class.
            var coneBreakoutAreasCalculator = new ConeBreakoutAreasCalculatorWrapper(
                 (IList<IOpenAnchorGrid>)connectorData.AnchorGrids.ToList(),
                 connectorLoadData,
                 connectorData.BoltsLCS,
                 CodeType.Can8_S13_16);
            // ExecuteCalculations runs once here, before any GetAnchorGeometryData call in the
            // loop reads from the calculator.
            coneBreakoutAreasCalculator.ExecuteCalculations();

            // The outer loop is over load cases and the inner loop over anchors. With 3 load cases
            // and 4 anchors, for example, 12 anchor calculators run and UpdateCheckResults is
            // called 12 times, 3 times for each anchor ID.
            foreach (KeyValuePair<int, string> loadCase in connectorLoadData.LoadCases)
            {
                // Missing data is treated as an error. This and each lookup below throws
                // KeyNotFoundException instead of skipping the load case or anchor.
                if (!anchorsIntegratedForce.TryGetValue(loadCase.Key, out IInternalForce attachedPartInternalForcesLCS))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out BoltInternalForces boltsInternalForcesLCS))
                {
                    throw new KeyNotFoundException();
                }

                foreach (IConnector anchor in anchors.Values)
                {
                    if (!plates.TryGetValue(anchor.UniqueId, out IList<IOpenConnectorGridPart> attachedPlates))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!anchorGrids.TryGetValue(anchor.UniqueId, out IOpenAnchorGrid anchorGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    // These are the forces of this anchor alone in this load case. The group force
                    // fetched above is passed next to them.
                    if (!boltsInternalForcesLCS.BoltsForces.TryGetValue(anchor.UniqueId, out BoltInternalForcesShearPlanes internalForcesLcs))
                    {
                        throw new KeyNotFoundException();
                    }

                    // Takes the geometry for this anchor and load case from the cone breakout data
                    // computed before the loop.
                    AnchorGeometryData anchorGeoData = coneBreakoutAreasCalculator.GetAnchorGeometryData(anchor, loadCase.Key);

                    // A new result object is created per anchor and load case. The anchor
                    // calculator fills it, and when detailing is on, the detailing calculator
                    // writes into the same object.
                    AnchorCheckResDataExt checkResult = new AnchorCheckResDataExt();
                    var anchorCalculator = 
                        new AnchorCalculatorCAN(checkResult);
                    // Initialize must run before ExecuteChecks. It receives the anchor's own
                    // forces, the group force, the cone geometry, the same-type flag and the base
                    // plate interaction data.
                    anchorCalculator.Initialize(
                        anchor,
                        anchorGrid,
                        loadCase,
                        internalForcesLcs,
                        attachedPartInternalForcesLCS,
                        anchorGeoData,
                        connectionAnalysisSetup,
                        areBasePlateAnchorsOfSameType,
                        connectorData.BoltsLCS,
                        bpIntersections);
                    // Runs the code checks on the data given to Initialize and writes them into
                    // checkResult.
                    anchorCalculator.ExecuteChecks();

                    // The detailing inputs below depend only on the anchor, its grids and the
                    // setup, not on the current load case.
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        // Finds the anchors that share connected plates with this one; the
                        // detailing data takes them as its second argument.
                        IList<IConnector> anchorsWithCommonPlates =
                            CalculatorUtil.GetConnectorsWithCommonConnectedPlates(anchor, connectorData.AnchorGrids);

                        // The last argument is true here and false in both bolt methods.
                        // DetailingChecksBolt then takes its anchor flag from dDataAnchor.IsAnchor
                        // rather than from a literal.
                        var dDataAnchor = new BoltDetailingData(
                            anchor,
                            anchorsWithCommonPlates, 
                            connectionAnalysisSetup,          
                            attachedPlates,
                            anchorGridsLCS,
                            connectorData,
                            true);
                        // The detailing limits come from the code-specific factory for the same
                        // code type as the calculator.
                        IDetailingConstraints constraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.Can8_S13_16);
                        DetailingChecksBolt detChecksAnchor = new DetailingChecksBolt(anchor, dDataAnchor.IsAnchor);
                        BoltDetailingCalculator boltDetailingCalculatorAnchor = new(
                                CodeType.Can8_S13_16,
                                anchor,
                                dDataAnchor,
                                constraints,
                                checkResult,
                                detChecksAnchor);
                        // This fills detChecksAnchor, and the three assignments after it read from
                        // it, so they must come after this call.
                        boltDetailingCalculatorAnchor.ExecuteChecks();
                        checkResult.IsDetailingStatusOK = detChecksAnchor.AreAllDetailingChecksSatisfying();
                        checkResult.IsDetailingStatusForReportOK = detChecksAnchor.IsDetailingStatusForReportOK();
                        checkResult.DetailingChecksBolt = detChecksAnchor;
                    }

                    // Called once per load case for the same anchor ID, so UpdateCheckResults
                    // receives several results under one key.
                    CalculatorUtil.UpdateCheckResults(newResults, checkResult, anchor.UniqueId);
                }
            }

            return newResults;
        }

        /// <summary>
        /// Checks bolts.
        /// </summary>
        /// <param name="connectorData">Connectors data.</param>
        /// <param name="connectorLoadData">Connectors load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <param name="unitConverterWrapper">Units converter.</param>
        /// <returns>Check results as a dictionary (key is a connector unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();
            // Uses the same flattening as for anchors, but over connectorData.Grids; duplicate IDs
            // make ToDictionary throw. There is no early return here: with no bolts the inner loop
            // does nothing, yet the per-load-case lookups still run and can still throw.
            Dictionary<int, IConnector> bolts = connectorData.Grids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => c);
            IDictionary<int, IList<IOpenConnectorGridPart>> plates = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
            IDictionary<int, IOpenConnectorGrid> connectorsGrids = CalculatorUtil.ConnectorsGrids(connectorData.Grids);
            IDictionary<int, IMatrix44> connectorsGridsLCS = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            // The bearing-distance calculator is created once for the code type and reused for
            // every bolt and load case.
            IBoltBearingDistancesCalculator boltBearingDistCalc = CodeSpecificFactory.CreateCodeSpecificObject<IBoltBearingDistancesCalculator>(CodeType.Can8_S13_16);

            foreach (KeyValuePair<int, string> loadCase in connectorLoadData.LoadCases)
            {
                // A load case with no bolt forces throws, as in the anchor check.
                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out BoltInternalForces boltInternalForcesLoadCase))
                {
                    throw new KeyNotFoundException();
                }

                // Bearing geometry is stored per load case, and a missing entry throws like the
                // force lookup above.
                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(loadCase.Key, out BearingGeometryData bearingGeoData))
                {
                    throw new KeyNotFoundException();
                }

                foreach (IConnector bolt in bolts.Values)
                {
                    // Reads this bolt's own coordinate matrix from BoltsLCS; it is passed to the
                    // calculator as wcs.
                    if (!connectorData.BoltsLCS.TryGetValue(bolt.UniqueId, out IMatrix44 wcs))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!connectorsGrids.TryGetValue(bolt.UniqueId, out IOpenConnectorGrid boltGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!plates.TryGetValue(bolt.UniqueId, out IList<IOpenConnectorGridPart> attachedPlates))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltInternalForcesLoadCase.BoltsForces.TryGetValue(bolt.UniqueId, out BoltInternalForcesShearPlanes internalForcesLcs))
                    {
                        throw new KeyNotFoundException();
                    }

                    // Computes the allowed bearing distances for this bolt from the current load
                    // case's bearing geometry, so they are recomputed in every load case.
                    IList<double> allowBrgDist = boltBearingDistCalc.GetCodeSpecificBoltBearingDistances(bearingGeoData, bolt);

                    BoltCheckResDataExt checkResult = new BoltCheckResDataExt();
                    // BoltCalculatorCAN takes the setup in its constructor, while the anchor
                    // calculator gets it through Initialize.
                    BoltCalculatorCAN boltCalculator = new BoltCalculatorCAN(checkResult, connectionAnalysisSetup);
                    boltCalculator.Initialize(bolt, attachedPlates, loadCase, internalForcesLcs, wcs, boltGrid, allowBrgDist, connectorData);
                    // Runs the bolt checks; the detailing block below adds to the same result
                    // object.
                    boltCalculator.ExecuteChecks();

                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> boltsWithCommonPlates =
                            CalculatorUtil.GetConnectorsWithCommonConnectedPlates(bolt, connectorData.Grids);

                        // The last argument is false, as on the bolt path, so dData.IsAnchor is
                        // used for the detailing check object.
                        var dData = new BoltDetailingData(
                            bolt,
                            boltsWithCommonPlates,
                            connectionAnalysisSetup,
                            attachedPlates,
                            connectorsGridsLCS,
                            connectorData,
                            false);
                        IDetailingConstraints constraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.Can8_S13_16);
                        DetailingChecksBolt dChecks = new DetailingChecksBolt(bolt, dData.IsAnchor);
                        BoltDetailingCalculator boltDetailingCalculator = new(
                                CodeType.Can8_S13_16,
                                bolt,
                                dData,
                                constraints,
                                checkResult,
                                dChecks);
                        boltDetailingCalculator.ExecuteChecks();
                        // These read dChecks after the detailing calculator has filled it.
                        checkResult.IsDetailingStatusOK = dChecks.AreAllDetailingChecksSatisfying();
                        checkResult.IsDetailingStatusForReportOK = dChecks.IsDetailingStatusForReportOK();
                        checkResult.DetailingChecksBolt = dChecks;
                    }

                    CalculatorUtil.UpdateCheckResults(newResults, checkResult, bolt.UniqueId);
                }
            }

            return newResults;
        }



        /// <summary>
        /// Checks preloaded bolts.
        /// </summary>
        /// <param name="connectorData">Connectors data.</param>
        /// <param name="connectorLoadData">Connectors load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <param name="unitConverterWrapper">Units converter.</param>
        /// <returns>Check results as a dictionary (key is a connector unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckPreloadedBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            Dictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();
            // Builds the same bolt map as CheckBolts, with the same duplicate-ID rule. No grid
            // lookup or bearing distances are needed here, because the preloaded calculator uses
            // only the bolt, load case, forces and setup.
            Dictionary<int, IConnector> bolts = connectorData.Grids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => c);
            IDictionary<int, IList<IOpenConnectorGridPart>> plates = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
            IDictionary<int, IMatrix44> connectorsGridsLCS = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            foreach (KeyValuePair<int, string> loadCase in connectorLoadData.LoadCases)
            {
                connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out BoltInternalForces boltInternalForcesLoadCase);

                foreach (IConnector bolt in bolts.Values)
                {
                    // A bolt with no forces in this load case is skipped with continue, where the
                    // other connector checks throw. A bolt missing from every load case therefore
                    // gets no entry in the returned dictionary.
                    if (!boltInternalForcesLoadCase.BoltsForces.TryGetValue(bolt.UniqueId, out BoltInternalForcesShearPlanes internalForcesLcs))
                    {
                        continue;
                    }

                    PreloadedBoltCheckResDataExt checkResult = new PreloadedBoltCheckResDataExt();
                    PreloadedBoltCalculatorCAN boltCalculator = new PreloadedBoltCalculatorCAN(checkResult);
                    // Unlike the ordinary bolt calculator, this one gets the setup through
                    // Initialize and needs no plates or coordinate matrices.
                    boltCalculator.Initialize(bolt, loadCase, internalForcesLcs, connectionAnalysisSetup);
                    boltCalculator.ExecuteChecks();

                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> boltsWithCommonPlates =
                            CalculatorUtil.GetConnectorsWithCommonConnectedPlates(bolt, connectorData.Grids);

                        // The attached plates are read with the indexer, so a bolt with no plate
                        // entry throws KeyNotFoundException here, and only when detailing is on.
                        var dData = new BoltDetailingData(
                            bolt,
                            boltsWithCommonPlates, 
                            connectionAnalysisSetup,             
                            plates[bolt.UniqueId],
                            connectorsGridsLCS,
                            connectorData,
                            false);
                        IDetailingConstraints constraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.Can8_S13_16);
                        DetailingChecksBolt dChecks = new DetailingChecksBolt(bolt, dData.IsAnchor);
                        BoltDetailingCalculator boltDetailingCalculator = new(
                            CodeType.Can8_S13_16,
                                bolt,
                                dData,
                                constraints,
                                checkResult,
                                dChecks);
                        // This fills dChecks before its status is copied into checkResult below.
                        boltDetailingCalculator.ExecuteChecks();
                        checkResult.IsDetailingStatusOK = dChecks.AreAllDetailingChecksSatisfying();
                        checkResult.IsDetailingStatusForReportOK = dChecks.IsDetailingStatusForReportOK();
                        checkResult.DetailingChecksBolt = dChecks;
                    }

                    CalculatorUtil.UpdateCheckResults(newResults, checkResult, bolt.UniqueId);
                }
            }

            return newResults;
        }

        /// <summary>
        /// Checks pins.
        /// </summary>
        /// <param name="connectorData">Connector data.</param>
        /// <param name="connectorLoadData">Connectors load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <returns>Check results as a dictionary (key is a connector unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckPins(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup)
        {
            Dictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();
            return newResults;
        }

        /// <summary>
        /// Checks welds.
        /// </summary>
        /// <param name="weldStructData">Welds data.</param>
        /// <param name="weldLoadData">Welds load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <param name="unitConverterWrapper">Units converter.</param>
        /// <returns>Check results as a dictionary (key is a weld unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            IDictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();
            // Butt welds are handled by CalculatorUtil.SetButtWelds before the loop, writing into
            // the same result dictionary.
            CalculatorUtil.SetButtWelds(weldStructData, weldLoadData, newResults);

            foreach (KeyValuePair<int, string> loadCase in weldLoadData.LoadCases)
            {
                // A load case without weld results is skipped without error, and so is any stress
                // entry whose key matches no connection weld.
                if (weldLoadData.WeldResultValuesLoadCases.TryGetValue(loadCase.Key, out WeldResultValues weldResultValues))
                {
                    foreach (KeyValuePair<int, WeldStressValuesElements> weldStressData in weldResultValues.WeldStresses)
                    {
                        if (weldStructData.ConnectionWelds.TryGetValue(weldStressData.Key, out IOpenWeld weld))
                        {
                            WeldCheckResDataExt checkResult = new WeldCheckResDataExt();
                            WeldCalculatorCAN weldCalculator = new WeldCalculatorCAN(checkResult);
                            // Besides this weld's own stresses, the calculator receives the
                            // stresses of all welds in the same load case.
                            weldCalculator.Initialize(weld, weldStressData.Value, loadCase, weldResultValues.WeldStresses.Values, connectionAnalysisSetup);
                            weldCalculator.ExecuteChecks();
                            // Weld detailing goes through CalculatorUtil.CheckWeldsDetailing,
                            // which receives the setup and decides for itself what to run; the
                            // bolt methods test CheckDetailing themselves instead.
                            CalculatorUtil.CheckWeldsDetailing(connectionAnalysisSetup, CodeType.Can8_S13_16, weld, checkResult);
                            CalculatorUtil.UpdateCheckResults(newResults, checkResult, (int)weldStressData.Key);
                        }
                    }
                }
            }

            return newResults;
        }

        /// <summary>
        /// Checks concrete blocks.
        /// </summary>
        /// <param name="connectorData">Connectors data.</param>
        /// <param name="connectorLoadData">Connectors load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <param name="unitConverterWrapper">Units converter.</param>
        /// <returns>Check results as a dictionary (key is a concrete block unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckConcreteBlocks(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            IDictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();
            // Concrete blocks are collected from the anchor grids and keyed by ID, so the stress
            // entries can be matched to them.
            IDictionary<int, IConcreteBlock> concreteBlocks = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);

            foreach (KeyValuePair<int, string> loadCase in connectorLoadData.LoadCases)
            {
                // The per-load-case stress container is read with the indexer, which throws if the
                // load case is missing. It is cast to Dictionary<int, ConcreteBlockStressData>, so
                // the loop relies on it being that dictionary type at run time.
                foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in (Dictionary<int, ConcreteBlockStressData>)connectorLoadData.ConcreteBlocksStressDataLoadCases[loadCase.Key])
                {
                    // Stress entries whose key matches no concrete block are skipped without
                    // error.
                    if (concreteBlocks.TryGetValue(crtStressData.Key, out IConcreteBlock crtBlock))
                    {
                        IBaseCheckResData checkResult = new ConcreteBlockCheckResDataExt();
                        // The result is declared as the base interface. The as-cast hands the
                        // calculator the concrete type, and it always succeeds because the object
                        // was created on the line above.
                        ConcreteBlockCalculatorCAN concreteBlockCalculator = new ConcreteBlockCalculatorCAN(checkResult as ConcreteBlockCheckResDataExt);
                        // Each block is initialised with its own stress data and the current load
                        // case, then checked.
                        concreteBlockCalculator.Initialize(crtBlock, crtStressData.Value, loadCase);
                        concreteBlockCalculator.ExecuteChecks();

                        CalculatorUtil.UpdateCheckResults(newResults, checkResult, (int)crtStressData.Key);
                    }
                }
            }

            return newResults;
        }

        /// <summary>
        /// Checks base plate shears.
        /// </summary>
        /// <param name="connectorData">Connectors data.</param>
        /// <param name="connectorLoadData">Connectors load data.</param>
        /// <param name="connectionAnalysisSetup">Connection analysis setup.</param>
        /// <param name="unitConverterWrapper">Units converter.</param>
        /// <returns>Check results as a dictionary (key is a base plate unique ID and value is result).</returns>
        public IDictionary<int, IBaseCheckResData> CheckBasePlateShear(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
        {
            IDictionary<int, IBaseCheckResData> newResults = new Dictionary<int, IBaseCheckResData>();

            foreach (KeyValuePair<int, string> loadCase in connectorLoadData.LoadCases)
            {
                // Both per-load-case containers are read with the indexer, so a load case missing
                // from either one throws.
                ConcreteBlocksStressData concreteBlocksStressData = connectorLoadData.ConcreteBlocksStressDataLoadCases[loadCase.Key];
                BasePlateShearData shearData = connectorLoadData.BasePlateShearDataLoadCases[loadCase.Key];

                foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in (Dictionary<int, ConcreteBlockStressData>)concreteBlocksStressData)
                {
                    // Returns the first anchor grid whose concrete block ID equals the key of this
                    // stress entry; the grid supplies the base plate and shear iron.
                    IOpenAnchorGrid grid = connectorData.AnchorGrids.ToList().Find(a => a.ConcreteBlock.UniqueId == crtStressData.Key);
                    bool hasShearIron = grid.ShearIron != null;
                    // A base plate is checked when its shear vector is non-zero or its grid has a
                    // shear iron. For example, zero shear without shear iron gives no result in
                    // that load case, while zero shear with shear iron is still checked. The shear
                    // vector is read from the block-ID-keyed dictionary with its indexer.
                    if (((Dictionary<int, Vector3D>)shearData)[crtStressData.Key].Magnitude != 0 || hasShearIron)
                    {
                        IBaseCheckResData checkResult = new BasePlateShearCheckResDataExt();
                        BasePlateShearCalculatorCAN basePlateShearCalculator = new BasePlateShearCalculatorCAN(checkResult as BasePlateShearCheckResDataExt);
                        basePlateShearCalculator.Initialize(
                            grid.BasePlate, 
                            crtStressData.Value, 
                            ((Dictionary<int, Vector3D>)shearData)[crtStressData.Key],
                            connectionAnalysisSetup,
                            hasShearIron,
                            loadCase);
                        basePlateShearCalculator.ExecuteChecks();

                        // The result is stored under the base plate ID, not under the concrete
                        // block ID used for the lookups.
                        CalculatorUtil.UpdateCheckResults(newResults, checkResult, (int)grid.BasePlate.UniqueId);
                    }
                }
            }
            return newResults;
        }

        public IWeldEstimationConstants WeldEstimationConstants()
        {
            return null;
        }

    }
}
