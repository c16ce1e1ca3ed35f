/*
 * Builds parts of a finite-element analysis model from a connection model. Pin grids become chains
 * of two-node beam elements through their stacked plates, with contacts, RBE3 links and springs
 * when bore holes are enabled. Welds whose beam has rod elements get RBE3 couplings weighted by a
 * unit line load spread over the plate mesh. Hollow beams get deformation-limit records tied to
 * their shell elements, and degenerate triangles are dropped. The instance counters
 * lastElemen1DId, lastElementListId and lastConnectorUid and the drivedPoints field are shared
 * across calls, so IDs keep growing from one call to the next.
 */
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Extension;
using AnalysisModelCreatorConnection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using SyneLin.Connections.Model;
using SyneLin.Connections.Model.FEM;
using CI.StructuralElements;
using CI.Geometry;
using SyneLin.OpenModel.Connection;
using PrideZa.ConnectionModelSerialization.Read;
using GALVENO.DataModel;
using CI.Material.Steel;
using SyneLin.Connections;
using PrideZa.ConnectionModelSerialization.Events;
using CI.Material;
using PrideZa.Diagnostics;
using PrideZa.IdeaRestSerialization;
using SyneLin.Connections.Utils;
using CI.Extension.Areas;
using WelmeVan;
using SyneLin.OpenModel.CrossSection;
using PrideZa.ConnectionModelSerialization.Write;
using CI.Tesselation;
using PrideZa.ConnectionModelHelpers;
using CI.Tolerance;

namespace AnalysisModelCreator
{
    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        /// <summary>
        /// Creates one companion node per input node, shifted 0.02 along global Z and tagged with
        /// mcID, adds it to the model and returns the new nodes in input order. IDs continue from
        /// the highest existing node ID: with highest ID 120 and two input nodes at Z = 0.5, the
        /// new nodes get IDs 121 and 122 at Z = 0.52. An empty input returns an empty list and adds
        /// no nodes.
        /// </summary>
        public static IList<Node> CreateSecondNodeForExternalBC(IAnalysisModel analysisModel, IList<Node> nodesOnLIne, int mcID)
        {
            // get actual node id
            int idNode = GetLastNodeIDFromAnalysisModel(analysisModel);
            IList<Node> nodesList = new List<Node>();
            // displacement
            double zDisplacement = .02;

            foreach (Node node in nodesOnLIne)
            {
                Node nodeDelta = new Node();
                // add node from z axia
                nodeDelta.Id = ++idNode;
                nodeDelta.X = node.X;
                nodeDelta.Y = node.Y;
                nodeDelta.Z = node.Z + zDisplacement;
                nodeDelta.McID = mcID;

                nodesList.Add(nodeDelta);
                // Added to the model as soon as it is created, so the model and the returned list
                // hold the same node objects.
                analysisModel.Nodes.Add(nodeDelta);
            }

            return nodesList;
        }

        /// <summary>
        /// Returns the highest node ID, not the ID of the node added last: nodes are keyed by Id,
        /// sorted ascending, and the last key is taken. ToDictionary throws if two nodes share an
        /// ID, and Last throws when the model has no nodes.
        /// </summary>
        public static int GetLastNodeIDFromAnalysisModel(IAnalysisModel analysisModel)
        {
            return analysisModel.Nodes.ToDictionary(g => (g as Point3D).Id, g => g).OrderBy(x => x.Key).Last().Key;
        }

        /// <summary>
        /// Runs only when meshSetup.LimitDeformationCheck is set. For each beam that is a hollow
        /// section and not a circular arc, adds one Csdefc record to the AnalysisModelK2 and one
        /// elements list with the same ID, taken from lastElementListId before it is incremented.
        /// Achar is the smaller section side, and Swz is twice the larger of (larger side /
        /// NumEdgeElementRhs) and MaxSize. Example: a 0.2 x 0.1 section with 8 edge elements gives
        /// 0.025; with MaxSize 0.05, Swz = 0.1 and Achar = 0.1.
        /// </summary>
        private void AddClosedSectionList(IConnectionModel connectionModel, IAnalysisModel analysisModel)
        {
            // Limit strain check
            if (meshSetup.LimitDeformationCheck)
            {
                // foreach hollow profile
                foreach (var beam in connectionModel.Beams)
                {
                    // add especially for beam but not cbfem
                    if (beam.Value.BeamType != BeamType.CircularArc && beam.Value.IsHollowSection())
                    {
                        // Check deformations of steel part
                        Csdefc csdefc = new Csdefc();
                        // get minimum hollow section side
                        csdefc.Achar = Math.Min(beam.Value.CrossSection.Bounds.Width, beam.Value.CrossSection.Bounds.Height);
                        // get maximum hollow section side
                        double elementSize = Math.Max(beam.Value.CrossSection.Bounds.Width, beam.Value.CrossSection.Bounds.Height);
                        // divide section to number of elements
                        elementSize /= meshSetup.NumEdgeElementRhs;
                        // check if element size is less than specified
                        csdefc.Swz = 2.0 * Math.Max(elementSize, meshSetup.MaxSize);
                        // Setting deformation limit
                        csdefc.Rumax = 0.03;
                        // specified yield strain
                        csdefc.Ucrit = meshSetup.StopAtLimitStrain;


                        // Set list of elements for rhs param
                        IElementsList elementsList = new ElementsList();
                        // ElementsList added to AnalysisModel
                        analysisModel.ElementsLists.Add(elementsList);
                        // int elementListId
                        csdefc.ID = elementsList.ID = lastElementListId++;

                        // Plates without an entry in MapStructuralElem2D contribute nothing, so a
                        // beam whose plates have no mapped elements still gets a record, with an
                        // empty list.
                        foreach (var plate in beam.Value.Plates)
                        {
                            // Contains - List of flat plate elements from structural element plate
                            IList<IFemElement2D> elements2d = null;
                            // list of mape structured elements 2D. Key is Id of plate in connectionModel
                            if (analysisModel.MapStructuralElem2D.TryGetValue(plate.Value.UniqueId, out elements2d))
                            {
                                foreach (var elem in elements2d)
                                {
                                    elementsList.Items.Add(elem.ID);
                                }
                            }
                        }
                        (analysisModel as AnalysisModelK2).Csdefcs.Add(csdefc);
                    }
                }
            }
        }

