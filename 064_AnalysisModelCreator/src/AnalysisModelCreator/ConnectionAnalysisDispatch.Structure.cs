/*
 * Converts a connection model into a finite-element analysis model in stages, sharing state
 * through fields such as connectionModel, drivedPoints, drivedPointsRbe2, lastElemen1DId,
 * mapRigidPlateBeamWithRbe2 and rigidBoltPlates. GenerateAnalysModelStructure runs the material,
 * bolt, rod, anchor, weld, foundation and shear steps, and the rod, anchor, weld and contact steps
 * run under a timed lock on freeLoadLock. Separate entry points add beams, stiff members, plates
 * and bore holes. A rigid beam becomes one quad shell tied by an RBE2 to a reference node. Other
 * beams get one reference node per supported end, tied by an RBE2 to the line nodes of that end's
 * edges. The line-node ids collected in drivedPoints are later removed from the rigid-plate RBE2
 * grids.
 */
using AnalysisModelCreator.Commands;
using GALVENO.Geometry3D;
using CI.Model.Tools;
using CI.Import.RSM;
using GALVENO.StructModel.Structure;
using ConModeler.ConnectionPlugIn;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.CommandLine;
using SyneLin.Connections.Commands;
using SyneLin.Detailing;
using SyneLin.FoundationBlock;
using SyneLin.Welds;
using PrideZa.AnalyticalModel;
using PrideZa.AnalyticalModel.Enums;
using PrideZa.AnalyticalModel.SyneLin.Loading;
using PrideZa.AnalyticalModel.Loading;
using PrideZa.AnalyticalModel.Members;
using PrideZa.AnalyticalModel.Structures;
using PrideZa.AnalyticalModel.Structures.Supports;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCalculator;
using PrideZa.Plugin;
using PrideZa.Plugin.Materials;
using PrideZa.Plugin.Materials.Dto;
using PrideZa.RSConApiWrapper;
using Sentry.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Numerics;
using System.Threading;
using AnalysisModel;
using PrideZa.Diagnostics;
using SyneLin.Connections.Gui.WinForms;
using SyneLin.Connections.Model;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using SyneLin.Connections;
using PrideZa.Plugin.Model;
using ConModeler.ProTables;
using DocumentationData;
using CI.DxfImport;
using CI.Math.LinearAlgebra;
using SyneLin.Connections.Gui.Commands;
using PrideZa.Plugin.Model.Joint;



namespace AnalysisModelCreator
{
    /// <summary>
    /// Conversion from ConnectionModel to AnalysisModel
    /// </summary>
    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        public void GenerateAnalysModelStructure(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Stored in the field so that other methods of this class that read connectionModel
            // work on the same model as the explicit parameter.
            this.connectionModel = connectionModel;
            AddMaterials(analysisModel, connectionModel);
            // Called once more at the end of this method, after the mapped nodes are refreshed.
            InitializeData(analysisModel);
            AddBolts(analysisModel, connectionModel);
            // If the lock is not taken within lockTimeSpan, an InvalidOperationException is thrown
            // and no later step runs, but the materials and bolts already added stay in the model.
            if (Monitor.TryEnter(freeLoadLock, lockTimeSpan))
            {
                try
                {
                    // Rods, anchors, welds and weld contacts are added in this order while the
                    // lock is held.
                    AddRodElements(analysisModel, connectionModel);
					AddAnchors(analysisModel, connectionModel);
                    AddWeldElements(analysisModel, connectionModel);

                    // The third argument is passed as its type's default value.
                    AddWeldElementsContacts(analysisModel, connectionModel, default);
                    AddWeldElementsContactsEdge(analysisModel, connectionModel);

                    // Check the RigidPlates of the Connection to be merged to a internal Welds of the Connection: doing it before creating Rbe2 is nodes ids are renumbered
                    CheckRigidPlateWeldElementsToInternalWelds(analysisModel, connectionModel);
                }
                finally
                {    
                    // Runs even when a step inside the try throws, so the lock is released and the
                    // exception still propagates to the caller.
                    Monitor.Exit(freeLoadLock);
                }

            }
            else
            {
                throw new InvalidOperationException("FreeLoad lock timeout");
            }

            // The orientation, foundation and shear steps run outside the lock.
            AddElementOrientation(analysisModel, connectionModel);

            AddFoundation(analysisModel, connectionModel);
            
            AddShearIronCond(analysisModel, connectionModel);
            
            AddShearFrictionn(analysisModel, connectionModel);

            AddShearFrictionnSubsoil(analysisModel, connectionModel);


            SetNelParams(analysisModel, 1);
            // Runs after every element and node of the earlier steps exists, so the refresh sees
            // the complete node set.
            analysisModel.RefreshMappedNodes();
            InitializeData(analysisModel);

        }



