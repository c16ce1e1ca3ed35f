/*
 * Converts the anchor grids of a connection model into finite-element parts of an analysis model:
 * nodes, bush and beam elements, their property records, plate contacts, RBE3 links to plate
 * meshes and fixed supports. AddAnchors routes each anchor grid by its number of connected parts.
 * A grid with several parts first gets a chain of bush elements between each pair of neighbouring
 * plates in AddAnchorElements. That method then hands the fastener nodes of the last plate to
 * AddAnchorToBlock. AddAnchorToBlock picks a gap variant (bush, beam, bush) or a no-gap variant
 * (one bush) and fixes the block-side nodes. The counters lastPropertyId, lastElemen1DId and
 * lastConnectorUid grow as items are added, and both MapStructuralElem1D and MapConnectorElement
 * record which element groups belong to each fastener.
 */
using AnalysisModel;
using AnalysisModelCreatorConnection;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using CI.Material;
using CI.StructuralElements;
using WelmeVan;
using SyneLin.Connections;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.AppErrorHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.BasicTypes;
using PrideZa.Diagnostics;


namespace AnalysisModelCreator
{
    public class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        private int maxNodeId;

        private HashSet<Node> supportedPointsFullFix;

        private HashSet<Node> supportedPointsFreeX;

        private HashSet<Node> supportedPointsFreeZ;

        private HashSet<Node> supportedPointsFixRxRyRz;

        private HashSet<Node> supportedPointsFixZRxRy;

        private HashSet<Node> supportedPointsFixYRxRz;

        private HashSet<Node> supportedPointsAll;

        private IList<int> drivedPoints;

        private IList<int> drivedPointsRbe3;

        private IList<int> drivedPointsRbe2;

        private IDictionary<int, IList<int>> mpcDepencines;

        private IDictionary<IRegion3D, IDictionary<RefinePoint, IList<IPoint3D>>> plateHoleShearElements;

        private IDictionary<int, Matrix44> nodeLcss;

        private IDictionary<Node, IConnectedBeam> refPointBeams;

        private IDictionary<int, double> platesElemSize;

        private ICodeBridge codeBridge;

        private IDictionary<int, System.Tuple<GALVENO.StructModel.Libraries.Material.IMaterial, DissipativeZoneSetting>> listCapacityMat;

        private IConnectionModel connectionModel;

        private IDictionary<int, GALVENO.StructModel.Libraries.Material.IMaterial> mapMaterialsAdp;

        private IDictionary<int, MaterialIso> mapMaterialsWld;

        private IDictionary<IMaterialNonlinearity, GALVENO.StructModel.Libraries.Material.IMatSteel> mapMatNelWithMatSteel;

        /// <summary>
        /// keep info which rigid plate can be replaced with rigid body RBE2
        /// </summary>
        private IDictionary<int, Rbe2> mapRigidPlateBeamWithRbe2;

        /// <summary>
        /// When set, the no-gap anchor end node goes to local Z 0.001 instead of plate thickness
        /// plus half the diameter, which makes the bush element very short.
        /// </summary>
        private bool tensionCancelled;

        /// <summary>
        /// Offset added to fastener unique ids to form extra element-group keys.
        /// SetLastConnectorUid sets it before the anchor methods build those keys.
        /// </summary>
        private int lastConnectorUid;

        private IDictionary<int, IList<System.Tuple<Node, Node>>> weldPairedRbe3RefPoints;

        private List<Node> pairedRbe3RefPoints1;

        private List<Node> pairedRbe3RefPoints2;

        private readonly SyneLin.ConnectionCalculator.FireDesign.IFireDesignService fireDesignService;

        private readonly ConModeler.ConnectionPlugIn.IConnectionSetup connectionSetup;

        private readonly IConnectionHeaderDataCodeBase headerDataCodeBase;

        private IDictionary<IPlate, double> mapCalculatedFdPlatesTempr;

        private IList<IFemElement1D> eigbIgnoreList;

