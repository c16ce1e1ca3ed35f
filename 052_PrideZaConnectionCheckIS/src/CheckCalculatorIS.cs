using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.IS;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Model;
using PrideZa.ConnectionCheckIS.Calculators;
using SyneLin.WsLibCssService;
using GALVENO.Geometry3D;
using AnalysisModelCreatorConnection;
using GALVENO.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;
using GALVENO.Services.Setup.Steel.IND;
using PrideZa.ConnectionCheckIS.Calculators;
using PrideZa.Diagnostics;

namespace PrideZa.ConnectionCheckIS
{
    /// <summary>
    /// Implements the IS code checks. Each public check walks every load case, runs a per-item
    /// calculator with a fresh result object, and merges the results by item ID through
    /// UpdateCheckResults.
    /// </summary>
    public class CheckCalculatorIS : PrideZa.ConnectionBasicTypes.ICheckCalculator
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("connectioncheckis.checkcalculatoris");

        private readonly ICodeBridge codeBridge;

        public CheckCalculatorIS(ICodeBridge codeBridge)
        {
            this.codeBridge = codeBridge;
        }

        /// <summary>
        /// This function caluclates anchor checks for given connection objects.
        /// connectorLoadData characteristic load cases only!!
        /// </summary>
        /// <param name="connectorData"></param>
        /// <param name="connectorLoadData"></param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <param name="unitConverterWrapper"></param>
        /// <returns></returns>
        /// <remarks> Functions executes check on anchors for individual load cases. In case that there are more anchors
        /// in 1 grid, the check result with maximal unity check will be returned.</remarks>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> CheckAnchors(PrideZa.ConnectionBasicTypes.IConnectorData connectorData, PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, PrideZa.ConnectionBasicTypes.IUnitConverterWrapper unitConverterWrapper)
        {
            //result dict - key is anchor ID
            var results = new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();

            //input dictionary of all anchors from all anchor grids
            var anchorsByID = connectorData.AnchorGrids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => (IConnector)c);

            // Returning early also avoids demanding bearing geometry for load cases when the
            // connection has no anchors.
            if (!anchorsByID.Any())
                return results; //no anchors -> return empty dict

            //connected plates
            var connectedParts = CalculatorUtil.GetConnectedPlates(connectorData.AnchorGrids);