        /// <summary>
        /// delete elements with zero length
        /// </summary>
        /// <param name="analysisModel"></param>
        private void UpdateElements(IAnalysisModel analysisModel)
        {
            // Divisor for the relative edge test: a triangle with an edge shorter than 1/50 of its
            // longest edge counts as degenerate.
            double distTolerance = 50;
            // Node lookup by ID for corner coordinates; a corner ID missing from the model makes
            // the indexer throw.
            IDictionary<int, IPoint3D> nodes = analysisModel.Nodes.ToDictionary(g => (g as Point3D).Id, g => g);
            // delete elements with 0 length
            foreach (var mapStructElem in analysisModel.MapStructuralElem2D)
            {
                // Removals are collected first and applied after the scan, because removing from
                // femElements inside the index loop would shift later items and skip the one after
                // each removal.
                IList<IFemElement2D> removedfemElements = new List<IFemElement2D>();
                IList<IFemElement2D> femElements = mapStructElem.Value;
                for (int i = 0; i < femElements.Count; i++)
                {
                    IFemElement2D femElement = femElements[i];
                    // Only triangles are tested; quads are kept whatever their shape. Example:
                    // edges 1.0, 1.0 and 0.015 give a tolerance of 1.0 / 50 = 0.02, and since
                    // 0.015 < 0.02 the element is removed.
                    if (!femElement.IsQuad4)
                    {
                        // get line segment length
                        IPoint3D nodeInGcs0 = nodes[femElement.IdNode0];
                        IPoint3D nodeInGcs1 = nodes[femElement.IdNode1];
                        IPoint3D nodeInGcs2 = nodes[femElement.IdNode2];

                        double lengthSegm = GeomOperation.Distance(nodeInGcs0, nodeInGcs1);
                        double lengthSegm2 = GeomOperation.Distance(nodeInGcs1, nodeInGcs2);
                        double lengthSegm3 = GeomOperation.Distance(nodeInGcs2, nodeInGcs0);
                        double tolerance = Math.Max(Math.Max(lengthSegm, lengthSegm2), lengthSegm3) / distTolerance;
                        if (lengthSegm < tolerance || lengthSegm2 < tolerance || lengthSegm3 < tolerance)
                            removedfemElements.Add(femElement);
                    }
                }
                foreach (var removedfemElement in removedfemElements)
                {
                    // Each element is removed from both the model's flat 2D list and the per-plate
                    // map list, so the two stay consistent.
                    analysisModel.FemElements2D.Remove(removedfemElement);
                    femElements.Remove(removedfemElement);
                }
            }
        }

        /// <summary>
        /// Gathers node IDs of the shell elements meshed from each plate of the beam, plate by
        /// plate. Plates without mapped elements are skipped, and duplicates are removed only
        /// within each plate's own list.
        /// </summary>
        private IList<int> BeamNodes(IConnectedBeam ebeam, IAnalysisModel analysisModel)
        {
            IList<int> nodes = new List<int>();

            foreach (KeyValuePair<int, IPlate> plate in ebeam.Plates)
            {
                IList<IFemElement2D> femElems = null;
                if (analysisModel.MapStructuralElem2D.TryGetValue(plate.Value.UniqueId, out femElems))
                {
                    IList<int> areaNodes = AreaNodes(femElems);
                    nodes.AddRange(areaNodes);
                }
            }

            return nodes;
        }

        /// <summary>
        /// List of AnalysisNode Ids from AnalysisElement2D List parameter
        /// </summary>
        /// <param name="femElems"></param>
        /// <returns>List of AnalysisNode Ids</returns>
        protected IList<int> AreaNodes(IList<IFemElement2D> femElems)
        {
            // segment nodes
            IList<int> areaNodes = new List<int>();

            // Collects distinct node IDs in first-seen order: triangles (1,2,3) and (2,3,4) give
            // [1,2,3,4]. The fourth corner is read only for quads. Contains is a linear scan, so
            // the cost grows with the square of the node count.
            foreach (IFemElement2D elem in femElems)
            {
                if (!areaNodes.Contains(elem.IdNode0))
                {
                    areaNodes.Add(elem.IdNode0);
                }

                if (!areaNodes.Contains(elem.IdNode1))
                {
                    areaNodes.Add(elem.IdNode1);
                }

                if (!areaNodes.Contains(elem.IdNode2))
                {
                    areaNodes.Add(elem.IdNode2);
                }

                if (elem.IsQuad4)
                {
                    if (!areaNodes.Contains(elem.IdNode3))
                        areaNodes.Add(elem.IdNode3);
                }
            }
            return areaNodes;
        }