        protected IList<IPlate> rigidBoltPlates;

        private IList<int> matIdsForHss;

        /// <summary>
        /// Read by AddSimpleContactElements and GetContactNodes when bore holes are meshed around
        /// fasteners.
        /// </summary>
        protected IDictionary<int, IDictionary<IPlate, IList<IList<IPoint3D>>>> internalContactPoints;


        // key is mesh region unique id, value is specified size to generate mesh 
        private IDictionary<int, double> plateRegionElementSizes;

        private Dictionary<int, Vector3D> mappedTranslationWelds;
        
        private void AddAnchors(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Only anchor grids are handled here, and other connector grid types are skipped by
            // OfType.
            foreach (var grid in connectionModel.ConnectorGrids.Values.OfType<IAnchorGrid>())
            {
                // With a single connected part there are no plate pairs to link, so the grid goes
                // straight to the block step with null plate nodes and new nodes are made at the
                // base plate.
                if (grid.ConnectedParts.Count == 1)
                {
                    //anchor anchore concrete
                    AddAnchorToBlock(grid, analysisModel, null);
                }
                else
                {
                    // AddAnchorElements ends with its own call to AddAnchorToBlock, passing the
                    // nodes of the last plate.
                    AddAnchorElements(grid, analysisModel);
                }
            }
        }

