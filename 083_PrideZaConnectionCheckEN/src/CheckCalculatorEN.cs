/*
 * Runs the EN code checks of a connection, with one public method for each kind of element:
 * anchors, ordinary bolts, preloaded bolts, pins, welds, concrete blocks and base plate shear.
 * Most methods follow the same path. They gather the elements and their lookup tables once, then
 * loop over every load case and every element. For each pair they fetch that case's forces and
 * geometry, build a fresh result object and a code calculator, run its checks, optionally add
 * detailing checks, and merge the result into a dictionary keyed by the element's unique id.
 * Missing load-case or element data stops the fastener checks with KeyNotFoundException. The weld,
 * concrete block and base plate shear checks instead skip entries they cannot match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModelCreatorConnection;
using GALVENO.Analysis;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.EN;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionCheck.GeometricCalculations;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionCheckEN.Calculators;
using PrideZa.ConnectionCheckEN.Calculators.Anchors;
using PrideZa.ConnectionCheckEN.Calculators.BasePlateShear;
using PrideZa.ConnectionCheckEN;
using GALVENO.Services.Setup.Steel.ECEN;

namespace PrideZa.ConnectionCheckEN
{
    /// <summary>
    /// EN implementation of ICheckCalculator. Each check method builds its own local lookups and
    /// result dictionary, so the methods share no state between calls apart from the injected code
    /// bridge.
    /// </summary>
    public class CheckCalculatorEN : ICheckCalculator
    {
        private readonly ICodeBridge codeBridge;

        /// <summary>
        /// Stores the bridge given by the caller; the check methods below do not read it.
        /// </summary>
        public CheckCalculatorEN(ICodeBridge codeBridge)
        {
            this.codeBridge = codeBridge;
        }

        /// <summary>
        /// Checks every anchor of every anchor grid for every load case. Geometry helpers that
        /// depend only on the grids are built once before the loops. Per-load-case force and
        /// bearing data and per-anchor lookups must all be present, or the method throws. Each
        /// anchor/load-case pair gets its own AnchorCheckResDataExt, which is merged into the
        /// result under the anchor's UniqueId.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckAnchors(
            IConnectorData connectorData,
            ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup,
            IUnitConverterWrapper unitConverterWrapper)
        {
            var connectorsResult = new Dictionary<int, IBaseCheckResData>();

            // Flattens all grids into one map keyed by UniqueId; ToDictionary throws
            // ArgumentException if two anchors share an id, so ids must be unique across grids.
            var anchors = connectorData.AnchorGrids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            // With no anchors the empty dictionary is returned before any geometry or cone
            // breakout work is done.
            if (!anchors.Any())
            {
                return connectorsResult;
            }

            // These lookups are built once from the grids and reused for every load case.
            // Connected plates, owning grid and grid coordinate systems are looked up per anchor
            // later, and integral forces per load case.
            var connectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.AnchorGrids);
            IDictionary<int, IOpenAnchorGrid> anchorGrids = CalculatorUtil.AnchorGrids(connectorData.AnchorGrids);
            IDictionary<int, IMatrix44> anchorsGridLCS = CalculatorUtil.AnchorsGridsLCS(connectorData.AnchorGrids);
            IDictionary<int, IInternalForce> anchorsIntegralForce = CalculatorUtil.GetConnectorsIntegralForce(connectorLoadData.BoltInternalForcesLoadCases, anchors.Keys.ToList());

            // Computed once over all base plates and passed to each anchor calculator as a flag.
            bool areAllAnchorsTheSame = CalculatorUtil.AreBasePlatesAnchorsOfSameType(connectorData.AnchorGrids);

            // Concrete block anchors geometry calculation
            ConcreteBlockAnchorsGeometryCalculator concreteBlockAnchorsGeometryCalculator =
                new ConcreteBlockAnchorsGeometryCalculator(connectorData.AnchorGrids);

            // Like the concrete block geometry calculator above, this object is created once for
            // all load cases and the same instance is handed to every AnchorCalculatorEN.
            AnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates =
                new AnchorsInteractionBetweenBasePlates(connectorData.AnchorGrids);

            // Cone breakout areas are computed with the EN code type for all grids and all load
            // cases at once.
            ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalculatorWrapper =
                new ConeBreakoutAreasCalculatorWrapper(
                    connectorData.AnchorGrids.ToList(),
                    connectorLoadData,
                    connectorData.BoltsLCS,
                    CodeType.EN
                );
            // Must run before the loop: GetAnchorGeometryData below reads the per-anchor,
            // per-load-case results that this call produces.
            coneBreakoutAreasCalculatorWrapper.ExecuteCalculations();

            // Every load case must have entries in all five per-case tables checked below; a
            // missing key for any of them aborts the whole anchor check.
            foreach (var crtLoadExt in connectorLoadData.LoadCases)
            {
                if (!anchorsIntegralForce.TryGetValue(crtLoadExt.Key, out var crtIntegralForce))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadExt.Key, out BoltInternalForces boltInternalForce))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(crtLoadExt.Key, out BearingGeometryData bearingGeometryData))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataENByLoadCaseID.TryGetValue(crtLoadExt.Key, out var crtBearingGeometryDataEN))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.ConcreteBlocksStressDataLoadCases.TryGetValue(crtLoadExt.Key, out var concreteBlocksStressData))
                {
                    throw new KeyNotFoundException();
                }

                // For the current load case, every anchor also needs its connected plates, owning
                // grid, EN bearing data, shear planes and the stress data of its grid's concrete
                // block.
                foreach (IConnector crtAnchor in anchors.Values)
                {
                    if (!connectedPlates.TryGetValue(crtAnchor.UniqueId, out var crtConnectedPlates))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!anchorGrids.TryGetValue(crtAnchor.UniqueId, out var anchorGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtBearingGeometryDataEN.TryGetValue(crtAnchor.UniqueId, out var crtBearingsEN))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltInternalForce.BoltsForces.TryGetValue(crtAnchor.UniqueId, out var shearPlanes))
                    {
                        throw new KeyNotFoundException();
                    }

                    // The stress data is cast to the concrete Dictionary type to use TryGetValue;
                    // the cast fails at run time if the stored object is a different type.
                    if (!((Dictionary<int, ConcreteBlockStressData>)concreteBlocksStressData).TryGetValue(anchorGrid.ConcreteBlock.UniqueId, out var concreteBlockStress))
                    {
                        throw new KeyNotFoundException();
                    }

                    // Reads the cone breakout geometry that the wrapper prepared for this anchor
                    // and load case.
                    AnchorGeometryData crtAnchorGeometryData = coneBreakoutAreasCalculatorWrapper.GetAnchorGeometryData(crtAnchor, crtLoadExt.Key);

                    // calculator preparation
                    var crtAnchorCheckRes = new AnchorCheckResDataExt();
                    // The calculator writes its outcomes into crtAnchorCheckRes, which is the
                    // object later enriched with detailing data and stored.
                    AnchorCalculatorEN anchorCalculator = new AnchorCalculatorEN(crtAnchorCheckRes);
                    anchorCalculator.Initialize(
                        crtAnchor,
                        anchorGrid,
                        crtConnectedPlates,
                        crtBearingsEN,
                        crtLoadExt,
                        shearPlanes,
                        crtIntegralForce,
                        crtAnchorGeometryData,
                        connectionAnalysisSetup,
                        areAllAnchorsTheSame,
                        concreteBlockStress,
                        connectorData.BoltsLCS,
                        concreteBlockAnchorsGeometryCalculator,
                        anchorsInteractionBetweenBasePlates
                    );

                    // Runs the anchor checks; Initialize must be called first because it supplies
                    // all the inputs the checks use.
                    anchorCalculator.ExecuteChecks();

                    // Detailing
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        // Detailing looks at the anchors sharing connected plates with this one,
                        // and at grid coordinate systems. The final true argument of
                        // BoltDetailingData is what distinguishes the anchor call from the bolt
                        // calls, which pass false.
                        IList<IConnector> commonAnchors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(crtAnchor, connectorData.AnchorGrids);
                        BoltDetailingData detailingData = new BoltDetailingData(
                            crtAnchor,
                            commonAnchors,
                            connectionAnalysisSetup,
                            crtConnectedPlates,
                            anchorsGridLCS,
                            connectorData,
                            true);

                        // A new EN detailing constraints object is created for each anchor and
                        // load case.
                        IDetailingConstraints detailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.EN);

                        DetailingChecksBolt crtDetailingChecks = new DetailingChecksBolt(crtAnchor, detailingData.IsAnchor);

                        BoltDetailingCalculatorEN boltDetailing = new BoltDetailingCalculatorEN(crtAnchor, detailingData, detailingConstraints, crtAnchorCheckRes, crtDetailingChecks);

                        boltDetailing.ExecuteChecks();

                        // Two statuses are kept: one from AreAllDetailingChecksSatisfying and a
                        // separate one for the report, plus the full set of detailing checks.
                        crtAnchorCheckRes.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        crtAnchorCheckRes.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        crtAnchorCheckRes.DetailingChecksBolt = crtDetailingChecks;
                    }

                    // The same anchor id arrives once per load case; the helper decides which load
                    // case's result stays under that id.
                    CalculatorUtil.UpdateCheckResults(connectorsResult, crtAnchorCheckRes, crtAnchor.UniqueId);
                }
            }

            return connectorsResult;
        }

        /// <summary>
        /// Checks every ordinary bolt of the connector grids for every load case. The flow mirrors
        /// the anchor check but needs no concrete or cone geometry. Per case it needs bolt internal
        /// forces and EN bearing data. Per bolt it needs bearings, a local coordinate system,
        /// connected plates, shear planes and its grid, and it throws KeyNotFoundException when any
        /// of these is missing.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckBolts(
            IConnectorData connectorData,
            ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup,
            IUnitConverterWrapper unitConverterWrapper)
        {
            var connectorsResult = new Dictionary<int, IBaseCheckResData>();

            // Bolt ids must be unique across all grids, otherwise ToDictionary throws
            // ArgumentException.
            var bolts = connectorData.Grids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            // For Detailing

            var crtConnectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
            // Built once and reused for every load case, because the grids do not change between
            // cases.
            IDictionary<int, IOpenConnectorGrid> boltGrids = CalculatorUtil.ConnectorsGrids(connectorData.Grids);
            IDictionary<int, IMatrix44> boltsGridLCS = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            foreach (var crtLoadExt in connectorLoadData.LoadCases)
            {
                // The three per-case tables must all contain the current load case key.
                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadExt.Key, out BoltInternalForces boltInternalForce))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(crtLoadExt.Key, out BearingGeometryData bearingGeometryData))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataENByLoadCaseID.TryGetValue(crtLoadExt.Key, out var crtBearingGeometryDataEN))
                {
                    throw new KeyNotFoundException();
                }

                foreach (IConnector crtBolt in bolts.Values)
                {
                    // EN bearing data is looked up per bolt inside the current load case's table.
                    if (!(crtBearingGeometryDataEN.TryGetValue(crtBolt.UniqueId, out var crtBearings)))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!connectorData.BoltsLCS.TryGetValue(crtBolt.UniqueId, out IMatrix44 boltLcs))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtConnectedPlates.TryGetValue(crtBolt.UniqueId, out var crtConnectedPlate))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltInternalForce.BoltsForces.TryGetValue(crtBolt.UniqueId, out var shearPlanes))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltGrids.TryGetValue(crtBolt.UniqueId, out var boltGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    var crtBoltCheckRes = new BoltCheckResDataExt();

                    // Unlike the anchor calculator, the bolt calculator receives the setup in its
                    // constructor; Initialize then supplies the bolt-specific inputs, including
                    // the horizontal tying flag of the load data.
                    BoltCalculatorEN boltCalculator = new BoltCalculatorEN(crtBoltCheckRes, connectionAnalysisSetup);

                    boltCalculator.Initialize(
                        crtBolt,
                        crtConnectedPlate,
                        crtLoadExt,
                        shearPlanes,
                        boltLcs,
                        boltGrid,
                        crtBearings,
                        connectorLoadData.IsHorizontalTying,
                        connectorData
                    );

                    // Runs the full set of bolt checks, filling crtBoltCheckRes.
                    boltCalculator.ExecuteChecks();

                    // Detailing
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        // Same detailing sequence as for anchors, with false as the final
                        // BoltDetailingData argument.
                        IList<IConnector> commonFasteners = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(crtBolt, connectorData.Grids);
                        BoltDetailingData detailingData = new BoltDetailingData(
                            crtBolt,
                            commonFasteners,
                            connectionAnalysisSetup,
                            crtConnectedPlate,
                            boltsGridLCS,
                            connectorData,
                            false);
                        IDetailingConstraints detailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.EN);
                        DetailingChecksBolt crtDetailingChecks = new DetailingChecksBolt(crtBolt, detailingData.IsAnchor);

                        BoltDetailingCalculatorEN boltDetailing = new BoltDetailingCalculatorEN(crtBolt, detailingData, detailingConstraints, crtBoltCheckRes, crtDetailingChecks);
                        boltDetailing.ExecuteChecks();

                        crtBoltCheckRes.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        crtBoltCheckRes.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        crtBoltCheckRes.DetailingChecksBolt = crtDetailingChecks;
                    }

                    // Keyed by bolt id, so results of all load cases for one bolt compete for the
                    // same entry.
                    CalculatorUtil.UpdateCheckResults(connectorsResult, crtBoltCheckRes, crtBolt.UniqueId);
                }
            }

            return connectorsResult;
        }

        /// <summary>
        /// Checks preloaded bolts. Per case only bolt internal forces are required. Per bolt it
        /// needs a local coordinate system, connected plates, shear planes and its grid; bearing
        /// data is not used. Each bolt passes through two stages: a BoltCalculatorEN that runs only
        /// tension and punching checks, then a PreBoltCalculatorEN that reads those results. The
        /// stored result is the preloaded one.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckPreloadedBolts(
            IConnectorData connectorData,
            ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup,
            IUnitConverterWrapper unitConverterWrapper)
        {
            var connectorsResult = new Dictionary<int, IBaseCheckResData>();

            var bolts = connectorData.Grids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            // For Detailing

            var crtConnectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
            IDictionary<int, IOpenConnectorGrid> boltGrids = CalculatorUtil.ConnectorsGrids(connectorData.Grids);
            IDictionary<int, IMatrix44> boltsGridLCS = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            foreach (var crtLoadExt in connectorLoadData.LoadCases)
            {
                // Only bolt internal forces are required per load case here; bearing tables are
                // not consulted.
                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadExt.Key, out BoltInternalForces boltInternalForce))
                {
                    throw new KeyNotFoundException();
                }

                foreach (IConnector crtBolt in bolts.Values)
                {
                    if (!connectorData.BoltsLCS.TryGetValue(crtBolt.UniqueId, out IMatrix44 boltLcs))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtConnectedPlates.TryGetValue(crtBolt.UniqueId, out var crtConnectedPlate))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltInternalForce.BoltsForces.TryGetValue(crtBolt.UniqueId, out var shearPlanes))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!boltGrids.TryGetValue(crtBolt.UniqueId, out var boltGrid))
                    {
                        throw new KeyNotFoundException();
                    }

                    var crtBoltCheckRes = new BoltCheckResDataExt();

                    BoltCalculatorEN boltCalculator = new BoltCalculatorEN(crtBoltCheckRes, connectionAnalysisSetup);

                    // Null is passed in place of bearing data, since neither of the two checks run
                    // below comes from a bearings table.
                    boltCalculator.Initialize(
                        crtBolt,
                        crtConnectedPlate,
                        crtLoadExt,
                        shearPlanes,
                        boltLcs,
                        boltGrid,
                        null,
                        connectorLoadData.IsHorizontalTying,
                        connectorData);

                    // Only these two checks run, not ExecuteChecks, so crtBoltCheckRes carries
                    // just tension and punching results into the next stage.
                    boltCalculator.BoltTensionResistanceCheck();
                    boltCalculator.BoltPunchingResistanceCheck();

                    var preloadedBoltCheckResult = new PreloadedBoltCheckResDataExt();

                    PreBoltCalculatorEN preBoltCalculator = new PreBoltCalculatorEN(preloadedBoltCheckResult);

                    // crtBoltCheckRes is passed in here, so the preloaded checks build on the
                    // tension and punching results computed just above.
                    preBoltCalculator.Initialize(crtBolt, crtLoadExt, shearPlanes, connectionAnalysisSetup, crtBoltCheckRes);

                    preBoltCalculator.ExecuteChecks();

                    // Detailing
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> commonFasteners = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(crtBolt, connectorData.Grids);
                        BoltDetailingData detailingData = new BoltDetailingData(
                            crtBolt,
                            commonFasteners,
                            connectionAnalysisSetup,
                            crtConnectedPlate,
                            boltsGridLCS,
                            connectorData,
                            false);
                        IDetailingConstraints detailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.EN);
                        DetailingChecksBolt crtDetailingChecks = new DetailingChecksBolt(crtBolt, detailingData.IsAnchor);

                        // Detailing outcomes are written into preloadedBoltCheckResult, not the
                        // intermediate bolt result, because only the preloaded result is stored.
                        BoltDetailingCalculatorEN boltDetailing = new BoltDetailingCalculatorEN(crtBolt, detailingData, detailingConstraints, preloadedBoltCheckResult, crtDetailingChecks);
                        boltDetailing.ExecuteChecks();

                        preloadedBoltCheckResult.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        preloadedBoltCheckResult.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        preloadedBoltCheckResult.DetailingChecksBolt = crtDetailingChecks;
                    }
                    CalculatorUtil.UpdateCheckResults(connectorsResult, preloadedBoltCheckResult, crtBolt.UniqueId);
                }
            }

            return connectorsResult;
        }

        /// <summary>
        /// Checks every pin of the pin grids for every load case. Per case it needs bolt internal
        /// forces, EN bearing data and the pin force diagrams. Per pin it needs shear planes,
        /// bearings, connected plates and diagram forces. Unlike the other methods, this one takes
        /// no unit converter.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckPins(
            IConnectorData connectorData,
            ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup)
        {
            var connectorsResult = new Dictionary<int, IBaseCheckResData>();

            var pins = connectorData.PinGrids
                .SelectMany(g => g.Fasteners)
                .ToDictionary(c => c.UniqueId, c => c);

            IDictionary<int, IList<IOpenConnectorGridPart>> connectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.PinGrids);
            IDictionary<int, IOpenPinGrid> pinGrids = CalculatorUtil.PinGrids(connectorData.PinGrids);

            // Created once and shared by every pin and load case, whereas the bolt and anchor
            // checks create a new constraints object for each fastener.
            var codeSpecificCalculations = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.EN);

            foreach (var crtLoadExt in connectorLoadData.LoadCases)
            {
                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(crtLoadExt.Key, out BoltInternalForces boltInternalForce))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.BearingGeometryDataENByLoadCaseID.TryGetValue(crtLoadExt.Key, out var crtBearingGeometryDataEN))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorLoadData.PinAllInternalForcesLoadCases.TryGetValue(crtLoadExt.Key, out PinInternalForces pinForces))
                {
                    throw new KeyNotFoundException();
                }

                foreach (KeyValuePair<int, IConnector> pin in pins)
                {
                    IConnector crtPin = pin.Value;
                    // Indexer access throws KeyNotFoundException if the pin has no grid entry, the
                    // same outcome as the TryGetValue checks below.
                    IOpenPinGrid crtPinGrid = pinGrids[crtPin.UniqueId];

                    if (!boltInternalForce.BoltsForces.TryGetValue(crtPin.UniqueId, out var shearPlanes))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!crtBearingGeometryDataEN.TryGetValue(crtPin.UniqueId, out var crtBearingsEN))
                    {
                        throw new KeyNotFoundException();
                    }

                    if (!connectedPlates.TryGetValue(crtPin.UniqueId, out var connectedPlate))
                    {
                        throw new KeyNotFoundException();
                    }

                    // Diagram forces are stored per pin and are needed by the pin calculator in
                    // addition to the shear planes.
                    if (!pinForces.AllPinsAllElementsAllSectionsForcesForDiagram.TryGetValue(crtPin.UniqueId, out var diagramInternalForces))
                    {
                        throw new KeyNotFoundException();
                    }

                    var crtPinCheckRes = new PinCheckResDataExt();

                    PinCalculatorEN pinCalculator = new PinCalculatorEN(crtPinCheckRes, connectionAnalysisSetup);

                    pinCalculator.Initialize(crtPin, crtLoadExt, shearPlanes, diagramInternalForces);

                    // The pin grid is passed to ExecuteChecks, not to Initialize.
                    pinCalculator.ExecuteChecks(crtPinGrid);

                    // Detailing
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        // Pin detailing takes the pin check result as input, so it must run after
                        // ExecuteChecks. The EN bearing data is passed straight to the detailing
                        // calculator.
                        PinDetailingData detailingData = new PinDetailingData(crtPin, connectionAnalysisSetup, connectedPlate, crtPinCheckRes);
                        DetailingChecksPin crtDetailingChecks = new DetailingChecksPin();
                        PinDetailingCalculatorEN pinDetailing = new PinDetailingCalculatorEN(detailingData, codeSpecificCalculations, crtDetailingChecks, crtBearingsEN);
                        pinDetailing.ExecuteChecks();

                        crtPinCheckRes.IsDetailingStatusOK = crtDetailingChecks.AreAllDetailingChecksSatisfying();
                        crtPinCheckRes.IsDetailingStatusForReportOK = crtDetailingChecks.IsDetailingStatusForReportOK();
                        crtPinCheckRes.DetailingChecksPin = crtDetailingChecks;
                    }

                    CalculatorUtil.UpdateCheckResults(connectorsResult, crtPinCheckRes, crtPin.UniqueId);
                }
            }
            return connectorsResult;
        }

        /// <summary>
        /// Checks welds. Butt welds are put into the result first by SetButtWelds. Then, for each
        /// load case that has weld results, every stressed weld found in ConnectionWelds is checked
        /// with EN steel settings and detailing. Load cases without result values and stress
        /// entries without a matching weld are skipped silently rather than throwing.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckWelds(
            WeldStructData weldStructData,
            WeldLoadData weldLoadData,
            IConnectionSetup connectionAnalysisSetup,
            IUnitConverterWrapper unitConverterWrapper)
        {
            var results = new Dictionary<int, IBaseCheckResData>();
            CalculatorUtil.SetButtWelds(weldStructData, weldLoadData, results);

            foreach (KeyValuePair<int, string> crtWeldLoadExt in weldLoadData.LoadCases)
            {
                if (weldLoadData.WeldResultValuesLoadCases.TryGetValue(crtWeldLoadExt.Key, out var weldResultValues))
                {
                    foreach (KeyValuePair<int, WeldStressValuesElements> weldStressValuesElements in weldResultValues.WeldStresses)
                    {
                        if (weldStructData.ConnectionWelds.TryGetValue(weldStressValuesElements.Key, out var connectionWeld))
                        {
                            var currentCheckRes = new WeldCheckResDataExt();
                            // The return value is ignored; if no criteria exist for this weld,
                            // crtWeldCriteria keeps its default value and is passed on as is.
                            weldResultValues.WeldCriteria.TryGetValue(weldStressValuesElements.Key, out var crtWeldCriteria);
                            var weldCalculator = new WeldCalculatorEN(currentCheckRes);

                            // The as-cast yields null when the steel setup is not the EN type, and
                            // that null is what reaches Initialize.
                            weldCalculator.Initialize(connectionWeld, weldStressValuesElements.Value, crtWeldLoadExt, connectionAnalysisSetup.SteelSetup as ISteelSetupECEN, crtWeldCriteria, weldLoadData.IsHorizontalTying);

                            weldCalculator.ExecuteChecks();

                            // Weld detailing goes through the shared helper, which receives the
                            // setup and the EN code type, instead of the inline detailing used for
                            // fasteners.
                            CalculatorUtil.CheckWeldsDetailing(connectionAnalysisSetup, CodeType.EN, connectionWeld, currentCheckRes);

                            CalculatorUtil.UpdateCheckResults(results, currentCheckRes, weldStressValuesElements.Key);
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Checks each concrete block for every load case, using the stress data recorded for that
        /// case. Blocks are found through the anchor grids; stress entries whose key is not a known
        /// block id are skipped.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckConcreteBlocks(
            IConnectorData connectorData,
            ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup,
            IUnitConverterWrapper unitConverterWrapper)
        {
            var results = new Dictionary<int, IBaseCheckResData>();
            IDictionary<int, IConcreteBlock> crtConcreteBlocks = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);

            foreach (KeyValuePair<int, string> crtLoadExt in connectorLoadData.LoadCases)
            {
                // The per-case stress data is read by indexer and cast to Dictionary to enumerate
                // block id and stress pairs.
                foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in (Dictionary<int, ConcreteBlockStressData>)connectorLoadData.ConcreteBlocksStressDataLoadCases[crtLoadExt.Key])
                {
                    if (crtConcreteBlocks.TryGetValue(crtStressData.Key, out var concreteBlock))
                    {
                        var checkResult = new ConcreteBlockCheckResDataExt();

                        ConcreteBlockCalculatorEN concreteBlockCalculator = new ConcreteBlockCalculatorEN(checkResult);

                        concreteBlockCalculator.Initialize(concreteBlock, connectionAnalysisSetup, crtStressData.Value, crtLoadExt);

                        concreteBlockCalculator.ExecuteChecks();

                        // Keyed by concrete block id, so the load cases compete for one entry per
                        // block.
                        CalculatorUtil.UpdateCheckResults(results, checkResult, crtStressData.Key);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Checks base plate shear per concrete block and load case. A case is checked only when
        /// three conditions hold: an anchor grid sits on that block, the shear for that block is
        /// non-zero, and the block is among the known concrete blocks. Results are merged with this
        /// class's own UpdateCheckResults, not the CalculatorUtil version.
        /// </summary>
        public IDictionary<int, IBaseCheckResData> CheckBasePlateShear(
            IConnectorData connectorData,
            ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup,
            IUnitConverterWrapper unitConverterWrapper)
        {
            var results = new Dictionary<int, IBaseCheckResData>();
            IDictionary<int, IConcreteBlock> crtConcreteBlocks = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);

            foreach (KeyValuePair<int, string> crtLoadExt in connectorLoadData.LoadCases)
            {
                ConcreteBlocksStressData concreteBlocksStressData = connectorLoadData.ConcreteBlocksStressDataLoadCases[crtLoadExt.Key];
                BasePlateShearData basePlateShearData = connectorLoadData.BasePlateShearDataLoadCases[crtLoadExt.Key];

                foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in concreteBlocksStressData)
                {
                    // Find returns the first grid on this block; if several grids share a block,
                    // only that first one is checked.
                    IOpenAnchorGrid anchorGrid =
                        connectorData.AnchorGrids.ToList().Find(a => a.ConcreteBlock.UniqueId.Equals(crtStressData.Key));
                    if (anchorGrid != null)
                    {
                        // Cases with zero shear magnitude produce no result at all for the block,
                        // rather than a result with zero utilisation.
                        if (basePlateShearData[crtStressData.Key].Magnitude != 0)
                        {
                            if (crtConcreteBlocks.TryGetValue(crtStressData.Key, out var concreteBlock))
                            {
                                var checkResult = new BasePlateShearCheckResDataExt();
                                // Records whether the grid has a shear iron, before the calculator
                                // runs.
                                checkResult.ShearIronApplied = anchorGrid.ShearIron != null;

                                BasePlateShearCalculatorEN concreteBlockCalculator = new BasePlateShearCalculatorEN(checkResult);

                                concreteBlockCalculator.Initialize(anchorGrid, crtStressData.Value, basePlateShearData[crtStressData.Key], connectionAnalysisSetup, crtLoadExt);

                                concreteBlockCalculator.ExecuteChecks();

                                UpdateCheckResults(results, checkResult, crtStressData.Key);
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Returns a new EN weld estimation constants object on each call.
        /// </summary>
        public IWeldEstimationConstants WeldEstimationConstants()
        {
            return new WeldEstimationConstantsEN();
        }

        /// <summary>
        /// Keeps, for each id, the result with the highest MaxUnityCheck. Ties go to the newer
        /// result because the comparison is &gt;=. For example, with 0.8 stored, a new 0.8 or 0.9
        /// replaces it and a new 0.7 is discarded. An id not yet present is simply added.
        /// </summary>
        protected static void UpdateCheckResults(IDictionary<int, IBaseCheckResData> results, IBaseCheckResData currentCheckResData, int uniqueId)
        {
            if (results.TryGetValue(uniqueId, out IBaseCheckResData checkResult))
            {
                if (currentCheckResData.MaxUnityCheck >= checkResult.MaxUnityCheck)
                {
                    // The old entry is removed before adding, because Add throws for a key that
                    // already exists.
                    results.Remove(uniqueId);
                    results.Add(uniqueId, currentCheckResData);
                }
            }
            else
            {
                results.Add(uniqueId, currentCheckResData);
            }
        }
    }
}