        /// <summary>
        /// For each pin grid, walks the connected parts as consecutive pairs (i, i+1). For each
        /// fastener it adds a beam from the node left by the previous pair, or from the first
        /// plate's mid-plane on the first pair, into the next plate. With parts P0, P1 and P2 the
        /// pairs are (P0,P1) and (P1,P2). In P1 the fastener gets nodes at mid-plane and a quarter
        /// thickness below and above it, joined by two short beams, and the next pair starts from
        /// the node above. With bore holes enabled, each pair also gets contacts, RBE3 links and a
        /// spring.
        /// </summary>
        public void AddPins(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Sets lastConnectorUid, which spaces the per-pair MapStructuralElem1D keys computed
            // below.
            SetLastConnectorUid(connectionModel);
            // Cleared so the map describes only the pin beams created by this call.
            analysisModel.MapPinElementNodes.Clear();
            foreach (IPinGrid pinGrid in connectionModel.ConnectorGrids.Values.OfType<IPinGrid>())
            {
                IList<IConnector> pins = pinGrid.Fasteners;
                // True only while the first pair is processed; it is cleared after that pair, so
                // later pairs reuse stored nodes instead of creating a first-plate node.
                bool bLastPlate = true;
                // Set on the final pair (i == Count - 2). With only two parts, the single pair is
                // both first and final.
                bool bIsLastPart = false;
                // Properties for the main pin beams come from the grid's first fastener only.
                PhysicalType1D materialConnector = CreateConnectorPropBeamLinear(pins[0], analysisModel);
                (analysisModel as AnalysisModelK2).PhysicalTypes1D.Add(materialConnector);
                // Per connector UniqueId: the node a quarter thickness above the mid-plane of the
                // previous pair's second plate, where the next pair's main beam starts.
                IDictionary<int, AnalysisModel.Node> middleNodeInFirstPlateForCelas = new Dictionary<int, AnalysisModel.Node>();
                // Per connector: the centre node of the current pair's first plate, used as the
                // first spring node.
                IDictionary<int, AnalysisModel.Node> middleNodeInSecondPlateForCelas = new Dictionary<int, AnalysisModel.Node>();
                // Per connector: the centre node of the pair's second plate. It is the second
                // spring node now and becomes the first spring node of the next pair.
                IDictionary<int, AnalysisModel.Node> middleNodeInSecondPlateForCelasOld = new Dictionary<int, AnalysisModel.Node>();
                // Runs Count - 1 times; with fewer than two parts no elements are created for the
                // grid.
                for (int i = 0; i < pinGrid.ConnectedParts.Count - 1; i++)
                {
                    if (i == pinGrid.ConnectedParts.Count - 2) // is last element?
                        bIsLastPart = true;

                    IPlate firstPlate = pinGrid.ConnectedParts[i].Plate;
                    IPlate secondPlate = pinGrid.ConnectedParts[i + 1].Plate;
                    // Uschovat si 3D kontakt plochu mezi plátnama pokud neexistuje

                    if (!ContainsContact(analysisModel, firstPlate, secondPlate))
                        AddContact(analysisModel, firstPlate, secondPlate);

                    // Proto dále pro každý řádek skrutkového spoje bude probíhat:
                    if (pins.Any())
                    {
                        // Matice 3D rotace pro celý řádek spoje
                        Matrix44 matrix3DofFastenerLine = pinGrid.LCS as Matrix44;


                        foreach (IConnector connector in pins)
                        {
                            // Pro skrutku se vytvoří 3D bod ve středu jedné plochy – v śabloně se stodem
                            IPoint3D pinPointFirstPlateMiddle = GetFastenerPointInFastenerAxisAndFirstPlateMiddlePlane(connector, firstPlate, secondPlate, pinGrid);

                            // Tento 3D  bod se protáhne v dané 3D matici po celé tloušťce prvního plátu – v směru druhého plátu
                            // Pro skrutku se vytvoří 3D bod ve středu druhé plochy
                            IPoint3D pinPointSecondPlateMiddle = GetFastenerPointInFastenerAxisAndSecondPlateMiddlePlane(connector, firstPlate, secondPlate, pinGrid);

                            // Pro skrutku se u bodu ve středu první plochy předem zjistí uzel AM mesh pro 1D prvek.
                            // Uzel se přidá do AM pokud neexistuje
                            Node pinBeginNode = null;
                            // The first-plate mid-plane node is made only on the first pair; later
                            // pairs leave pinBeginNode null and start from a stored node.
                            if (bLastPlate) // first plate
                                pinBeginNode = AddAnalysisNode(pinPointFirstPlateMiddle, analysisModel);

                            // Pro skrutku se u pin bodu ve středu druhé plochy  (eventuelně při druhé hraně musíme zajistit aby nám nevznikly 2 stejné body).
                            // Pro skrutku se u bodu ve středu druhé plochy přidá uzel AM mesh pro 1D prvek
                            Node pinEndNode = AddAnalysisNode(pinPointSecondPlateMiddle, analysisModel);

                            Node lastPlateNodeEnd = null;
                            Node lastPlateNodeBegin = null;
                            // Each pair but the last treats the second plate as an inner plate.
                            // With thickness 0.02, nodes are placed 0.005 below and above its
                            // mid-plane point along the grid's local Z.
                            if (!bIsLastPart)
                            {
                                // z bodu pinPointSecondPlateMiddle se 3D transformací  jdeme do bodu LCS směrem dolů o čtvrtinu tloušťku druhé plochy
                                IPoint3D thirdPlateMiddlePointMinus = MovePointPlateQuarterThickMinus(pinPointSecondPlateMiddle, matrix3DofFastenerLine, secondPlate.Thickness);
                                // z bodu pinPointSecondPlateMiddle se 3D transformací  jdeme do bodu LCS směrem nahoru o čtvrtinu tloušťku druhé plochy
                                IPoint3D thirdPlateMiddlePointPlus = MovePointPlateQuarterThickPlus(pinPointSecondPlateMiddle, matrix3DofFastenerLine, secondPlate.Thickness);

                                // V obou bodech jsou predvytvořeny uzly pro AM mesh a v první z nich je i uzel pro 1D prvek nahoře.
                                lastPlateNodeEnd = AddAnalysisNode(thirdPlateMiddlePointMinus, analysisModel);
                                lastPlateNodeBegin = AddAnalysisNode(thirdPlateMiddlePointPlus, analysisModel);
                            }

                            // z obou prdelních bodů se vytvoří jednotlivé 1D prvky dle schematu níže
                            IList<IFemElement1D> pin1D = new List<IFemElement1D>(1);
                            // Bude vytvořen 1D prvek svazku z bodu AM mesh – 1D uzly až do bodu AM mesh – 1D uzel
                            Node pinFirstNode;
                            // If a later pair finds no stored start node for this connector, an
                            // error is logged and pinBeginNode is used instead.
                            if (bLastPlate)
                                pinFirstNode = pinBeginNode;
                            else
                            {
                                if (!middleNodeInFirstPlateForCelas.TryGetValue(connector.UniqueId, out Node pinFirstNodeGet))
                                {
                                    ideaLogger.LogError("Incorrect model for mupliple pins");
                                    pinFirstNode = pinBeginNode;
                                }
                                else
                                    pinFirstNode = pinFirstNodeGet;
                            }


                            Node pinLastNode;
                            // for last hidden plate we must finish pin in center of hidden plate
                            IPoint3D pinPointPrevLastPlate;
                            // last pin is added to previous plate and current plate
                            if (bIsLastPart)
                            {
                                // On the final pair the beam ends at the second plate's mid-plane
                                // node.
                                pinLastNode = pinEndNode;
                                pinPointPrevLastPlate = new Point3D(pinEndNode.X, pinEndNode.Y, pinEndNode.Z); ;
                            }
                            else
                            {
                                // On an inner plate the beam stops a quarter thickness below
                                // mid-plane. The node above is stored, replacing any earlier
                                // entry, as the start for the next pair.
                                pinLastNode = lastPlateNodeEnd;
                                pinPointPrevLastPlate = new Point3D(lastPlateNodeEnd.X, lastPlateNodeEnd.Y, lastPlateNodeEnd.Z);
                                if (middleNodeInFirstPlateForCelas.TryGetValue(connector.UniqueId, out Node pinBeginNodePlateIn2Get))
                                {
                                    middleNodeInFirstPlateForCelas.Remove(connector.UniqueId);
                                    middleNodeInFirstPlateForCelas.Add(connector.UniqueId, lastPlateNodeBegin);
                                }
                                else
                                    middleNodeInFirstPlateForCelas.Add(connector.UniqueId, lastPlateNodeBegin);
                            }

                            // Main pin segment. Its local direction comes from the grid LCS Y
                            // axis, and its ID from lastElemen1DId, which rises by one for each
                            // beam created here.
                            IFemElement1D bolt1D = new FemElement1D(FemElement1DType.BeamWith2NodesAnd6DOFPerNode);
                            bolt1D.ID = lastElemen1DId++;
                            bolt1D.IdBeginNode = pinFirstNode.Id;
                            bolt1D.IdEndNode = pinLastNode.Id;
                            bolt1D.Length = GeomOperation.Distance(pinFirstNode, pinLastNode);
                            bolt1D.IdPhysicalType1D = AddPhysicalTypes1D(materialConnector, analysisModel);
                            bolt1D.DirectionX = matrix3DofFastenerLine.AxisY.DirectionX;
                            bolt1D.DirectionY = matrix3DofFastenerLine.AxisY.DirectionY;
                            bolt1D.DirectionZ = matrix3DofFastenerLine.AxisY.DirectionZ;
                            // nastavit alfa a beta uhel u 1D elementů
                            AnalysisModelOperation.SetPrincipleDirrection(bolt1D, matrix3DofFastenerLine);
                            analysisModel.FemElements1D.Add(bolt1D);
                            pin1D.Add(bolt1D);
                            // Records the end nodes per beam ID. Only main segments are recorded,
                            // not the two short inner-plate beams.
                            analysisModel.MapPinElementNodes.Add((bolt1D as IAnalysisElemBase).ID, (pinFirstNode, pinLastNode));

                            // Bude vytvořen 1D prvek z bodu AM mesh – 1D uzel až do bodu AM mesh – 1D uzel (v šabloně se stodem). 
                            // Do jedné plochy je vytvořen 1 nebo 2 1D prvky:
                            if (!bIsLastPart)
                            {
                                // A. Vytvoří se 1 nebo 2 1D prvky, dle toho zda je v place použit pro FEM mesh frontální nebo diagonální model (z bodu pinPointSecondPlateMiddle   do bodu  thirdPlateMiddlePointMinus )
                                // - pokud se jedná o poslední pin v plátu (pinPointSecondPlateMiddle = pinPointFirstPlateMiddle), tak se vytvoří 2 prvky

                                AnalysisModel.PhysicalType1D materialConnector1 = CreateConnectorPropBeamLinear(pins[0], analysisModel);
                                (analysisModel as AnalysisModelK2).PhysicalTypes1D.Add(materialConnector1);

                                // A second property set, again taken from pins[0], is created per
                                // fastener on an inner plate and used by both short beams. This
                                // first short beam runs from the quarter-below node up to the
                                // mid-plane node, and SetPrincipleDirrection gets null here
                                // instead of the grid matrix.
                                IFemElement1D bolt1D_A = new FemElement1D(FemElement1DType.BeamWith2NodesAnd6DOFPerNode);
                                bolt1D_A.ID = lastElemen1DId++;
                                bolt1D_A.IdBeginNode = lastPlateNodeEnd.Id;
                                bolt1D_A.IdEndNode = pinEndNode.Id;
                                bolt1D_A.Length = GeomOperation.Distance(lastPlateNodeEnd, pinEndNode);
                                bolt1D_A.IdPhysicalType1D = AddPhysicalTypes1D(materialConnector1, analysisModel);
                                bolt1D_A.DirectionX = matrix3DofFastenerLine.AxisY.DirectionX;
                                bolt1D_A.DirectionY = matrix3DofFastenerLine.AxisY.DirectionY;
                                bolt1D_A.DirectionZ = matrix3DofFastenerLine.AxisY.DirectionZ;
                                // nastavit alfa a beta uhel u 1D elementů
                                AnalysisModelOperation.SetPrincipleDirrection(bolt1D_A, null);

                                analysisModel.FemElements1D.Add(bolt1D_A);

                                // - druhý 1D prvek (z bodu  thirdPlateMiddlePointMinus do bodu thirdPlateMiddlePointPlus ) se vytvarí v obou případech
                                IFemElement1D bolt1D_B = new FemElement1D(FemElement1DType.BeamWith2NodesAnd6DOFPerNode);
                                // Short beam from the mid-plane node to the quarter-above node,
                                // where the next pair's main segment begins, so the chain stays
                                // continuous through the plate.
                                bolt1D_B.ID = lastElemen1DId++;
                                bolt1D_B.IdBeginNode = pinEndNode.Id;
                                bolt1D_B.IdEndNode = lastPlateNodeBegin.Id;
                                bolt1D_B.Length = GeomOperation.Distance(pinEndNode, lastPlateNodeBegin);
                                bolt1D_B.IdPhysicalType1D = AddPhysicalTypes1D(materialConnector1, analysisModel);
                                bolt1D_B.DirectionX = matrix3DofFastenerLine.AxisY.DirectionX;
                                bolt1D_B.DirectionY = matrix3DofFastenerLine.AxisY.DirectionY;
                                bolt1D_B.DirectionZ = matrix3DofFastenerLine.AxisY.DirectionZ;
                                // nastavit alfa a beta uhel u 1D elementů
                                AnalysisModelOperation.SetPrincipleDirrection(bolt1D_B, null);

                                analysisModel.FemElements1D.Add(bolt1D_B);
                            }

                            // přidat do analysisModel.MapStructuralElem1D
                            int structElem1DId = connector.UniqueId + i * lastConnectorUid;
                            // The key connector.UniqueId + i * lastConnectorUid gives each pair of
                            // the same connector its own entry: UniqueId 7 with lastConnectorUid
                            // 100 gives 7 on the first pair and 107 on the second. Only the main
                            // segment is listed in pin1D.
                            analysisModel.MapStructuralElem1D.Add(structElem1DId, pin1D);

                            // add connector to mapConnectorElement
                            if (!analysisModel.MapConnectorElement.TryGetValue(connector.UniqueId, out IList<int> elementIds))
                            {
                                // The first pair seen for a connector creates its list; later
                                // pairs append their keys, so the list holds one key per pair.
                                elementIds = new List<int>();
                                analysisModel.MapConnectorElement.Add(connector.UniqueId, elementIds);
                            }

                            elementIds.Add(structElem1DId);

                            // celas elements generation
                            if (analysisModel.MeshSetupData.AddBoreHoles)
                            {
                                // boltRadius is π·d², and the spring stiffness is
                                // E·boltRadius/Length/10e7, where 10e7 equals 1e8. Example: d =
                                // 0.02, E = 2.1e11 and Length = 0.1 give 1.2566e-3, then 2.639e8 /
                                // 0.1 = 2.639e9, and dividing by 1e8 gives about 26.4.
                                double boltRadius = Math.PI* Math.Pow(connector.Properties.Diameter, 2);
                                double stiffness = connector.Properties.E * boltRadius / connector.Length / 10e7;
                                
                                // On the first pair the first plate is tied to the pin. Contacts
                                // and an RBE3 with displacements shown are added at pinBeginNode.
                                // Then a node from AddAnalysisNode at the same mid-plane point
                                // gets its own RBE3 without display and is stored as the first
                                // spring node.
                                if (bLastPlate)
                                {
                                    // good contact points are detected
                                    AddSimpleContactElements(analysisModel, connector.UniqueId, pinBeginNode.Id, firstPlate, internalContactPoints);

                                    SetBoltNodeLCS(analysisModel, pinBeginNode, firstPlate, connector);
                                    IList<Node> pinFirstContactPointsFirstPlate = GetContactNodes(connector.UniqueId, firstPlate, internalContactPoints);
                                    bool bShowFirstDisplacements = true;
                                    // show forces and displacement in pin node position
                                    ConnectPointToMeshUnitRBE3Pin(pinBeginNode, pinFirstContactPointsFirstPlate, bShowFirstDisplacements, analysisModel);

                                    // celas in center
                                    Node pinBeginNodePlateIn2 = AddAnalysisNode(pinPointFirstPlateMiddle, analysisModel);
                                    StoreMiddleNodeInPlateForCelas(middleNodeInSecondPlateForCelas, connector, pinBeginNodePlateIn2);

                                    SetBoltNodeLCS(analysisModel, pinBeginNodePlateIn2, firstPlate, connector);
                                    IList<Node> pinFirstContactPointsFirstPlateIn2 = GetContactNodes(connector.UniqueId, firstPlate, internalContactPoints);
                                    ConnectPointToMeshUnitRBE3Pin(pinBeginNodePlateIn2, pinFirstContactPointsFirstPlateIn2, false, analysisModel);

                                }
                                else
                                {
                                    // Later pairs take the previous pair's second-plate centre
                                    // node as their first spring node. If it is missing, only an
                                    // error is logged, and the first-node entry keeps the value
                                    // from an earlier pair.
                                    if (!middleNodeInSecondPlateForCelasOld.TryGetValue(connector.UniqueId, out Node pinBeginNodePlateIn2))
                                    {
                                        ideaLogger.LogError("Incorrect model for mupliple pins - celas nodes");
                                    }
                                    else
                                        StoreMiddleNodeInPlateForCelas(middleNodeInSecondPlateForCelas, connector, pinBeginNodePlateIn2);
                                }

                                // the same for second node
                                if (bIsLastPart)
                                {
                                    // Final pair: the second plate's centre node is placed at
                                    // pinPointPrevLastPlate, the coordinates of pinEndNode, and
                                    // stored as the second spring node.
                                    AddSimpleContactElements(analysisModel, connector.UniqueId, pinEndNode.Id, secondPlate, internalContactPoints);
                                    SetBoltNodeLCS(analysisModel, pinEndNode, secondPlate, connector);
                                    // celas in center
                                    Node pinBeginNodePlateIn2Last = AddAnalysisNode(pinPointPrevLastPlate, analysisModel);
                                    StoreMiddleNodeInPlateForCelas(middleNodeInSecondPlateForCelasOld, connector, pinBeginNodePlateIn2Last);
                                    SetBoltNodeLCS(analysisModel, pinBeginNodePlateIn2Last, secondPlate, connector);
                                    IList<Node> pinFirstContactPointsFirstPlateIn2 = GetContactNodes(connector.UniqueId, secondPlate, internalContactPoints);
                                    ConnectPointToMeshUnitRBE3Pin(pinBeginNodePlateIn2Last, pinFirstContactPointsFirstPlateIn2, false, analysisModel);
                                }
                                else
                                {
                                    // Inner plate: the centre node is placed at the second plate's
                                    // mid-plane point. Storing it in the Old map also hands it to
                                    // the next pair as its first spring node.
                                    AddSimpleContactElements(analysisModel, connector.UniqueId, pinEndNode.Id, secondPlate, internalContactPoints);
                                    SetBoltNodeLCS(analysisModel, pinEndNode, secondPlate, connector);
                                    // celas in center
                                    Node pinBeginNodePlateIn2Last = AddAnalysisNode(pinPointSecondPlateMiddle, analysisModel);
                                    StoreMiddleNodeInPlateForCelas(middleNodeInSecondPlateForCelasOld, connector, pinBeginNodePlateIn2Last);
                                    SetBoltNodeLCS(analysisModel, pinBeginNodePlateIn2Last, secondPlate, connector);
                                    IList<Node> pinFirstContactPointsFirstPlateIn2 = GetContactNodes(connector.UniqueId, secondPlate, internalContactPoints);
                                    ConnectPointToMeshUnitRBE3Pin(pinBeginNodePlateIn2Last, pinFirstContactPointsFirstPlateIn2, false, analysisModel);
                                }
                                (Node pinNodeOne, Node pinNodeTwo) = GetCelasNodesAccToConnector(middleNodeInSecondPlateForCelas, middleNodeInSecondPlateForCelasOld, connector);
                                // One spring per connector and pair joins the two plate centre
                                // nodes with the stiffness computed above; the last argument 3 is
                                // passed through unchanged.
                                AddSpring(analysisModel, pinNodeOne.Id, pinNodeTwo.Id, stiffness, 3);
                            }

                        }
                        // Cleared after the first pair with fasteners, so each later pair uses the
                        // stored chain nodes.
                        bLastPlate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up both spring nodes by connector UniqueId. A missing entry is logged with its
        /// dictionary and ID, and null is returned in that slot.
        /// </summary>
        private (Node, Node) GetCelasNodesAccToConnector(IDictionary<int, AnalysisModel.Node> middleNodeInFirstPlateForCelas, IDictionary<int, AnalysisModel.Node> middleNodeInSecondPlateForCelas, IConnector connector)
        {
            Node pinNodeOne;
            if (middleNodeInFirstPlateForCelas.TryGetValue(connector.UniqueId, out Node pinNodeOneGet))
            {
                pinNodeOne = pinNodeOneGet;
            }
            else
            {
                pinNodeOne = null;
                ideaLogger.LogError("Incorrect node for celas in pins {middleNodeInFirstPlateForCelas}, {connectorUniqueId}", middleNodeInFirstPlateForCelas, connector.UniqueId);
            }
            Node pinNodeTwo;
            if (middleNodeInSecondPlateForCelas.TryGetValue(connector.UniqueId, out Node pinNodeTwoGet))
            {
                pinNodeTwo = pinNodeTwoGet;
            }
            else
            {
                pinNodeTwo = null;
                ideaLogger.LogError("Incorrect node for celas in pins {middleNodeInSecondPlateForCelas}, {connectorUniqueId}", middleNodeInSecondPlateForCelas, connector.UniqueId);
            }

            return (pinNodeOne, pinNodeTwo);
        }

        /// <summary>
        /// Stores the node for the connector, replacing any earlier entry; this has the same effect
        /// as assigning through the indexer.
        /// </summary>
        private void StoreMiddleNodeInPlateForCelas(IDictionary<int, AnalysisModel.Node> middleNodeInPlateForCelas, IConnector connector, AnalysisModel.Node nodeForAxiaxlStiffCatch)
        {
            if (middleNodeInPlateForCelas.TryGetValue(connector.UniqueId, out Node pinBeginNodePlateIn2Get))
            {
                middleNodeInPlateForCelas.Remove(connector.UniqueId);
                middleNodeInPlateForCelas.Add(connector.UniqueId, nodeForAxiaxlStiffCatch);
            }
            else
                middleNodeInPlateForCelas.Add(connector.UniqueId, nodeForAxiaxlStiffCatch);
        }

        /// <summary>
        /// Moves a point a quarter of the plate thickness along the grid's local +Z: transform to
        /// the grid LCS, add t/4 to Z, then transform back. With t = 0.02 the shift is 0.005.
        /// </summary>
        private IPoint3D MovePointPlateQuarterThickPlus(IPoint3D pt, IMatrix44 gridLcs, double plateThick)
        {
            IPoint3D ptLCS = gridLcs.TransformToLCS(pt);
            ptLCS.Z = ptLCS.Z + plateThick / 4;
            return gridLcs.TransformToGCS(ptLCS);
        }

        /// <summary>
        /// Same steps as the Plus variant, but subtracts t/4 from local Z.
        /// </summary>
        private IPoint3D MovePointPlateQuarterThickMinus(IPoint3D pt, IMatrix44 gridLcs, double plateThick)
        {
            IPoint3D ptLCS = gridLcs.TransformToLCS(pt);
            ptLCS.Z = ptLCS.Z - plateThick / 4;
            return gridLcs.TransformToGCS(ptLCS);
        }

        /// <summary>
        /// rods elements for weld mpc
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="weld"></param>
        public void AddRodElemetsWeldsMpc(IAnalysisModel analysisModel, IWeld weld)
        {
            // Ties each rod node of the welded beam to the plate mesh with an RBE3 weighted by a
            // line load. A load of intensity 1.0 / width is applied on the plate across the rod
            // node, and the resulting nodal forces become the weights. Needs at least two rod
            // elements and a mapped plate mesh. Rod nodes already coupled by an earlier call are
            // skipped through the drivedPoints field.
            IConnectedBeam ebeam = null;
            IPlate plate = null;

            // get one ConnectedBeam and Plate object from IWeld 
            bool getParts = AnalysisModelCreatorOperations.GetRODparts(weld, ref ebeam, ref plate);
            // Returns without changes when the weld yields no beam and plate.
            if (!getParts)
                return;

            // ro is the larger section dimension. Together with acl, the weld size floored at
            // 0.002, it sets the load width below.
            double ro = Math.Max(ebeam.CrossSection.Bounds.Height, ebeam.CrossSection.Bounds.Width);

            // after 3.6 both sides has same size
            double acl = Math.Max(0.002, weld.Size);

            // Unit total force; dividing it by the load width gives the line-load intensity.
            double reactForce = 1.0;

            IList<IPoint3D> drivedPoints = new List<IPoint3D>();

            // A new local list is registered only when the weld has no entry yet; the rod nodes
            // handled below are added to this local list.
            if (!analysisModel.MapWeldPoints.ContainsKey(weld.UniqueId))
                analysisModel.MapWeldPoints.Add(weld.UniqueId, drivedPoints);

            IList<IFemElement1D> femElem1ds;
            if (analysisModel.MapStructuralElem1D.TryGetValue(AnalysisModelOperation.StructRodId(ebeam.Id), out femElem1ds))
            {   // some RODel exist
                // Two rod nodes are needed to build the rod LCS. It is built from the first two
                // rod nodes and a point one unit along the plate's local Z from the first node.
                if (femElem1ds.Count >= 2)
                {
                    // ?Vybere pary bodů rodu s reakcí v přislušné rovině
                    IList<IPoint3D> rodNodes = AnalysisModelCreatorOperations.GetRodNodes(analysisModel, femElem1ds);
                    // ?Matice 3D rotace pro rovinu Plate
                    Matrix44 matrixPlate = GeomOperation.MatrixRegion(plate.Geometry);
                    // ?vyjadří bod rodu v GCS
                    IPoint3D rodNodeFirstInGcs = new Matrix44(matrixPlate)
                    {
                        Origin = rodNodes[0]
                    }.TransformToGCS(new Point3D(0, 0, 1));
                    // ?LCS rodu
                    Matrix44 rodLCS = GeomOperation.GetLCSMatrix(rodNodes[0], rodNodes[1], rodNodeFirstInGcs, Plane.Zx) as Matrix44;

                    // Vyber uzlů
                    IList<IFemElement2D> femElems = null;

                    if (analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out femElems))
                    {
                        IList<IPoint3D> nodes = GetRegionNodes(analysisModel, femElems);

                        // The load helper works on the plate's region nodes, transformed by
                        // CreateTransformedNodesForRegion, together with the plate's elements.
                        // Loads are applied only when its error count is zero.
                        AnalysisFreeLoad freeLoad = new AnalysisFreeLoad(CreateTransformedNodesForRegion(nodes, plate.Geometry), femElems, 2);

                        if (freeLoad.GetErrNum() == 0)
                        {
                            // Load width is twice acl / 0.707 plus ro. With weld size 0.005 and ro
                            // 0.2: 2 · 0.00707 + 0.2 = 0.21414, so FlMagP = 1 / 0.21414 ≈ 4.67.
                            double userFTRHS_MPC = 2 * (acl / 0.707) + ro;

                            double FlMagP = reactForce / userFTRHS_MPC;

                            for (int i = 0; i < rodNodes.Count; i++)
                            {
                                IPoint3D point = rodNodes[i];

                                // Skips points already coupled by any earlier weld. The field
                                // holds IDs and is filled only after a coupling succeeds, so a
                                // failed point can be tried again by a later weld.
                                if (!this.drivedPoints.Contains((point as IModelItem).Id))
                                {
                                    // Each point that passes the check goes into the weld's local
                                    // list, whether or not its coupling succeeds.
                                    drivedPoints.Add(point);
                                    // ?nastavení uzlu jako ořezvátka ? Obrození LCS rodu 
                                    rodLCS.Origin = point;
                                    // ?2 body na hranách rouru v rovinně rodu v GCS
                                    IPoint3D pointDelta = rodLCS.TransformToGCS(new Point3D(0, userFTRHS_MPC * 0.5, 0));
                                    // Ends of the load line lie half the width on each side of the
                                    // rod node along rodLCS Y, after the shared rodLCS origin is
                                    // moved to that node. They are then expressed in the plate LCS
                                    // for the load helper.
                                    IPoint3D pointDelta2 = rodLCS.TransformToGCS(new Point3D(0, -userFTRHS_MPC * 0.5, 0));
                                    // ?Matice globálního souřadnicového systému rodu p1 and p2  Vyjádření vektoru p1, p2 v LCS rodu
                                    IPoint3D lcsP1 = matrixPlate.TransformToLCS(pointDelta);
                                    IPoint3D lcsP2 = matrixPlate.TransformToLCS(pointDelta2);

                                    freeLoad.AddLineLoad(lcsP1, lcsP2, FlMagP, FlMagP, 2);
                                    // Nodal forces produced by the line load; an empty result
                                    // leaves the point uncoupled and out of the field.
                                    IList<ForceInNode> forcesInNodesX = freeLoad.GetAnalysedLoad(2, 0.001);

                                    if (forcesInNodesX.Count > 0)
                                    {
                                        FixWeights(forcesInNodesX);
                                        // Only a successful RBE3 marks the point as driven and
                                        // records its dependencies on the loaded nodes.
                                        if (CreateRbe3Refg123456_Refc123_1nodeRefc123456(point, forcesInNodesX, analysisModel))
                                        {
                                            this.drivedPoints.Add((point as IModelItem).Id);
                                            SetDependencies((point as IModelItem).Id, forcesInNodesX);
                                        }
                                    }

                                    // Clears the load before the next rod node, so forces from
                                    // earlier lines do not add to it.
                                    freeLoad.ResetAll(2);
                                }
                            }
                        }
                        // Memory is released once per plate mesh, including when the error count
                        // was non-zero.
                        freeLoad.ReleaseMem();
                    }
                }
            }
        }
    }
}