        /// <summary>
        /// CheckRigidPlateWeldElementsToInternalWelds
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        private void CheckRigidPlateWeldElementsToInternalWelds(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Visits every weld. A weld for which GetRigidPlateRbe2 returns null is skipped.
            foreach (var weld in connectionModel.Welds.Values)
            {
                var masterNode = GetRigidPlateRbe2(connectionModel, weld);
                if (masterNode != null)
                {
                    // ToList copies the matching ids before removal starts, so GridNodes is not
                    // changed while it is being enumerated. With a List, that would throw. Any id
                    // that also appears in drivedPoints is taken out of the master node's grid.
                    foreach (int item in masterNode.GridNodes.Where(g => drivedPoints.Contains(g)).ToList())
                    {
                        masterNode.GridNodes.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// AddBeamElementsStructure
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        public void AddBeamElementsStructure(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel, SolverAnalysisType analysisType, IConnectionSetup connectionSetup, IConnectionHeaderDataCodeBase connectionHeaderData)
        {
            // Each beam falls into exactly one of two groups: the non-rigid beams go to
            // AddBeamElements and the rigid ones go to AddRigidBeamElements.
            this.connectionModel = connectionModel;
            analysisModel.AnalysisType = analysisType;
            meshSetup = analysisModel.MeshSetupData;
            SetCodeBridge(analysisModel, connectionSetup, connectionHeaderData);
            AddMaterials(analysisModel, connectionModel);
            // Keeps the original dictionary keys of connectionModel.Beams for the non-rigid beams.
            Dictionary<int, IConnectedBeam> connectedBeamDictionary =
                connectionModel.Beams
                    .Where(b => b.Value.BeamType != BeamType.Rigid)
                    .ToDictionary(b => b.Key, b => b.Value);

            AddBeamElements(analysisModel, connectedBeamDictionary, connectionModel, default(CancellationToken));
            // Only beams whose type equals Rigid exactly take this path. AddRigidBeamElement
            // registers them in MapReferencePoints, so AddRefencePoints later skips them.
            IEnumerable<IConnectedBeam> rigidBeams = connectionModel.Beams.Values.Where(b => b.BeamType == BeamType.Rigid);
            AddRigidBeamElements(analysisModel, rigidBeams, connectionModel);

            InitializeData(analysisModel);

            // Runs after rigid beams are added, because it checks MapReferencePoints for ids
            // already present.
            AddRefencePoints(analysisModel, connectionModel);
        }

        public void AddStiffMemberElements(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            AddMaterials(analysisModel, connectionModel);

            // Two passes are made, one for ConnectedBeam and one for BeamSegmentStub, and beams of
            // any other concrete type are not added. ToDictionary throws on a repeated Id within
            // one pass. Rigid beams are not filtered out here.
            IEnumerable<ConnectedBeam> connectedBeams = connectionModel.Beams.Values.OfType<ConnectedBeam>();
            AddBeamElements(analysisModel, connectedBeams.ToDictionary(g => g.Id, g => (IConnectedBeam)g), connectionModel, default(CancellationToken));

            IEnumerable<BeamSegmentStub> connectedBeamsStub = connectionModel.Beams.Values.OfType<BeamSegmentStub>();
            AddBeamElements(analysisModel, connectedBeamsStub.ToDictionary(g => g.Id, g => (IConnectedBeam)g), connectionModel, default(CancellationToken));

        }

        /// <summary>
        /// AddPlateElementsStructure
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        public void AddPlateElementsStructure(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            AddMaterials(analysisModel, connectionModel);
            // Materials are added first so plates can refer to them, and UpdateElements then runs
            // over the newly added plate elements.
            AddPlateElements(analysisModel, connectionModel, default(CancellationToken));
            UpdateElements(analysisModel);
        }


        /// <summary>
        /// Add and update bore holes, shear gaps and nets
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        public void AddBoreHolesShearGapNetsStructure(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Plate sizes are set before bore holes, shear gaps and nets are added.
            AddPlateElementsSize(analysisModel, connectionModel);
            AddBoreHolesShearGapNets(analysisModel, connectionModel);
        }


        /// <summary>
        /// Sets ConnectionModel
        /// </summary>
        public IConnectionModel ConnectionModel
        {
            // Write-only. It replaces the model that later calls read from the connectionModel
            // field.
            set { connectionModel = value; }
        }

        /// <summary>
        /// ClearSupportedNodesFullFix
        /// </summary>
        public void ClearSupportedPoints()
        {
            // Only the full-fix support set is emptied, and no node or element already in an
            // analysis model is removed.
            supportedPointsFullFix.Clear();
        }

        /// <summary>
        /// AddRigidBoltPlates
        /// </summary>
        public void AddRigidBoltPlates(IConnectionModel connectionModel)
        {
            // Takes only the first plate of each rigid beam. Rigid beams without plates add
            // nothing.
            foreach (var connectedBeam in connectionModel.Beams.Values.Where(b => b.BeamType == BeamType.Rigid))
            {
                var plate = connectedBeam.Plates.Values.FirstOrDefault();
                if (plate != null)
                    rigidBoltPlates.Add(plate);
            }
        }

        /// <summary>
        /// AddRigidBeamElements
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        private void AddRigidBeamElements(AnalysisModel.IAnalysisModel analysisModel, IEnumerable<IConnectedBeam> rigidBeams, IConnectionModel connectionModel)
        {

            foreach (var connectedBeam in rigidBeams)
            {
                AddRigidBeamElement(connectedBeam, connectionModel, analysisModel);
            }

        }

        /// <summary>
        /// AddRigidBeamElement
        /// </summary>
        /// <param name="connectedBeam"></param>
        /// <param name="connectionModel"></param>
        /// <param name="analysisModel"></param>
        public void AddRigidBeamElement(IConnectedBeam connectedBeam, IConnectionModel connectionModel, IAnalysisModel analysisModel)
        {
            // Only a rigid beam with exactly one plate produces an element. Beams with none or
            // several plates are skipped without notice.
            if (connectedBeam.Plates.Count() == 1)
            {
                var plate = connectedBeam.Plates.Values.FirstOrDefault();
                if (plate != null)
                {
                    var outlinePoints = GeomOperation.GetPolylinePoints(plate.Geometry.Outline);

                    // Only the first four outline points become the quad corners. For example, a
                    // five-point outline yields a quad over points 0 to 3, and fewer than four
                    // points yields no element at all.
                    if (outlinePoints.Count >= 4)
                    {
                        IFemElement2D element = new FemElement2D { IsQuad4 = true };
                        element.IdNode0 = AddNodeGenerated(outlinePoints[0], analysisModel.Nodes, null);
                        element.IdNode1 = AddNodeGenerated(outlinePoints[1], analysisModel.Nodes, null);
                        element.IdNode2 = AddNodeGenerated(outlinePoints[2], analysisModel.Nodes, null);
                        element.IdNode3 = AddNodeGenerated(outlinePoints[3], analysisModel.Nodes, null);

                        analysisModel.FemElements2D.Add(element);
                        // The element is registered under the plate's UniqueId, and the Pshell
                        // created next uses that same id.
                        analysisModel.MapStructuralElem2D.Add(plate.UniqueId, new List<IFemElement2D> { element });

                        Pshell pshell = new Pshell
                        {
                            Weld = false
                        };
                        pshell.ID = plate.UniqueId;
                        pshell.Thickness = plate.Thickness;
                        pshell.BendingMomentInertiaRatio = 1;
                        pshell.TransverseInertiaRatio = 0.8333;

                        (analysisModel as AnalysisModelK2).Pshells.Add(pshell);
                        element.IdPshell = pshell.ID;

                        
                        // The ID is computed after the element was added, so Max also sees the new
                        // element. For example, existing IDs 3 and 7 with a new element still at 0
                        // give 7, and the new element becomes 8.
                        int id = 0;
                        if (analysisModel.FemElements2D.Count > 0)
                        {
                            id = analysisModel.FemElements2D.Max(it => it.ID);
                        }
                        element.ID = ++id;

                        element.Mcid = AddRegionLCS(plate.Geometry, analysisModel);

                        // The first isotropic material is used for both bending and membrane. If
                        // there is none, the pshell keeps its default material ids.
                        MaterialIso isoMaterial = (analysisModel as AnalysisModelK2).MaterialsIso.FirstOrDefault();
                        if (isoMaterial != null)
                        {
                            pshell.IdMaterialBending = isoMaterial.ID;
                            pshell.IdMaterialMembrane = isoMaterial.ID;
                        }

                        //create rbe2
                        IPoint3D relNode = SetOriginPossition(connectedBeam, connectionModel);
                        Node rgdLinkNode = AddNodeGeneratedReturned(relNode, analysisModel.Nodes);

                        Rbe2 rgdLink = CreateRigidRbe2PlateLink(rgdLinkNode, element);
                        (analysisModel as AnalysisModelK2).Rbes.Add(rgdLink);
                        // Recorded by the beam's UniqueId, so adding the same rigid beam twice
                        // makes this Add throw if the map is a dictionary.
                        mapRigidPlateBeamWithRbe2.Add(connectedBeam.UniqueId, rgdLink);

                        // A rigid beam gets a single reference node under key 0.
                        // AddRigidBeamSupport takes the first value of such a map as the RBE2
                        // master.
                        IDictionary<int, AnalysisModel.Node> mapReferenceNodes = new Dictionary<int, Node>() { { 0, rgdLinkNode } };
                        (analysisModel as AnalysisModelK2).MapReferencePoints.Add(connectedBeam.Id, mapReferenceNodes);
                    }
                }
            }

        }


        /// <summary>
        /// AddSupportsToRigidBeam
        /// </summary>
        /// <param name="masterNodes"></param>
        /// <param name="supports"></param>
        /// <param name="analysisModel"></param>
        public void AddRigidBeamSupport(IDictionary<int, AnalysisModel.Node> masterNodes, IConnectedBeam cb, IList<IStructurePointSupportNode> supports, IAnalysisModel analysisModel)
        {
            // supported aditional node
            var firstMasterNode = masterNodes.Values.FirstOrDefault(); //an RBE2 always has just one master node, let's take the first member of a dictionary
            // An empty master map adds nothing.
            if (firstMasterNode != null)
            {
                // A copy of the master's coordinates, so a second node is placed at the same
                // position. That node is fully fixed, and any springs connect it to the master.
                IPoint3D supportedMasterNodePosition = new GALVENO.Geometry3D.Point3D()
                {
                    X = firstMasterNode.X,
                    Y = firstMasterNode.Y,
                    Z = firstMasterNode.Z
                };
                Node supportedMasterNode = AddNodeGeneratedReturned(supportedMasterNodePosition, analysisModel.Nodes);
                
                ConnectSpcFullFix(new HashSet<Node>() { supportedMasterNode }, analysisModel, 1);

                // assign supports with spings that fits connection point  
                IStructurePointSupportNode? rasterSupport = FindSupportForRsm(supports, cb);
                if (rasterSupport != null)
                {
                    // assign springs according to support
                    IList<int> springIdList = new List<int>();
                    // The support must implement ISupportGeneral. Otherwise the cast yields null
                    // and the direction checks throw.
                    ISupportGeneral rsbSupport = rasterSupport as ISupportGeneral;
                    // Each direction marked SPRING adds one spring of stiffness 1E10 between
                    // master and fixed node, with component 1 to 6 for X, Y, Z, RX, RY, RZ. For
                    // example, springs in X and RZ give two spring ids, for components 1 and 6.
                    if ((rasterSupport as ISupportGeneral).SupportTypeX == SupportTypeInDirrection.SPRING)
                    {
                        springIdList.Add(AddSpring(analysisModel, firstMasterNode.Id, supportedMasterNode.Id, 1E10, 1));
                    }
                    if (rsbSupport.SupportTypeY == SupportTypeInDirrection.SPRING)
                    {
                        springIdList.Add(AddSpring(analysisModel, firstMasterNode.Id, supportedMasterNode.Id, 1E10, 2));
                    }
                    if (rsbSupport.SupportTypeZ == SupportTypeInDirrection.SPRING)
                    {
                        springIdList.Add(AddSpring(analysisModel, firstMasterNode.Id, supportedMasterNode.Id, 1E10, 3));
                    }
                    if (rsbSupport.SupportTypeRX == SupportTypeInDirrection.SPRING)
                    {
                        springIdList.Add(AddSpring(analysisModel, firstMasterNode.Id, supportedMasterNode.Id, 1E10, 4));
                    }
                    if (rsbSupport.SupportTypeRY == SupportTypeInDirrection.SPRING)
                    {
                        springIdList.Add(AddSpring(analysisModel, firstMasterNode.Id, supportedMasterNode.Id, 1E10, 5));
                    }
                    if (rsbSupport.SupportTypeRZ == SupportTypeInDirrection.SPRING)
                    {
                        springIdList.Add(AddSpring(analysisModel, firstMasterNode.Id, supportedMasterNode.Id, 1E10, 6));
                    }
                    // The master node's McID is set to a coordinate system built from the
                    // support's matrix.
                    var coordSystemMatrix = rasterSupport.GetCoordinateSystemMatrix();
                    int mCid = this.AddNodeCoordSystem(analysisModel, coordSystemMatrix);
                    firstMasterNode.McID = mCid;
                    // The list is stored under the support id even when empty, which happens when
                    // no direction is a spring.
                    analysisModel.MapSupportSprings.Add(rasterSupport.Id, springIdList);

                }; 
            }
        }

        // aux
        private static double CalculateIPoint3dDistance(IPoint3D point1, IPoint3D point2)
        {
            // Plain Euclidean distance. For example, (0,0,0) and (3,4,0) give sqrt(9+16) = 5.
            double deltaX = point1.X - point2.X;
            double deltaY = point1.Y - point2.Y;
            double deltaZ = point1.Z - point2.Z;

            return Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);
        }

        //aux
        private IStructurePointSupportNode? FindSupportForRsm(IList<IStructurePointSupportNode> supports, IConnectedBeam cb)
        {
            // Starting at MaxValue makes the first support with a finite distance the initial
            // candidate. Because the comparison is strict, the earliest support wins a tie.
            double closest = double.MaxValue;
            IStructurePointSupportNode? result = null;
            foreach (IStructurePointSupportNode support in supports)
            {
                double distance = CalculateIPoint3dDistance(cb.ConnectionPoint, support.GeoPoint);
                if (distance < closest)
                {
                    closest = distance;
                    result = support;
                }
            }
            return result;
        }

        private Rbe2 CreateRigidRbe2PlateLink(Node masterNode, IFemElement2D quad)
        {
            // The post-increment gives this RBE2 the current counter value and advances the
            // counter that other RBEs share. "123456" ties all six components of the four quad
            // corners to the master.
            Rbe2 rgdLink = new Rbe2
            {
                ID = lastElemen1DId++,
                GridNode = masterNode.Id, //relNode
                ComponentNumbers = "123456",
                GridNodes =
                        {
                            quad.IdNode0,
                            quad.IdNode1,
                            quad.IdNode2,
                            quad.IdNode3
                        }
            };
            return rgdLink;
        }

        private void AddRefencePoints(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            AddRefencePointsAnalysis(analysisModel, connectionModel);
        }

        /// <summary>
        /// For each supported, non-rod, non-rigid beam, this creates one reference node per
        /// supported end and an RBE2 from that node to the line nodes of the matching edges.
        /// </summary>
        private void AddRefencePointsAnalysis(AnalysisModel.IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            foreach (var beam in connectionModel.Beams)
            {
                // Rods, beams with the Rigid flag set, and beams without SupportedEdges are
                // skipped.
                if (!beam.Value.IsRod() && !beam.Value.BeamType.HasFlag(BeamType.Rigid) && beam.Value.SupportedEdges != null)
                {
                    // Beams that already have reference points, such as rigid beams added earlier,
                    // are logged and skipped.
                    if ((analysisModel as AnalysisModelK2).MapReferencePoints.ContainsKey(beam.Value.Id))
                    {
                        ideaLogger.LogTrace($"MapReferencePoints.ContainsKey(beam.Value.Id):{beam.Value.Name}");
                        continue;
                    }
                    // Computed once per beam, so every reference node of the beam is placed at
                    // this same position.
                    IPoint3D position = SetOriginPossition(beam.Value, connectionModel);

                    
                    // Registered before the type check, so a beam that is not a ConnectedBeam, or
                    // has no beam properties, keeps an empty entry and gets no nodes.
                    IDictionary<int, AnalysisModel.Node> mapReferenceNodes = new Dictionary<int, AnalysisModel.Node>();
                    (analysisModel as AnalysisModelK2).MapReferencePoints.Add(beam.Value.Id, mapReferenceNodes);

                    if (!((object)beam.Value is ConnectedBeam connectedBeam))
                        continue;
                    var beamProperties = connectedBeam.GetBeamProperties();
                    if (beamProperties == null)
                        continue;

                    _ = beamProperties.SupportCode;

                    _ = beamProperties.SegmentEndBehavior;

                    ConnectedBeamTools.IsContinuous(beam.Value);
                    

                    IList<int> numEnds = GetNumEnds(beam.Value.SupportedEdges);
                    foreach (int numEnd in numEnds)
                    {
                        //Create Reference points
                        AnalysisModel.Node mpNode = AddAnalysisNode(position, analysisModel);
                        mapReferenceNodes.Add(numEnd, mpNode);
                        if (!analysisModel.MapBeamReferenceNode.ContainsKey(beam.Value.Id))
                        {
                            analysisModel.MapBeamReferenceNode.Add(beam.Value.Id, mpNode);
                        }
                        else
                        {
                            ideaLogger.LogTrace($"MapBeamReferenceNode.ContainsKey(beam.Value.Id):{beam.Value.Name}");
                        }

                        AnalysisModel.Rbe2 rbe = new AnalysisModel.Rbe2();
                        // The counter is consumed even when this RBE2 is later dropped for having
                        // no grid nodes.
                        rbe.ID = lastElemen1DId++;
                        rbe.GridNode = mpNode.Id;
                        rbe.ComponentNumbers = "123456";
                        foreach (var beamSupportedArea in beam.Value.SupportedEdges)
                        {
                            // Only edges whose position, converted to an integer, equals the
                            // current end number feed this end's RBE2.
                            int supPosition = Convert.ToInt32(beamSupportedArea.Position);
                            if (numEnd == supPosition)
                            {
                                // Called once for each matching edge, so an end with two matching
                                // edges is constrained twice.
                                SetConstrainPoints(beam.Value, mpNode, analysisModel, IsMaxCapacity(analysisModel), HasTwoEdgePositions(numEnds), IsEndEdgePosition(numEnd));
                    
                                ISegment3D segment3D = beamSupportedArea.Segment;
                                IList<IPoint3D> list = null;
                                // A segment with no entry in MapLineNodes contributes no grid
                                // nodes.
                                if (analysisModel.MapLineNodes.TryGetValue(segment3D, out list))
                                {
                                    foreach (IPoint3D point3D in list)
                                    {
                                        // The check avoids repeated grid ids where edges share
                                        // line nodes. Each id is also recorded in drivedPoints,
                                        // which CheckRigidPlateWeldElementsToInternalWelds uses,
                                        // and in drivedPointsRbe2.
                                        if (!rbe.GridNodes.Contains(((IModelItem)point3D).Id))
                                        {
                                            rbe.GridNodes.Add(((IModelItem)point3D).Id);
                                            this.drivedPoints.Add(((IModelItem)point3D).Id);
                                            this.drivedPointsRbe2.Add(((IModelItem)point3D).Id);
                                        }
                                    }
                                }
                            }
                        }

                        // An RBE2 without any grid node is not added to the model.
                        if (rbe.GridNodes.Any())
                            (analysisModel as AnalysisModelK2).Rbes.Add(rbe);                     
                    }
                }
            }
        }

        /// <summary>
        /// DisconnectLink
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="rbe"></param>
        /// <param name="beam"></param>
        /// <exception cref="Exception"></exception>
        private void DisconnectLink(AnalysisModel.IAnalysisModel analysisModel, Rbe2 rbe, IConnectedBeam beam)
        {
            // ToDictionary throws if two nodes share an Id.
            Dictionary<int, IPoint3D> w_nodeDictionary = analysisModel.Nodes.ToDictionary(b => ((ElementBase)(object)b).Id, (IPoint3D b) => b);
            maxNodeId = GetMaxNodeId(analysisModel.Nodes);
            maxNodeId++;
            // The existing RBE2 keeps only components 1, 4 and 5, and the new RBE2, RBE3 and bush
            // take over the link.
            rbe.ComponentNumbers = "145";
            int masterCsId = AddNodeCoordSystem(analysisModel, ((ICompoundConnectionPart)beam).LCS);
            // The first grid node is moved into the beam's local system. Zeroing Y and Z then
            // projects it onto the local x axis.
            IPoint3D nodeDictionaryPoint3D = w_nodeDictionary[rbe.GridNodes.FirstOrDefault()];
            IPoint3D point3D1 = ((ICompoundConnectionPart)beam).LCS.TransformToLCS(nodeDictionaryPoint3D);
            point3D1.Y = point3D1.Z = 0.0;
            // The copy is taken before scaling, so the two new nodes lie on the axis at x and at
            // 0.999 x.
            Point3D point3D2 = new Point3D(point3D1);
            point3D1.X *= 0.999;
            // Keeps the nodes apart when x is almost zero. For example, x = 2.0 gives nodes at
            // 1.998 and 2.0, and x = 0.00005 gives 0.00004995, which is within 1E-4 of zero, so it
            // becomes 0.01005.
            if (GALVENO.Extension.IsEqual(point3D1.X, 0.0, 1E-4))
                point3D1.X += 0.01;
            IPoint3D gcsPoint = ((ICompoundConnectionPart)beam).LCS.TransformToGCS(point3D1);
            AnalysisModel.Node analysisNode1 = AddAnalysisNode(gcsPoint, analysisModel);
            analysisNode1.McID = masterCsId;
            IPoint3D point3D3 = ((ICompoundConnectionPart)beam).LCS.TransformToGCS(point3D2);
            AnalysisModel.Node analysisNode2 = AddAnalysisNode(point3D3, analysisModel);
            analysisNode2.McID = masterCsId;
            // The old master node is rigidly tied to the shifted node. The RBE3 below averages the
            // grid nodes onto the axis node.
            AddRbe2(rbe.GridNode, analysisNode1.Id, "123456", analysisModel);
            IRbe3 irbe3 = new AnalysisModel.Rbe3();
            irbe3.ID = lastElemen1DId++;
            irbe3.GridNode = analysisNode2.Id;
            irbe3.ComponentNumbers = "123456";
            irbe3.ShearContact = true;
            // Every grid node gets weight 1.0 and is switched to the beam's coordinate system, the
            // same one given to both new nodes.
            foreach (int gridNode in rbe.GridNodes)
            {
                irbe3.AddWeight(gridNode, 1.0);
                ((AnalysisModel.Node)w_nodeDictionary[gridNode]).McID = masterCsId;
            }
            analysisModel.Rbes3.Add(irbe3);
            IPBush ipbush = AddBushProperty(beam, analysisModel);
            // A bush element using the property from AddBushProperty joins the two new nodes. It
            // uses the beam's local system, cast to Matrix44.
            AddBoltFemElementBush(0.5, analysisNode1, analysisNode2, ((ICompoundConnectionPart)beam).LCS as Matrix44, ipbush.ID, analysisModel);
        }
    }
}