            //process loadcases
            foreach (var loadCase in connectorLoadData.LoadCases)
            {
                // The return value is ignored, so a load case with no bolt forces leaves
                // boltInternalForces null. The BoltsForces access below then throws, unlike
                // CheckPreloadedBolts, which tests for null and skips.
                connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out var boltInternalForces);

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(loadCase.Key, out var bearingGeometryData))
                    throw new KeyNotFoundException();


                foreach (var keyValue in anchorsByID)
                {
                    var anchor = keyValue.Value;
                    // Missing edge or internal distances are not an error here. The calculator
                    // receives null for them, whereas CheckBolts throws in the same situation.
                    bearingGeometryData.EdgeDistancesByBoltID.TryGetValue(anchor.UniqueId, out var edgeDistances);
                    bearingGeometryData.InternalDistancesByBoltID.TryGetValue(anchor.UniqueId, out IList<double> internalDistances);

                    // An anchor with no forces in this load case is skipped and gets no result for
                    // it. An anchor with no forces in any load case never appears in the returned
                    // dictionary.
                    if (!boltInternalForces.BoltsForces.TryGetValue(anchor.UniqueId, out var boltForcesShearPlanes))
                        continue;

                    //calculate check 4connector
                    AnchorCheckResDataExt anchorCheckResDataExt = new AnchorCheckResDataExt();
                    AnchorCalculatorIS calc = new AnchorCalculatorIS(anchorCheckResDataExt);
                    // Indexes connectedParts directly, so an anchor missing from
                    // GetConnectedPlates throws KeyNotFoundException rather than being skipped.
                    calc.Initialize(anchor, connectedParts[anchor.UniqueId], edgeDistances,
                        internalDistances, loadCase, boltForcesShearPlanes, connectionAnalysisSetup);

                    // Execute check
                    calc.ExecuteChecks();

                    //set results
                    anchorCheckResDataExt.BoltTensionForce = boltForcesShearPlanes.FirstOrDefault().N;
                    // Must run before BoltShearForce is taken, because Max() on an empty shear
                    // list throws InvalidOperationException.
                    anchorCheckResDataExt.BoltShearForces = CalculatorUtil.CalculateShearForces(boltForcesShearPlanes);
                    anchorCheckResDataExt.BoltShearForce = anchorCheckResDataExt.BoltShearForces.Max();

                    // Combines the tension force and the largest shear-plane force as a vector
                    // magnitude, e.g. N = 3 and V = 4 give 5. The result is then passed through
                    // NormalizeUnityCheck and the status is forced to true, so this value never
                    // fails the anchor by itself.
                    anchorCheckResDataExt.MaxUnityCheck = Math.Sqrt(Math.Pow(anchorCheckResDataExt.BoltTensionForce, 2) + Math.Pow(anchorCheckResDataExt.BoltShearForce, 2));
                    anchorCheckResDataExt.MaxUnityCheck = CalculatorUtil.NormalizeUnityCheck(anchorCheckResDataExt.MaxUnityCheck);
                    anchorCheckResDataExt.CheckStatus = true;

                    // Called once per load case for the same anchor ID, so the stored entry must
                    // end up as the governing case across all load cases and not just the last
                    // one.
                    CalculatorUtil.UpdateCheckResults(results, anchorCheckResDataExt, anchor.UniqueId);
                }
            }
            return results;
        }

        /// <summary>
        /// This function calculates bolt checks for given connection objects.
        /// </summary>
        /// <param name="connectorData"></param>
        /// <param name="connectorLoadData">only characteristic load cases exists correctly</param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <param name="unitConverterWrapper"></param>
        /// <returns>IBaseCheckResData is in fact BoltCheckResData</returns>
        /// <remarks> Functions executes check on bolts for individual load cases. In case that there are more bolts
        /// in 1 grid, the check result with maximal unity check will be returned.</remarks>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> CheckBolts(PrideZa.ConnectionBasicTypes.IConnectorData connectorData, PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, PrideZa.ConnectionBasicTypes.IUnitConverterWrapper unitConverterWrapper)
        {
            //result dict - key is bolt ID
            var results = new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();

            //input dictionary of all bolts from all bolt grids
            IDictionary<int, IConnector> boltsByID = connectorData.Grids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => c);

            //connected plates
            IDictionary<int, IList<IOpenConnectorGridPart>> boltsConnectedParts = CalculatorUtil.GetConnectedPlates(connectorData.Grids);

            //connected grids
            IDictionary<int, IOpenConnectorGrid> connectorsGrids = CalculatorUtil.ConnectorsGrids(connectorData.Grids);

            //LCS of grids
            IDictionary<int, IMatrix44> connectorsGridsLCS = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            //grips
            IDictionary<int, double> boltsGripLengths = CheckBoltHelper.GetConnectorGripLengths(connectorData.Grids);


            //process loadcases
            foreach (var loadCase in connectorLoadData.LoadCases)
            {
                if (!connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out var boltInternalForces))
                    throw new KeyNotFoundException();

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(loadCase.Key, out var bearingGeometryData))
                    throw new KeyNotFoundException();

                // Must run before the bolt loop for each load case, because it works from that
                // case's bolt forces and the bolt LCS. The per-bolt checks below read the data it
                // prepares.
                CheckBoltHelper.EdgeDistancesPerpendicularToShearDirections(connectorData.Grids, boltInternalForces, connectorData.BoltsLCS);

                foreach (var bolt in boltsByID.Values)
                {
                    // A missing grip length is not fatal. NaN is passed on so the calculator and
                    // the detailing data receive an undefined grip rather than zero.
                    if (!boltsGripLengths.TryGetValue(bolt.UniqueId, out double boltGripLength))
                        boltGripLength = double.NaN;

                    // Unlike the anchor and preloaded paths, every lookup here is mandatory. Any
                    // bolt missing LCS, distances, plates, forces or grid aborts the whole check
                    // with KeyNotFoundException.
                    if (!connectorData.BoltsLCS.TryGetValue(bolt.UniqueId, out IMatrix44 matrix44))
                        throw new KeyNotFoundException();
                    if (!bearingGeometryData.EdgeDistancesByBoltID.TryGetValue(bolt.UniqueId, out var edgeDistances))
                        throw new KeyNotFoundException();
                    if (!bearingGeometryData.InternalDistancesByBoltID.TryGetValue(bolt.UniqueId, out var internalDistances))
                        throw new KeyNotFoundException();
                    if (!boltsConnectedParts.TryGetValue(bolt.UniqueId, out var connectedParts))
                        throw new KeyNotFoundException();
                    if (!boltInternalForces.BoltsForces.TryGetValue(bolt.UniqueId, out var boltForcesShearPlanes))
                        throw new KeyNotFoundException();
                    if (!connectorsGrids.TryGetValue(bolt.UniqueId, out var connectorGrid))
                        throw new KeyNotFoundException();

                    //calculate check 4connector
                    BoltCheckResDataExt boltCheckResDataExt = new BoltCheckResDataExt();
                    BoltCalculatorIS calc = new BoltCalculatorIS(boltCheckResDataExt, connectionAnalysisSetup);

                    calc.Initialize(bolt, connectedParts, loadCase, boltForcesShearPlanes, matrix44, connectorGrid,
                        boltGripLength, edgeDistances, internalDistances, connectorData);

                    // Execute check
                    calc.ExecuteChecks();

                    // Detailing runs after the strength check on the same result object, because
                    // BoltDetailingCalculatorIS is given boltCheckResDataExt and the status flags
                    // are written into it.
                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> connectorsWithCommonParts = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(bolt, connectorData.Grids);
                        BoltDetailingDataIS boltDetailingData = new BoltDetailingDataIS(bolt, connectorsWithCommonParts, connectionAnalysisSetup, connectedParts,
                         connectorsGridsLCS, boltGripLength, connectorData, false);

                        IDetailingConstraints constraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.IS);

                        DetailingChecksBolt detailingObj = new DetailingChecksBolt(bolt, boltDetailingData.IsAnchor);

                        BoltDetailingCalculatorIS calcDetailingBolt = new BoltDetailingCalculatorIS(bolt, boltDetailingData, constraints, boltCheckResDataExt, detailingObj);
                        calcDetailingBolt.ExecuteChecks();

                        // There are two separate flags. One covers whether all detailing checks
                        // pass and one covers the report status, and they can differ.
                        boltCheckResDataExt.IsDetailingStatusOK = detailingObj.AreAllDetailingChecksSatisfying();
                        boltCheckResDataExt.IsDetailingStatusForReportOK = detailingObj.IsDetailingStatusForReportOK();
                        boltCheckResDataExt.DetailingChecksBolt = detailingObj;
                    }

                    // Stored after detailing so the kept governing entry carries its detailing
                    // object with it.
                    CalculatorUtil.UpdateCheckResults(results, boltCheckResDataExt, bolt.UniqueId);
                }
            }

            return results;
        }
        /// <summary>
        /// This function calculates preloaded bolt checks for given connection objects.
        /// </summary>
        /// <param name="connectorData"></param>
        /// <param name="connectorLoadData">only characteristic load cases exists correctly</param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <param name="unitConverterWrapper"></param>
        /// <returns>IBaseCheckResData is in fact BoltCheckResData</returns>
        /// <remarks> Functions executes check on preloaded bolts for individual load cases. In case that there are more bolts
        /// in 1 grid, the check result with maximal unity check will be returned.</remarks>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> CheckPreloadedBolts(PrideZa.ConnectionBasicTypes.IConnectorData connectorData, PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, PrideZa.ConnectionBasicTypes.IUnitConverterWrapper unitConverterWrapper)
        {
            //result dict - key is bolt ID
            var results = new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();

            //input dictionary of all bolts from all bolt grids
            IDictionary<int, IConnector> boltsByID = connectorData.Grids.SelectMany(g => g.Fasteners).ToDictionary(c => c.UniqueId, c => (IConnector)c);

            //connected plates
            IDictionary<int, IList<IOpenConnectorGridPart>> boltsConnectedParts = CalculatorUtil.GetConnectedPlates(connectorData.Grids);

            //LCS of grids
            IDictionary<int, IMatrix44> connectorsGridsLCS = CalculatorUtil.ConnectorsGridsLCS(connectorData.Grids);

            //grips
            IDictionary<int, double> boltsGripLengths = CheckBoltHelper.GetConnectorGripLengths(connectorData.Grids);


            //process loadcases
            foreach (var loadCase in connectorLoadData.LoadCases)
            {
                // A missing load case leaves boltInternalForces null. It is still passed to
                // EdgeDistancesPerpendicularToShearDirections before the null test inside the
                // loop.
                connectorLoadData.BoltInternalForcesLoadCases.TryGetValue(loadCase.Key, out var boltInternalForces);

                if (!connectorLoadData.BearingGeometryDataByLoadCaseID.TryGetValue(loadCase.Key, out var bearingGeometryData))
                    throw new KeyNotFoundException();

                CheckBoltHelper.EdgeDistancesPerpendicularToShearDirections(connectorData.Grids, boltInternalForces, connectorData.BoltsLCS);


                foreach (KeyValuePair<int, IConnector> keyValue in boltsByID)
                {
                    var preloadedBolt = keyValue.Value;

                    if (!boltsGripLengths.TryGetValue(preloadedBolt.UniqueId, out double boltGripLength))
                        boltGripLength = double.NaN;

                    // Preloaded bolts with no connected plates or no forces are skipped silently,
                    // not treated as errors as in CheckBolts.
                    if (!boltsConnectedParts.TryGetValue(preloadedBolt.UniqueId, out var connectedParts))
                        continue;
                    if (boltInternalForces == null || !boltInternalForces.BoltsForces.TryGetValue(preloadedBolt.UniqueId, out var boltForcesShearPlanes))
                        continue;

                    //calculate check 4connector
                    PreloadedBoltCheckResDataExt preloadedBoltCheckResDataExt = new PreloadedBoltCheckResDataExt();
                    PreBoltCalculatorIS calc = new PreBoltCalculatorIS(preloadedBoltCheckResDataExt);

                    // The preloaded calculator gets no geometry or grip. Grip and plates are used
                    // only by the optional detailing step.
                    calc.Initialize(preloadedBolt, loadCase, boltForcesShearPlanes, connectionAnalysisSetup);

                    // Execute check
                    calc.ExecuteChecks();

                    if (connectionAnalysisSetup.CheckDetailing)
                    {
                        IList<IConnector> connectorsWithCommonParts = CalculatorUtil.GetConnectorsWithCommonConnectedPlates(preloadedBolt, connectorData.Grids);
                        BoltDetailingDataIS boltDetailingData = new BoltDetailingDataIS(preloadedBolt, connectorsWithCommonParts, connectionAnalysisSetup,
                            connectedParts, connectorsGridsLCS, boltGripLength, connectorData, false);

                        IDetailingConstraints constraints = CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.IS);

                        DetailingChecksBolt detailingObj = new DetailingChecksBolt(preloadedBolt, boltDetailingData.IsAnchor);

                        BoltDetailingCalculatorIS calcDetailingBolt = new BoltDetailingCalculatorIS(preloadedBolt, boltDetailingData, constraints, preloadedBoltCheckResDataExt, detailingObj);
                        calcDetailingBolt.ExecuteChecks();
                        preloadedBoltCheckResDataExt.IsDetailingStatusOK = detailingObj.AreAllDetailingChecksSatisfying();
                        preloadedBoltCheckResDataExt.IsDetailingStatusForReportOK = detailingObj.IsDetailingStatusForReportOK();
                        preloadedBoltCheckResDataExt.DetailingChecksBolt = detailingObj;
                    }

                    CalculatorUtil.UpdateCheckResults(results, preloadedBoltCheckResDataExt, preloadedBolt.UniqueId);
                }
            }

            return results;
        }

        /// <summary>
        /// This function calculates pin checks for given connection objects.
        /// </summary>
        /// <param name="connectorData"></param>
        /// <param name="connectorLoadData">only characteristic load cases exists correctly</param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <returns></returns>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> CheckPins(PrideZa.ConnectionBasicTypes.IConnectorData connectorData, PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData,
         IConnectionSetup connectionAnalysisSetup)
        {
            // Pins are not checked here. Callers always get an empty dictionary.
            return new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();
        }

        /// <summary>
        /// This function calculates weld checks for given connection objects.
        /// </summary>
        /// <param name="weldStructData"></param>
        /// <param name="weldLoadData">only characteristic load cases exists correctly</param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <param name="unitConverterWrapper"></param>
        /// <remarks> Functions executes check on welds for individual load cases.</remarks>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> CheckWelds(PrideZa.ConnectionBasicTypes.WeldStructData weldStructData, PrideZa.ConnectionBasicTypes.WeldLoadData weldLoadData,
           IConnectionSetup connectionAnalysisSetup, PrideZa.ConnectionBasicTypes.IUnitConverterWrapper unitConverterWrapper)
        {
            IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> results = new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();

            // set the zero Stress welds.
            CalculatorUtil.SetButtWelds(weldStructData, weldLoadData, results);

            //process each loadcase
            foreach (var loadCase in weldLoadData.LoadCases)
            {
                // Load cases without weld results, and stresses for welds not in ConnectionWelds,
                // are skipped, so such welds may have no entry.
                if (!weldLoadData.WeldResultValuesLoadCases.TryGetValue(loadCase.Key, out var weldResultValuesCurLC))
                    continue;

                foreach (KeyValuePair<int, PrideZa.ConnectionBasicTypes.WeldStressValuesElements> weldStress in weldResultValuesCurLC.WeldStresses)
                {
                    if (!weldStructData.ConnectionWelds.TryGetValue(weldStress.Key, out var weldIS))
                        continue;

                    WeldCheckResDataExt weldCheckResData = new WeldCheckResDataExt();
                    WeldCalculatorIS calc = new WeldCalculatorIS(weldCheckResData);

                    calc.Initialize(weldIS, weldStress.Value, loadCase, connectionAnalysisSetup);

                    // Execute check
                    calc.ExecuteChecks();

                    // Check Weld detailing
                    CalculatorUtil.CheckWeldsDetailing(connectionAnalysisSetup, CodeType.IS, weldIS, weldCheckResData);
                    // Keyed by the weld stress key, which is the same key used to look up
                    // ConnectionWelds.
                    CalculatorUtil.UpdateCheckResults(results, weldCheckResData, weldStress.Key);
                }
            }
            return results;
        }

        /// <summary>
        /// This function calculates concrete blocks for given connection objects. Currently only 1 concrete block
        /// per connection.
        /// </summary>
        /// <param name="connectorData"></param>
        /// <param name="connectorLoadData">only characteristic load cases exists correctly</param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <param name="unitConverterWrapper"></param>
        /// <returns></returns>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>
            CheckConcreteBlocks(PrideZa.ConnectionBasicTypes.IConnectorData connectorData,
            PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData,
            IConnectionSetup connectionAnalysisSetup, PrideZa.ConnectionBasicTypes.IUnitConverterWrapper unitConverterWrapper)
        {
            //result dict - key is connection ID
            var results = new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();

            //input dictionary of all concrete blocks from ALL anchor grids
            //normally there is only 1 concrete block per connection
            var concreteBlocks = CalculatorUtil.ConcreteBlocks(connectorData.AnchorGrids);
            //concrete block can include more than 1 anchorGrid aka baseplates !!!
            var anchors = connectorData.AnchorGrids.SelectMany(g => g.Fasteners).ToList();

            //process loadcases
            foreach (var loadCase in connectorLoadData.LoadCases)
            {
                // A load case without concrete stress data is only traced and skipped. It is not
                // an error.
                if (!connectorLoadData.ConcreteBlocksStressDataLoadCases.TryGetValue(loadCase.Key, out var concreteBlocksStressData))
                    ideaLogger.LogTrace("CheckConcreteBlocks - connectorLoadData.ConcreteBlocksStressDataLoadCases did not get loadCase.Key {0}", loadCase.Key);
                else
                {
                    foreach (var crtStressData in concreteBlocksStressData)
                    {
                        // Finds the anchor grid whose concrete block matches this stress entry. If
                        // none matches, baseplate is null and baseplate.BasePlate below throws
                        // once the block lookup succeeds.
                        IOpenAnchorGrid baseplate = connectorData.AnchorGrids.ToList().Find(a => a.ConcreteBlock.UniqueId == crtStressData.Key);
                        // Stress data for a block that ConcreteBlocks does not return is ignored.
                        if (concreteBlocks.TryGetValue(crtStressData.Key, out var concreteBlock))
                        {
                            //calculate check 4 block
                            IBaseCheckResData concreteBlockCheckResult = new ConcreteBlockCheckResDataExt();
                            ConcreteBlockCalculatorIS calc = new ConcreteBlockCalculatorIS(concreteBlockCheckResult as ConcreteBlockCheckResDataExt);

                            calc.Initialize(concreteBlock, crtStressData.Value, loadCase,
                                connectionAnalysisSetup.SteelSetup as ISteelSetupIND, baseplate.BasePlate,
                                connectionAnalysisSetup.CrtCompCheckIS);

                            // Execute check
                            calc.ExecuteChecks();
                            // Keyed by concrete block ID, so several load cases reduce to one
                            // governing result per block.
                            CalculatorUtil.UpdateCheckResults(results, concreteBlockCheckResult, crtStressData.Key);
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// This function calculates base plate shear checks for given connection objects.
        /// </summary>
        /// <param name="connectorData"></param>
        /// <param name="connectorLoadData">only characteristic load cases exists correctly</param>
        /// <param name="connectionAnalysisSetup"></param>
        /// <param name="unitConverterWrapper"></param>
        /// <returns></returns>
        public IDictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData> CheckBasePlateShear(PrideZa.ConnectionBasicTypes.IConnectorData connectorData, PrideZa.ConnectionBasicTypes.ConnectorLoadData connectorLoadData, IConnectionSetup connectionAnalysisSetup, PrideZa.ConnectionBasicTypes.IUnitConverterWrapper unitConverterWrapper)
        {
            // Base plate shear is not checked here. Callers always get an empty dictionary.
            return new Dictionary<int, PrideZa.ConnectionBasicTypes.IBaseCheckResData>();
        }

        /// <summary>
        /// Returns Weld Estimation Constants
        /// </summary>
        /// <returns></returns>
        public PrideZa.ConnectionBasicTypes.IWeldEstimationConstants WeldEstimationConstants()
        {
            // Callers receive null rather than a constants object and must handle it.
            return null;
        }
    }
}
