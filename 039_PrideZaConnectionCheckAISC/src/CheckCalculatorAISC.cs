/*
 * Runs AISC design checks for a connection's anchors, bolts, slip-critical bolts, welds, concrete
 * blocks and base plate shear, one load case at a time. Each check method first builds lookup
 * dictionaries keyed by element id from the grids or weld data. Then, for every load case and
 * element, it creates a fresh result object and a per-element AISC calculator, calls Initialize
 * before ExecuteChecks, may run detailing checks, and merges the result into a dictionary keyed by
 * element id through CalculatorUtil.UpdateCheckResults. The only state shared between calls is the
 * header data cast to the AISC interface at construction; its DesignSubcode is handed to every
 * calculator. Anchor and plain bolt checks throw KeyNotFoundException when expected data is
 * missing, while the preloaded bolt, weld, concrete block and base plate shear paths skip such
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModelCreatorConnection;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.BasePlateShear;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt;
using PrideZa.ConnectionCheckAISC;

namespace PrideZa.ConnectionCheckAISC;

/// <inheritdoc />
public class CheckCalculatorAISC : ICheckCalculator
{
    private readonly ICodeBridge codeBridge;

    /// <summary>
    /// AISC-typed header data; its DesignSubcode goes to every calculator and also decides the ASD
    /// and LRFD branches in CheckBasePlateShear.
    /// </summary>
    private readonly IConnectionHeaderDataAISC codeDependentData;

    /// <inheritdoc />
    public CheckCalculatorAISC(ICodeBridge codeBridge, IConnectionHeaderDataCodeBase codeDependentData)
    {
        this.codeBridge = codeBridge;
        // The 'as' cast returns null for header data of another code or for a null argument, and
        // the ?? throw turns both cases into an InvalidCastException at construction.
        this.codeDependentData = codeDependentData as IConnectionHeaderDataAISC ?? throw new InvalidCastException("Casting of CodeDependentData to the AISC code failed");
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckAnchors(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
    {
        Dictionary<int, IBaseCheckResData> allResults = [];
        // Flattens the fasteners of every anchor grid into one map by UniqueId; ToDictionary
        // throws ArgumentException if two fasteners share an id.
        Dictionary<int, IConnector> connectors = (from g in connectorData.AnchorGrids
                                                  from c in g.Fasteners
                                                  select c).ToDictionary((IConnector c) => c.UniqueId, (IConnector c) => c);
        // With no anchors the method returns the empty map before building the per-grid lookups or
        // running the cone breakout calculations below.
        if (!connectors.Any())
        {
            return allResults;
        }

        // Connected plates, owning grid and grid coordinate system are all looked up by connector
        // UniqueId inside the loop; a missing plate or grid entry throws there.
        IDictionary<int, IList<IOpenConnectorGridPart>> connectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.AnchorGrids);
        IDictionary<int, IOpenAnchorGrid> connectorKey_GridConnector = CalculatorUtil.AnchorGrids(connectorData.AnchorGrids);
        IDictionary<int, IMatrix44> cL = CalculatorUtil.AnchorsGridsLCS(connectorData.AnchorGrids);
        // The result is keyed by load case id, which is why it is looked up with lc.Key at the top
        // of each load case iteration rather than per connector.
        IDictionary<int, IInternalForce> connectorsForces = CalculatorUtil.GetConnectorsIntegralForce(connectorLoadData.BoltInternalForcesLoadCases, (from m in connectors
                                                                                                                                                     select m.Key).ToList());
        // Computed once for all grids and passed unchanged to every anchor calculator.
        bool alike = CalculatorUtil.AreBasePlatesAnchorsOfSameType(connectorData.AnchorGrids);
        IBoltBearingDistancesCalculator boltBearingCalculator = CodeSpecificFactory.CreateCodeSpecificObject<IBoltBearingDistancesCalculator>(CodeType.AISC);
        // A single interaction calculator for all anchor grids is shared by every anchor
        // calculator across all load cases.
        AnchorsInteractionBetweenBasePlates anchorInteractionCalculator = new(connectorData.AnchorGrids);
        // Built once for all grids and load cases; the geometry it returns per connector and load
        // case is read later in the loop.
        ConeBreakoutAreasCalculatorWrapper coneBreakoutAreasCalc = new(connectorData.AnchorGrids.ToList(), connectorLoadData, connectorData.BoltsLCS, CodeType.AISC);
        // Must run before the loop, because GetAnchorGeometryData is called per connector and load
        // case and reads what this step computes.
        coneBreakoutAreasCalc.ExecuteCalculations();
        // Outer loop over load cases, inner loop over connectors, so each connector gets one fresh
        // result per load case. With 3 load cases and 4 anchors, that is 12 calculator runs merged
        // into 4 keys.
        foreach (KeyValuePair<int, string> lc in connectorLoadData.LoadCases)
        {
            // Missing force, bolt force or bearing data for a load case throws instead of skipping
            // it, which aborts the whole method and discards results gathered so far.
            if (!connectorsForces.TryGetValue(lc.Key, out var connectorIntegralForce))
            {
                throw new KeyNotFoundException();
            }

            if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(lc.Key, out var boltForces))
            {
                throw new KeyNotFoundException();
            }

            if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(lc.Key, out var bearingData))
            {
                throw new KeyNotFoundException();
            }

            foreach (IConnector connector in connectors.Values)
            {
                if (!connectedPlates.TryGetValue(connector.UniqueId, out var cPlates))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorKey_GridConnector.TryGetValue(connector.UniqueId, out var gridConnector))
                {
                    throw new KeyNotFoundException();
                }

                if (!boltForces.BoltsForces.TryGetValue(connector.UniqueId, out var boltF))
                {
                    throw new KeyNotFoundException();
                }

                AnchorGeometryData anchorGeometryData = coneBreakoutAreasCalc.GetAnchorGeometryData(connector, lc.Key);
                // Bearing distances come from the AISC-specific factory object created once before
                // the loop, using this load case's bearing geometry.
                IList<double> boltBearingDistances = boltBearingCalculator.GetCodeSpecificBoltBearingDistances(bearingData, connector);
                // A new result object per connector and load case; the calculator fills it in, and
                // later the detailing calculator writes into the same object.
                AnchorCheckResDataExt AnchorCheckResult = new();
                AnchorCalculatorAISC calculator = new(AnchorCheckResult, codeDependentData.DesignSubcode);
                // Initialize must be called before ExecuteChecks; it receives the shared
                // interaction calculator, the alike flag and the load-case-specific geometry and
                // forces.
                calculator.Initialize(connector, lc, boltF, anchorGeometryData, connectorIntegralForce, connectionAnalysisSetup, gridConnector, alike, cPlates, boltBearingDistances, connectorData.BoltsLCS, anchorInteractionCalculator);
                calculator.ExecuteChecks();
                // Detailing runs only when the setup asks for it; otherwise the result keeps
                // whatever detailing fields its constructor gives it.
                if (connectionAnalysisSetup.CheckDetailing)
                {
                    // Other connectors sharing connected plates with this one are collected from
                    // the anchor grids and passed into the detailing data.
                    IList<IConnector> commonConnectors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(connector, connectorData.AnchorGrids);
                    BoltDetailingData boltDetailingData = new(connector, commonConnectors, connectionAnalysisSetup, cPlates, cL, connectorData, isAnchor: true);
                    IDetailingConstraints detailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.AISC);
                    // Collects the individual detailing outcomes; the detailing calculator fills
                    // it, and its overall status and report status are copied into the result
                    // afterwards.
                    DetailingChecksBolt detailingChecksBolt = new DetailingChecksBolt(connector, boltDetailingData.IsAnchor);
                    var detailingCalculator = new BoltDetailingCalculator(CodeType.AISC, connector, boltDetailingData, detailingConstraints, AnchorCheckResult, detailingChecksBolt);
                    // Must run before the three status assignments below, since they read what
                    // this call recorded in detailingChecksBolt.
                    detailingCalculator.ExecuteChecks();
                    AnchorCheckResult.IsDetailingStatusOK = detailingChecksBolt.AreAllDetailingChecksSatisfying();
                    AnchorCheckResult.IsDetailingStatusForReportOK = detailingChecksBolt.IsDetailingStatusForReportOK();
                    AnchorCheckResult.DetailingChecksBolt = detailingChecksBolt;
                }

                // Called once per load case with the same connector id, so how several load cases
                // combine under one key is left to this helper.
                CalculatorUtil.UpdateCheckResults(allResults, AnchorCheckResult, connector.UniqueId);
            }
        }

        return allResults;
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
    {
        Dictionary<int, IBaseCheckResData> allResults = [];
        // Same flattening as for anchors but over bolt grids; duplicate ids throw. Unlike
        // CheckAnchors there is no early return, so an empty set just yields an empty map.
        Dictionary<int, IConnector> connectors = (from g in connectorData.Grids
                                                  from c in g.Fasteners
                                                  select c).ToDictionary((IConnector c) => c.UniqueId, (IConnector c) => c);
        IDictionary<int, IList<IOpenConnectorGridPart>> connectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
        IDictionary<int, IOpenConnectorGrid> connectorKey_GridConnector = CalculatorUtil.ConnectorsGrids(connectorData.Grids);
        IDictionary<int, IMatrix44> cL = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);
        IBoltBearingDistancesCalculator boltBearingCalculator = CodeSpecificFactory.CreateCodeSpecificObject<IBoltBearingDistancesCalculator>(CodeType.AISC);
        foreach (KeyValuePair<int, string> lc in connectorLoadData.LoadCases)
        {
            // Only bolt forces and bearing geometry are required per load case; no integral force
            // or cone breakout data is used for plain bolts.
            if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(lc.Key, out var boltForces))
            {
                throw new KeyNotFoundException();
            }

            if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(lc.Key, out var bearingData))
            {
                throw new KeyNotFoundException();
            }

            foreach (IConnector connector in connectors.Values)
            {
                // Each bolt's own coordinate system comes from connectorData.BoltsLCS, and a
                // missing entry throws; the grid systems in cL feed only detailing.
                if (!connectorData.BoltsLCS.TryGetValue(connector.UniqueId, out var cLConn))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectorKey_GridConnector.TryGetValue(connector.UniqueId, out var gridConnector))
                {
                    throw new KeyNotFoundException();
                }

                if (!connectedPlates.TryGetValue(connector.UniqueId, out var cPlates))
                {
                    throw new KeyNotFoundException();
                }

                if (!boltForces.BoltsForces.TryGetValue(connector.UniqueId, out var boltF))
                {
                    throw new KeyNotFoundException();
                }

                IList<double> boltBearingDistances = boltBearingCalculator.GetCodeSpecificBoltBearingDistances(bearingData, connector);
                BoltCheckResDataExt boltCheckResult = new();
                // Unlike the anchor calculator, the bolt calculator receives the analysis setup in
                // its constructor and the whole connectorData in Initialize.
                BoltCalculatorAISC calculator = new(boltCheckResult, connectionAnalysisSetup, codeDependentData.DesignSubcode);
                calculator.Initialize(connector, cPlates, lc, boltF, cLConn, gridConnector, boltBearingDistances, connectorData);
                calculator.ExecuteChecks();
                if (connectionAnalysisSetup.CheckDetailing)
                {
                    IList<IConnector> commonConnectors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(connector, connectorData.Grids);
                    // isAnchor false selects bolt rather than anchor detailing rules inside
                    // BoltDetailingData and DetailingChecksBolt.
                    BoltDetailingData boltDetailingData = new(connector, commonConnectors, connectionAnalysisSetup, cPlates, cL, connectorData, isAnchor: false);
                    IDetailingConstraints detailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.AISC);
                    DetailingChecksBolt detailingChecksBolt = new(connector, boltDetailingData.IsAnchor);
                    var detailingCalculator = new BoltDetailingCalculator(CodeType.AISC, connector, boltDetailingData, detailingConstraints, boltCheckResult, detailingChecksBolt);
                    detailingCalculator.ExecuteChecks();
                    boltCheckResult.IsDetailingStatusOK = detailingChecksBolt.AreAllDetailingChecksSatisfying();
                    boltCheckResult.IsDetailingStatusForReportOK = detailingChecksBolt.IsDetailingStatusForReportOK();
                    boltCheckResult.DetailingChecksBolt = detailingChecksBolt;
                }

                // One merge per connector and load case, keyed by the bolt's UniqueId.
                CalculatorUtil.UpdateCheckResults(allResults, boltCheckResult, connector.UniqueId);
            }
        }

        return allResults;
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckPreloadedBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
    {
        Dictionary<int, IBaseCheckResData> allResults = [];
        Dictionary<int, IConnector> connectors = (from g in connectorData.Grids
                                                  from c in g.Fasteners
                                                  select c).ToDictionary((IConnector c) => c.UniqueId, (IConnector c) => c);
        IDictionary<int, IList<IOpenConnectorGridPart>> connectedPlates = CalculatorUtil.GetConnectedPlates(connectorData.Grids);
        IDictionary<int, IOpenConnectorGrid> connectorKey_GridConnector = CalculatorUtil.ConnectorsGrids(connectorData.Grids);
        IDictionary<int, IMatrix44> cL = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);
        foreach (KeyValuePair<int, string> lc in connectorLoadData.LoadCases)
        {
            // The boolean result is ignored here, so no exception is raised at this point for a
            // missing load case.
            connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(lc.Key, out var boltForces);
            foreach (KeyValuePair<int, IConnector> connectorKeyValue in connectors)
            {
                IConnector connector = connectorKeyValue.Value;
                // Unlike CheckBolts, a connector without connected plates or without forces in
                // this load case is skipped silently and gets no entry for that case.
                if (connectedPlates.TryGetValue(connector.UniqueId, out var cp) && boltForces.BoltsForces.TryGetValue(connector.UniqueId, out var boltF))
                {
                    PreloadedBoltCheckResDataExt boltCheckResult = new();
                    SlipResistantBoltCalculatorAISC calculator = new(boltCheckResult, codeDependentData.DesignSubcode);
                    // The grid lookup uses the indexer, which throws KeyNotFoundException if the
                    // connector has no grid entry. Filler plates are passed only to this
                    // slip-resistant calculator.
                    calculator.Initialize(connector, cp, lc, boltF, connectorKey_GridConnector[connector.UniqueId], connectionAnalysisSetup, connectorData.FillerPlates);
                    calculator.ExecuteChecks();
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> commonConnectors = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(connector, connectorData.Grids);
                        BoltDetailingData boltDetailingData = new(connector, commonConnectors, connectionAnalysisSetup, cp, cL, connectorData, isAnchor: false);
                        IDetailingConstraints detailingConstraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.AISC);
                        DetailingChecksBolt detailingChecksBolt = new(connector, boltDetailingData.IsAnchor);
                        var detailingCalculator = new BoltDetailingCalculator(CodeType.AISC, connector, boltDetailingData, detailingConstraints, boltCheckResult, detailingChecksBolt);
                        detailingCalculator.ExecuteChecks();
                        boltCheckResult.IsDetailingStatusOK = detailingChecksBolt.AreAllDetailingChecksSatisfying();
                        boltCheckResult.IsDetailingStatusForReportOK = detailingChecksBolt.IsDetailingStatusForReportOK();
                        boltCheckResult.DetailingChecksBolt = detailingChecksBolt;
                    }

                    // Only connectors that passed both lookups above reach this merge.
                    CalculatorUtil.UpdateCheckResults(allResults, boltCheckResult, connector.UniqueId);
                }
            }
        }

        return allResults;
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckPins(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup)
    {
        // The AISC path yields an empty result map for pins and ignores its arguments.
        return new Dictionary<int, IBaseCheckResData>();
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
    {
        IDictionary<int, IBaseCheckResData> allResults = new Dictionary<int, IBaseCheckResData>();
        // allResults is handed to CalculatorUtil.SetButtWelds before the loop, so whatever that
        // helper adds is already present when calculator results are merged in.
        CalculatorUtil.SetButtWelds(weldStructData, weldLoadData, allResults);
        foreach (KeyValuePair<int, string> loadCase_Value in weldLoadData.LoadCases)
        {
            // Load cases without weld result values are skipped rather than treated as errors.
            if (weldLoadData.WeldResultValuesLoadCases.TryGetValue(loadCase_Value.Key, out var weldResultValues))
            {
                var weldStresses = weldResultValues.WeldStresses;
                foreach (var particularStressData in weldStresses)
                {
                    // Stress entries whose key has no matching connection weld are skipped, so the
                    // map only holds welds present in both sources.
                    if (weldStructData.ConnectionWelds.TryGetValue(particularStressData.Key, out var connectionWeld))
                    {
                        WeldCheckResDataExt weldOverallCheckResult = new();
                        // The 'as' cast passes null to the calculator when the steel setup is not
                        // the AISC type.
                        WeldCalculatorAISC calculator = new(weldOverallCheckResult, codeDependentData.DesignSubcode, connectionAnalysisSetup.SteelSetup as ISteelSetupAISC);
                        calculator.Initialize(connectionWeld, particularStressData.Value, loadCase_Value, connectionAnalysisSetup.BaseMetalCapacity);
                        calculator.ExecuteChecks();
                        // Weld detailing is delegated to CalculatorUtil with the setup; unlike the
                        // bolt paths, no CheckDetailing test appears in this method.
                        CalculatorUtil.CheckWeldsDetailing(connectionAnalysisSetup, CodeType.AISC, connectionWeld, weldOverallCheckResult);
                        // Keyed by the weld id taken from the stress dictionary.
                        CalculatorUtil.UpdateCheckResults(allResults, weldOverallCheckResult, particularStressData.Key);
                    }
                }
            }
        }

        return allResults;
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckConcreteBlocks(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
    {
        IDictionary<int, IBaseCheckResData> allResults = new Dictionary<int, IBaseCheckResData>();
        // Concrete blocks are gathered from the anchor grids and keyed by block id, matching the
        // keys of the per-load-case stress data.
        IDictionary<int, IConcreteBlock> connector_ConcreteBlocks = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);
        foreach (KeyValuePair<int, string> loadCase_Value in connectorLoadData.LoadCases)
        {
            // Both indexers throw KeyNotFoundException when a load case has no stress data or no
            // base plate shear data.
            ConcreteBlocksStressData concreteBlocksStressData = connectorLoadData.ConcreteBlocksStressDataLoadCases[loadCase_Value.Key];
            BasePlateShearData basePlateShearData = connectorLoadData.BasePlateShearDataLoadCases[loadCase_Value.Key];
            foreach (KeyValuePair<int, ConcreteBlockStressData> crtStressData in concreteBlocksStressData)
            {
                // Stress entries without a matching concrete block are skipped.
                if (connector_ConcreteBlocks.TryGetValue(crtStressData.Key, out var concreteBlock))
                {
                    ConcreteBlockCheckResDataExt concreteBlockCheckResult = new();
                    ConcreteBlockCalculatorAISC calculator = new(concreteBlockCheckResult, codeDependentData.DesignSubcode);
                    calculator.Initialize(concreteBlock, crtStressData.Value, loadCase_Value, connectionAnalysisSetup.SteelSetup as ISteelSetupAISC);
                    calculator.ExecuteChecks();
                    // Results are keyed by concrete block id, one merge per block and load case.
                    CalculatorUtil.UpdateCheckResults(allResults, concreteBlockCheckResult, crtStressData.Key);
                }
            }
        }

        return allResults;
    }

    /// <inheritdoc />
    public IDictionary<int, IBaseCheckResData> CheckBasePlateShear(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, IUnitConverterWrapper unitConverterWrapper)
    {
        IDictionary<int, IBaseCheckResData> allResults = new Dictionary<int, IBaseCheckResData>();
        IDictionary<int, IConcreteBlock> connector_ConcreteBlocks = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);
        foreach (KeyValuePair<int, string> loadCase_Value in connectorLoadData.LoadCases)
        {
            // As in CheckConcreteBlocks, a load case missing from either dictionary throws
            // KeyNotFoundException.
            ConcreteBlocksStressData concreteBlocksStressData = connectorLoadData.ConcreteBlocksStressDataLoadCases[loadCase_Value.Key];
            BasePlateShearData basePlateShearData = connectorLoadData.BasePlateShearDataLoadCases[loadCase_Value.Key];
            foreach (var crtStressData in concreteBlocksStressData)
            {
                // Finds the first anchor grid whose concrete block id equals the stress key;
                // ToList runs again on each iteration. No match gives null and the entry is
                // skipped.
                IOpenAnchorGrid anchorGrid = connectorData.AnchorGrids.ToList().Find((IOpenAnchorGrid a) => a.ConcreteBlock.UniqueId == crtStressData.Key);
                if (anchorGrid != null)
                {
                    bool hasShearLug = anchorGrid.ShearIron != null;
                    // A block is checked only if its base plate shear is non-zero or it has a
                    // shear lug. For example, magnitude 0.0 with no lug produces no result, while
                    // 0.0 with a lug is still checked.
                    if ((basePlateShearData[crtStressData.Key].Magnitude != 0.0 || hasShearLug) && connector_ConcreteBlocks.TryGetValue(crtStressData.Key, out var concreteBlock))
                    {
                        BasePlateShearCheckResDataExt basePlateShearCheckResult = new BasePlateShearCheckResDataExt();
                        // Records whether the design subcode is ASD so the result carries the
                        // method used.
                        basePlateShearCheckResult.Asd = codeDependentData.DesignSubcode.IsASD();
                        IShearIron shearIron = anchorGrid.ShearIron;
                        basePlateShearCheckResult.ShearIronApplied = shearIron != null;
                        BasePlateShearCalculatorAISC calculator = new BasePlateShearCalculatorAISC(basePlateShearCheckResult, codeDependentData.DesignSubcode);
                        // Calls Initialize before ExecuteChecks; the calculator receives the base
                        // plate, the block's stress data and this block's shear data for the load
                        // case.
                        calculator.Initialize(anchorGrid.BasePlate, crtStressData.Value, basePlateShearData[crtStressData.Key], connectionAnalysisSetup, loadCase_Value);
                        calculator.ExecuteChecks();
                        bool isLrfd = codeDependentData.DesignSubcode.IsLRFD();
                        // Extra shear lug checks run only for LRFD; under ASD a grid with a lug
                        // gets only the base plate shear checks above.
                        if (isLrfd && shearIron != null)
                        {
                            // Builds the breakout calculator from the lug, grid and block; its
                            // segment projection areas feed the lug checks below.
                            ShearLugShearBreakoutAreaCalculator boltCSBreakoutCalc = new(shearIron, anchorGrid, concreteBlock);
                            // The boolean result is ignored here, so no exception is raised at
                            // this point when bolt forces for the load case are missing.
                            connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase_Value.Key, out BoltInternalForces boltForces);
                            // The decorator writes into the same result object, so lug checks are
                            // added to the base plate shear result rather than stored separately.
                            ShearIronCalculationDecoratorLRFD shearIronCalcDecorator = new ShearIronCalculationDecoratorLRFD(basePlateShearCheckResult);
                            shearIronCalcDecorator.Initialize(shearIron, basePlateShearData[crtStressData.Key], anchorGrid, boltForces.BoltsForces, concreteBlock, boltCSBreakoutCalc.GetSegmentProjectionAreas());
                            shearIronCalcDecorator.ExecuteChecks();
                        }

                        // Stored under the base plate's UniqueId, not the concrete block id used
                        // to look up the data.
                        CalculatorUtil.UpdateCheckResults(allResults, basePlateShearCheckResult, anchorGrid.BasePlate.UniqueId);
                    }
                }
            }
        }

        return allResults;
    }

    /// <inheritdoc />
    public IWeldEstimationConstants WeldEstimationConstants()
    {
        // Returns a new AISC constants object on each call.
        return new WeldEstimationConstantsAISC();
    }

}