        /// <summary>
        /// Walks the neighbouring pairs of connected parts (i, i+1). For example, 3 parts give the
        /// pairs (0,1) and (1,2). For every fastener, each pair gets one CBush between a node
        /// projected onto plate i and a node projected onto plate i+1. The nodes made on plate i+1
        /// become the start nodes of the next pair, so the chain stays continuous through all
        /// plates down to the block.
        /// </summary>
        private void AddAnchorElements(IAnchorGrid grid, IAnalysisModel analysisModel)
        {
            // Refreshes the offset used in connectorId below, so keys for later pairs do not
            // collide with plain fastener ids.
            SetLastConnectorUid(connectionModel);

            IList<IConnector> nonSymConnectors = grid.Fasteners;
            // Stays false in this method, so the bore-hole branch runs whenever AddBoreHoles is
            // set, and the batch RBE3 fallback runs only when it is not.
            bool IsConector = false;
            // Both dictionaries are keyed by fastener unique id. boltNodesPlate holds the nodes on
            // the current "next" plate, and boltNodesPrev holds the nodes of the pair before.
            IDictionary<int, Node> boltNodesPrev = new Dictionary<int, Node>(nonSymConnectors.Count);
            IDictionary<int, Node> boltNodesPlate = new Dictionary<int, Node>(nonSymConnectors.Count);

            // True only for the first pair. Later pairs' first plate already got its contact
            // elements as the "next" plate of the pair before.
            bool first = true;
            for (int i = 0; i < grid.ConnectedParts.Count - 1; i++)
            {
                // Only the first pair links its first plate with the RBE3 flag set.
                bool linkWithPrev = i == 0;
                bool linkNext = false;
                // Only the last pair may link its second plate, and only when the grid has a gap.
                if (i == (grid.ConnectedParts.Count - 2))
                {
                    linkNext = GapAvailable(grid);
                }
                IPlate basePlateprev = grid.ConnectedParts[i].Plate as IPlate;
                IPlate basePlateNext = grid.ConnectedParts[i + 1].Plate as IPlate;

                double thickness = 0.0;
                double fu = 0.0;

                // The weaker plate is picked by fu times thickness and sets the bearing values of
                // the property. For example, 10 mm at 360 gives 3600 and 8 mm at 510 gives 4080,
                // so thickness 10 and fu 360 are used. A tie picks the next plate.
                double fu_BasePlate = AnalysisModelCreatorOperations.GetMaterialFu(basePlateprev.Material, basePlateprev.Thickness);
                double fu_ConneBasePlate = AnalysisModelCreatorOperations.GetMaterialFu(basePlateNext.Material, basePlateNext.Thickness);
                double Confu_BasePlate = fu_BasePlate * basePlateprev.Thickness;
                double Confu_ConneBasePlate = fu_ConneBasePlate * basePlateNext.Thickness;

                if (Confu_BasePlate < Confu_ConneBasePlate)
                {
                    thickness = basePlateprev.Thickness;
                    fu = fu_BasePlate;
                }
                else
                {
                    thickness = basePlateNext.Thickness;
                    fu = fu_ConneBasePlate;
                }

                // Checked first so that plates shared by several grids get one contact only.
                if (!ContainsContact(analysisModel, basePlateprev, basePlateNext))
                {
                    AddContact(analysisModel, basePlateprev, basePlateNext);
                }
                // Without fasteners only the contact is added. No property, nodes or elements are
                // made, and boltNodesPlate keeps its old content.
                if (nonSymConnectors.Any())
                {
                    IDictionary<Node, double> grid1NodesWithThickness = new Dictionary<Node, double>(nonSymConnectors.Count);
                    IDictionary<Node, double> grid2NodesWithThickness = new Dictionary<Node, double>(nonSymConnectors.Count);
                    bool shearDiam = true;
                    // One property, built from the first fastener, is shared by every fastener of
                    // the grid.
                    IPBush20 propBush20 = CreateBoltPropAnchor(lastPropertyId, nonSymConnectors[0], grid, shearDiam, thickness, fu, analysisModel.MeshSetupData.DecreasingFtrd);
                    UpdateMaterialProperty(propBush20, nonSymConnectors[0]);
                    analysisModel.PBushs20.Add(propBush20);
                    // The id has been used by propBush20, so the counter moves on for the next
                    // property.
                    lastPropertyId++;

                    // Shifts the nodes of the last pair into boltNodesPrev so they can be reused
                    // as start nodes below.
                    boltNodesPrev = boltNodesPlate;
                    boltNodesPlate = new Dictionary<int, Node>(nonSymConnectors.Count);

                    // The Y axis of this matrix sets the orientation vector of each CBush.
                    Matrix44 xDirMatrix = grid.LCS as Matrix44;

                    foreach (IConnector boltspoint in nonSymConnectors)
                    {
                        // The 2D position in the grid is lifted to Z 0 in grid LCS and turned into
                        // a global point, which is copied for the two plates.
                        Point boltlocalPos = boltspoint.PositionInGrid;
                        Point3D loc = new Point3D(boltlocalPos.X, boltlocalPos.Y, 0);
                        IPoint3D local = grid.LCS.TransformToGCS(loc);
                        IPoint3D glob1 = new Point3D(local.X, local.Y, local.Z);
                        IPoint3D glob2 = new Point3D(local.X, local.Y, local.Z);
                        // Zeroing local Z projects the point onto the plate's plane. For example,
                        // local (20, 30, 7) becomes (20, 30, 0) before going back to global.
                        IPoint3D loc1 = basePlateprev.LCS.TransformToLCS(glob1);
                        loc1.Z = 0.0;
                        glob1 = basePlateprev.LCS.TransformToGCS(loc1);
                        IPoint3D loc2 = basePlateNext.LCS.TransformToLCS(glob2);
                        loc2.Z = 0.0;
                        IPoint3D glob_anc = basePlateNext.LCS.TransformToGCS(loc2);
                        // Half of the contact diameter is stored with each node for the batch RBE3
                        // link.
                        double schearradius = boltspoint.Properties.ConnectorContactDiameter * 0.5;
                        Node n1 = null;
                        // Reusing the node from the pair before joins this bush to the one below.
                        // For the first pair the dictionary is empty, so a new node is made.
                        if (!boltNodesPrev.TryGetValue(((IConnectionPart)boltspoint).UniqueId, out n1))
                            n1 = AddAnalysisNode(glob1, analysisModel);
                        grid1NodesWithThickness.Add(n1, schearradius);

                        Node n2 = AddAnalysisNode(glob_anc, analysisModel);
                        grid2NodesWithThickness.Add(n2, schearradius);
                        // Dictionary.Add throws ArgumentException if two fasteners share a unique
                        // id.
                        boltNodesPlate.Add(((IConnectionPart)boltspoint).UniqueId, n2);

                        IFemElement1D ceb = new CBush();
                        ceb.IdBeginNode = n1.Id;
                        ceb.IdEndNode = n2.Id;
                        ceb.ID = lastElemen1DId++;
                        ceb.DirectionX = xDirMatrix.AxisY.DirectionX;
                        ceb.DirectionY = xDirMatrix.AxisY.DirectionY;
                        ceb.DirectionZ = xDirMatrix.AxisY.DirectionZ;
                        ceb.IdPhysicalType1D = propBush20.ID;
                        // The length is the actual distance between the two projected nodes, which
                        // is zero if both plates lie in the same plane.
                        ceb.Length = GeomOperation.Distance(n1, n2);

                        AnalysisModelOperation.SetPrincipleDirrection(ceb);

                        analysisModel.CBushs.Add(ceb);

                        IList<IFemElement1D> fel1D = new List<IFemElement1D>(1);
                        fel1D.Add(ceb);
                        // Gives each pair its own key for the same fastener. For example, uid 7
                        // with offset 100 gives 107 for i = 0 and 207 for i = 1.
                        int connectorId = ((IConnectionPart)boltspoint).UniqueId + (i + 1) * this.lastConnectorUid;
                        analysisModel.MapStructuralElem1D.Add(connectorId, fel1D);
                        IList<int> elements;
                        // MapConnectorElement collects every element-group key of one fastener
                        // across all pairs.
                        if (!analysisModel.MapConnectorElement.TryGetValue(((IConnectionPart)boltspoint).UniqueId, out elements))
                        {
                            elements = new List<int>();
                            analysisModel.MapConnectorElement.Add(((IConnectionPart)boltspoint).UniqueId, elements);
                        }
                        elements.Add(connectorId);
                        //
                        // Add simple contact elements
                        //
                        if (this.meshSetup.AddBoreHoles && !IsConector)
                        {

                            // The first plate's bore hole is meshed only for the first pair, and
                            // later pairs reuse its nodes.
                            if (first)
                            {
                                // The id returned by ReconnectSlottedProperty is passed to
                                // AddSimpleContactElements in the slot where the next-plate call
                                // passes n2.Id.
                                var newPropId = ReconnectSlottedProperty(analysisModel, boltspoint, n1, basePlateprev);
                                AddSimpleContactElements(analysisModel, ((IConnectionPart)boltspoint).UniqueId, newPropId, basePlateprev, internalContactPoints);
                                SetBoltNodeLCS(analysisModel, n1, basePlateprev, boltspoint);
                                IList<Node> nodes1 = this.GetContactNodes(((IConnectionPart)boltspoint).UniqueId, basePlateprev, internalContactPoints);
                                CoonectPointToMeshUnitRBE3(n1, nodes1, linkWithPrev, boltspoint.Properties.SizeFactor > 0, IsConector, analysisModel);
                            }

                            AddSimpleContactElements(analysisModel, ((IConnectionPart)boltspoint).UniqueId, n2.Id, basePlateNext, internalContactPoints);
                            SetBoltNodeLCS(analysisModel, n2, basePlateNext, null);
                            IList<Node> nodes2 = this.GetContactNodes(((IConnectionPart)boltspoint).UniqueId, basePlateNext, internalContactPoints);
                            CoonectPointToMeshUnitRBE3(n2, nodes2, linkNext, false, IsConector, analysisModel);
                        }
                    };

                    // When bore holes are not meshed, all nodes of each plate are tied to its mesh
                    // in one batch, using their stored radii.
                    if (!this.meshSetup.AddBoreHoles || IsConector)
                    {
                        CoonectPointToMeshRBE3(grid1NodesWithThickness, basePlateprev, linkWithPrev, BoltShearType.Hole, analysisModel);
                        CoonectPointToMeshRBE3(grid2NodesWithThickness, basePlateNext, linkNext, BoltShearType.Hole, analysisModel);
                    }
                }
                // Cleared after the first pair even when it has no fasteners.
                first = false;

            }
            // Passes the last plate's nodes, or an empty dictionary when no pair ran. Because the
            // dictionary is not null, the block step reuses these nodes and sets its own link flag
            // false.
            AddAnchorToBlock(grid, analysisModel, boltNodesPlate);

        }

        private void AddAnchorToBlock(IAnchorGrid grid, IAnalysisModel analysisModel, IDictionary<int, Node> boltNodesPlate)
        {
            // Null boltNodesPlate means no plate chain came before, so fresh nodes are made on the
            // base plate.
            if (GapAvailable(grid))
            {
                AddAnchorToBlockGap(grid, analysisModel, boltNodesPlate);
                return;
            }
            AddAnchorToBlockNoGap(grid, analysisModel, boltNodesPlate);

          
        }

        /// <summary>
        /// Adds one bush per fastener, from a node on the base plate to a node raised along the
        /// grid's local Z, and fully fixes the raised nodes. Nothing is added without fasteners or
        /// without a concrete block.
        /// </summary>
        private void AddAnchorToBlockNoGap(IAnchorGrid grid, IAnalysisModel analysisModel, IDictionary<int, Node> boltNodesPlate)
        {
            IList<IConnector> nonSymBolts = grid.Fasteners;

            if (nonSymBolts.Any())
            {
                var basePlate = AnalysisModelCreatorOperations.AnchorBasePlate(grid);
                bool shearDiam = false;
                // Stays 0 here, unlike in the gap variant where a contact plate can add to it.
                double basePlatethickness = 0.0;
                if (grid.ConcreteBlock != null)
                {
                    // A shear lug makes the property use the shear diameter, and otherwise it is
                    // off.
                    if (grid.ShearForceTransfer == ShearForceTransferMethods.ShearLug)
                    {
                        shearDiam = true;
                    }
                    IDictionary<Node, double> boltNodesBase = new Dictionary<Node, double>(nonSymBolts.Count);
                    HashSet<Node> boltNodesBlock = new HashSet<Node>(nonSymBolts.Count);
                    int boltPropId = 0;
                    double fu_BasePlate = AnalysisModelCreatorOperations.GetMaterialFu(basePlate.Material, basePlate.Thickness);

                    IPBush20 propBush20 = CreateBoltPropAnchor(lastPropertyId, nonSymBolts[0], grid, shearDiam, basePlate.Thickness, fu_BasePlate, analysisModel.MeshSetupData.DecreasingFtrd);
                    UpdateMaterialProperty(propBush20, nonSymBolts[0]);

                    analysisModel.PBushs20.Add(propBush20);
                    lastPropertyId++;
                    boltPropId = propBush20.ID;
                    // A copy of the grid LCS is moved to the base plate origin so that local Z is
                    // measured from that plate.
                    Matrix44 xDirMatrix = new Matrix44(grid.LCS);
                    xDirMatrix.Origin = basePlate.LCS.Origin;
                    foreach (IConnector boltspoint in nonSymBolts)
                    {
                        Point boltlocalPos = boltspoint.PositionInGrid;
                        Point3D loc = new Point3D(boltlocalPos.X, boltlocalPos.Y, 0);
                        IPoint3D local = grid.LCS.TransformToGCS(loc);
                        IPoint3D glob1 = new Point3D(local.X, local.Y, local.Z);
                        IPoint3D glob2 = new Point3D(local.X, local.Y, local.Z);
                        double schearradius = boltspoint.Properties.ConnectorContactDiameter * 0.5;
                        Node n1 = null;
                        // Without prior plate nodes a new node is made. Otherwise the node from
                        // AddAnchorElements is reused, or a new one is made if that fastener has
                        // none.
                        if (boltNodesPlate == null)
                        {
                            n1 = AddAnalysisNode(glob1, analysisModel);
                            boltNodesBase.Add(n1, schearradius);
                        }
                        else
                        {
                            if (!boltNodesPlate.TryGetValue(((IConnectionPart)boltspoint).UniqueId, out n1))
                                n1 = AddAnalysisNode(glob1, analysisModel);
                            boltNodesBase.Add(n1, schearradius);

                        }


                        IPoint3D loc2 = xDirMatrix.TransformToLCS(glob2);
                        // For example, a 20 mm plate with a 24 mm anchor gives 20 + 0 + 12 = 32
                        // above the base plate origin.
                        loc2.Z = basePlate.Thickness + basePlatethickness + boltspoint.Properties.Diameter * 0.5;

                        if (this.tensionCancelled)
                        {
                            loc2.Z = 0.001;
                        }
                        IPoint3D glob_anc = xDirMatrix.TransformToGCS(loc2);

                        Node n2 = AddAnalysisNode(glob_anc, analysisModel);
                        boltNodesBlock.Add(n2);

                        IFemElement1D bolt = AddBoltFemElementBush(0.5, n1, n2, xDirMatrix, boltPropId, analysisModel);
                        IList<IFemElement1D> Fel1DTpo = new List<IFemElement1D>(1);
                        Fel1DTpo.Add(bolt);
                        // Keyed by the plain fastener uid, while AddAnchorElements keys by uid
                        // plus an offset, so the two groups sit side by side.
                        analysisModel.MapStructuralElem1D.Add(((IConnectionPart)boltspoint).UniqueId, Fel1DTpo);
                        IList<int> connList;
                        if (!analysisModel.MapConnectorElement.TryGetValue(((IConnectionPart)boltspoint).UniqueId, out connList))
                        {
                            connList = new List<int>();
                            analysisModel.MapConnectorElement.Add(((IConnectionPart)boltspoint).UniqueId, connList);
                        }
                        connList.Add(((IConnectionPart)boltspoint).UniqueId);

                        //
                        // Add simple contact elements
                        //
                        if (this.meshSetup.AddBoreHoles)
                        {
                            var newPropId = ReconnectSlottedProperty(analysisModel, boltspoint, n1, basePlate);
                            AddSimpleContactElements(analysisModel, ((IConnectionPart)boltspoint).UniqueId, newPropId, basePlate, internalContactPoints);
                            SetBoltNodeLCS(analysisModel, n1, basePlate, null);
                            // The unit RBE3 around the bore hole is added only when SizeFactor
                            // exceeds 1.
                            if (boltspoint.Properties.SizeFactor > 1)
                            {
                                IList<Node> nodes1 = this.GetContactNodes(((IConnectionPart)boltspoint).UniqueId, basePlate, internalContactPoints);
                                CoonectPointToMeshUnitRBE3(n1, nodes1, true, true, false, analysisModel);
                            }
                        }
                    };
                    // True only for a single-part grid, where the base plate was not linked by an
                    // earlier pair.
                    bool linkNext = boltNodesPlate == null;
                    CoonectPointToMeshRBE3(boltNodesBase, basePlate, linkNext, BoltShearType.Hole, analysisModel);
                    // Fixing the block-side ends makes the bushes carry the anchor forces into
                    // supports.
                    ConnectSpcFullFix(boltNodesBlock, analysisModel, 1);

                }

            }
        }

        /// <summary>
        /// Builds a chain per fastener: a bush from the base plate node n1 to ten1, a linear beam
        /// from ten1 to ten2, and a bush from ten2 to n2. ten1 and ten2 lie at 10 % and 90 % of the
        /// way from n1 to n2, and only n2 is fully fixed.
        /// </summary>
        private void AddAnchorToBlockGap(IAnchorGrid grid, IAnalysisModel analysisModel, IDictionary<int, Node> boltNodesPlate)
        {
            IList<IConnector> nonSymBolts = grid.Fasteners;

            // Sets the offset used for connectorId below.
            SetLastConnectorUid(this.connectionModel);
            if (nonSymBolts.Any())
            {
                IPlate basePlate = AnalysisModelCreatorOperations.AnchorBasePlate(grid);
                double basePlatethickness = 0.0;
                if (grid.ConcreteBlock != null)
                {
                    // Extra height for a U-shaped or separate contact plate is counted only with a
                    // shear lug.
                    if (grid.ShearForceTransfer == ShearForceTransferMethods.ShearLug)
                    {
                        if (grid.BasePlateContact != null)
                        {
                            if (grid.BasePlateContact.Type == BasePlateContactType.UShaped || grid.BasePlateContact.Type == BasePlateContactType.SeparatePlate)
                            {
                                basePlatethickness = grid.BasePlateContact.Thickness;
                            }
                        }
                    }
                    IDictionary<Node, double> boltNodesBase = new Dictionary<Node, double>(nonSymBolts.Count);
                    HashSet<Node> boltNodesBlock = new HashSet<Node>(nonSymBolts.Count);

                    double fu_BasePlate = AnalysisModelCreatorOperations.GetMaterialFu(basePlate.Material, basePlate.Thickness);
                    // One PBush21 and one beam property are built from the first fastener and
                    // shared by all fasteners.
                    IPBush21 propBush21 = CreateBoltPropAnchorGap(lastPropertyId, nonSymBolts[0], grid, true, basePlate.Thickness, fu_BasePlate, analysisModel.MeshSetupData.DecreasingFtrd);
                    analysisModel.PBushs21.Add(propBush21);


                    lastPropertyId++;

                    PhysicalType1D proTp01DBeamLinear = CreateConnectorPropBeamLinear(nonSymBolts[0], analysisModel);

                    (analysisModel as AnalysisModelK2).PhysicalTypes1D.Add(proTp01DBeamLinear);

                    Matrix44 xDirMatrix = new Matrix44(grid.LCS);
                    xDirMatrix.Origin = basePlate.LCS.Origin;
                    foreach (IConnector boltspoint in nonSymBolts)
                    {
                        Point boltlocalPos = boltspoint.PositionInGrid;
                        Point3D loc = new Point3D(boltlocalPos.X, boltlocalPos.Y, 0);
                        IPoint3D local = grid.LCS.TransformToGCS(loc);
                        IPoint3D glob1 = new Point3D(local.X, local.Y, local.Z);
                        IPoint3D glob2 = new Point3D(local.X, local.Y, local.Z);
                        double schearradius = boltspoint.Properties.ConnectorContactDiameter * 0.5;
                        Node n1 = null;
                        if (boltNodesPlate == null)
                        {
                            n1 = AddAnalysisNode(glob1, analysisModel);
                            boltNodesBase.Add(n1, schearradius);

                        }
                        else
                        {
                            if (!boltNodesPlate.TryGetValue(((IConnectionPart)boltspoint).UniqueId, out n1))
                                n1 = AddAnalysisNode(glob1, analysisModel);
                            boltNodesBase.Add(n1, schearradius);
                        }

                        IPoint3D loc2 = xDirMatrix.TransformToLCS(glob2);
                        // Half the plate thickness is used here, unlike the full thickness in the
                        // no-gap case. For example, a 20 mm plate, a 10 mm contact plate and a 24
                        // mm anchor give 10 + 10 + 12 = 32.
                        loc2.Z = basePlate.Thickness * 0.5 + basePlatethickness + boltspoint.Properties.Diameter * 0.5;
                        IPoint3D glob_anc = xDirMatrix.TransformToGCS(loc2);

                        Node n2 = AddAnalysisNode(glob_anc, analysisModel);
                        double n = 0.1;
                        double ten = 0.9;
                        // Both points are interpolated in global coordinates. With n1 at Z 0 and
                        // n2 at Z 32 they land at Z 3.2 and 28.8.
                        IPoint3D loc_ten = new Point3D(((Point3D)n1).X + (((Point3D)n2).X - ((Point3D)n1).X) * n, ((Point3D)n1).Y + (((Point3D)n2).Y - ((Point3D)n1).Y) * n, ((Point3D)n1).Z + (((Point3D)n2).Z - ((Point3D)n1).Z) * n);
                        IPoint3D glob_ten = new Point3D(((Point3D)n1).X + (((Point3D)n2).X - ((Point3D)n1).X) * ten, ((Point3D)n1).Y + (((Point3D)n2).Y - ((Point3D)n1).Y) * ten, ((Point3D)n1).Z + (((Point3D)n2).Z - ((Point3D)n1).Z) * ten);

                        Node ten1 = AddAnalysisNode(loc_ten, analysisModel);

                        Node ten2 = AddAnalysisNode(glob_ten, analysisModel);

                        // Only n2 is fixed, and ten1 and ten2 stay free so the beam can deform
                        // between the bushes.
                        boltNodesBlock.Add(n2);

                        IFemElement1D bolt1 = AddBoltFemElementBush(0.0, n1, ten1, xDirMatrix, propBush21.ID, analysisModel);
                        AddBoltFemElement(ten1, ten2, xDirMatrix, proTp01DBeamLinear.ID, analysisModel);
                        IFemElement1D bolt2 = AddBoltFemElementBush(1.0, ten2, n2, xDirMatrix, propBush21.ID, analysisModel);

                        // The uid key gets the upper bush bolt2. The offset key gets the lower
                        // bush bolt1, which is appended if that key already exists.
                        IList<IFemElement1D> Fel1DTpo = new List<IFemElement1D>();
                        Fel1DTpo.Add(bolt2);

                        analysisModel.MapStructuralElem1D.Add(((IConnectionPart)boltspoint).UniqueId, Fel1DTpo);
                        int connectorId = ((IConnectionPart)boltspoint).UniqueId + this.lastConnectorUid;
                        IList<IFemElement1D> Fel1DTpo1;
                        IList<int> connList;
                        if (analysisModel.MapStructuralElem1D.TryGetValue(connectorId, out Fel1DTpo1))
                        {
                            Fel1DTpo1.Add(bolt1);
                        }
                        else
                        {
                            IList<IFemElement1D> Fel1DTpo2 = new List<IFemElement1D>();
                            Fel1DTpo2.Add(bolt1);
                            analysisModel.MapStructuralElem1D.Add(connectorId, Fel1DTpo2);
                        }
                        if (!analysisModel.MapConnectorElement.TryGetValue(((IConnectionPart)boltspoint).UniqueId, out connList))
                        {
                            connList = new List<int>();
                            analysisModel.MapConnectorElement.Add(((IConnectionPart)boltspoint).UniqueId, connList);
                        }

                        // Contains checks stop duplicate keys when the same uid list was already
                        // filled by AddAnchorElements.
                        if (!connList.Contains(((IConnectionPart)boltspoint).UniqueId)) connList.Add(((IConnectionPart)boltspoint).UniqueId);
                        if (!connList.Contains(connectorId)) connList.Add(connectorId);

                        //
                        // Add simple contact elements
                        //
                        if (this.meshSetup.AddBoreHoles)
                        {
                            // The node id n1 is passed here, and no unit RBE3 is added around the
                            // hole in this variant.
                            AddSimpleContactElements(analysisModel, ((IConnectionPart)boltspoint).UniqueId, (n1 as IModelItem).Id, basePlate, internalContactPoints);
                            SetBoltNodeLCS(analysisModel, n1, basePlate, null);
                        }

                    }
                    // True only when there was no prior plate chain.
                    bool linkNext = boltNodesPlate == null;
                    CoonectPointToMeshRBE3(boltNodesBase, basePlate, linkNext, BoltShearType.Hole, analysisModel);
                    ConnectSpcFullFix(boltNodesBlock, analysisModel, 1);


                }

            }
        }
    }
}
