/*
 * Builds the finite-element model of timber bolt grids and of the timber beams they attach to, and
 * chooses how each weld is modelled. AddBoltsTim walks each timber bolt grid one gap at a time.
 * For every fastener it places a node on each plate's offset plane, taken from NormalDistance, and
 * joins consecutive nodes with CBush springs whose property is sized from the governing steel
 * plate. Nodes on steel plates are tied to the plate mesh through contact elements and RBE3s,
 * while nodes on timber plates are collected per plate in a shared dictionary. LinkToTimberBeam
 * then ties each timber plate's collected nodes to a centroid node with an RBE3 and rotational
 * springs, and runs beam elements from that centroid to the beam's reference supports. Element and
 * property ids come from counters on the class that advance as items are created.
 */
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using GALVENO.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;

using AnalysisModel;
using System.Windows;
using AnalysisModelCreatorConnection;

namespace AnalysisModelCreator
{
    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        /// <summary>
        /// Only bolt grids that IsTimberGrid accepts are processed; other bolt grids are skipped
        /// here.
        /// </summary>
        private void AddBoltsTim(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // SyneLin.Connections.Model.IConnector.UniqueId received new meaning, so use SetLastConnectorUid(connectionModel)
            SetLastConnectorUid(connectionModel);

            // Collects, per timber plate, every bolt node that lands on it across all grids, so
            // one plate may gather nodes from several grids; it is consumed once at the end by
            // LinkToTimberBeam.
            IDictionary<IPlate, IList<AnalysisModel.Node>> boltLinks = new Dictionary<IPlate, IList<AnalysisModel.Node>>();

            foreach (IBoltGrid boltGrid in connectionModel.ConnectorGrids.Values.OfType<SyneLin.Connections.Model.IBoltGrid>())
            {
                if (AnalysisModelCreatorOperations.IsTimberGrid(boltGrid))
                {
                    IBoltGrid bolt = boltGrid;
                    IList<IConnector> fasteners = ((IFastenerGrid)boltGrid).Fasteners;
                    // Both maps are keyed by connector UniqueId; rightNodes keeps the nodes made
                    // on the right plate of the previous gap so the next gap can reuse them as its
                    // left nodes, which makes this first leftNodes instance replaced before any
                    // lookup.
                    IDictionary<int, AnalysisModel.Node> leftNodes = new Dictionary<int, Node>(fasteners.Count);
                    IDictionary<int, AnalysisModel.Node> rightNodes = new Dictionary<int, Node>(fasteners.Count);
                    // True only for the gap between parts 0 and 1; only then is the left plate
                    // attached, because every later left plate was the previous gap's right plate
                    // and is already handled.
                    bool firstgap = true;
                    // Counts steel plates in the whole grid, not just the current gap; a count of
                    // exactly one later forces the bush point to mid-length.
                    int numOfSteel = NumSteel(bolt, connectionModel);

                    // One iteration per gap between consecutive connected parts i and i+1: n parts
                    // give n-1 gaps, and fewer than two parts give none.
                    for (int i = 0; i < ((SyneLin.Connections.Model.IContact)boltGrid).ConnectedParts.Count - 1; i++)
                    {
                        bool leftbolted = true;
                        bool rightbolted = true;

                        IPlate leftPlate = ((SyneLin.Connections.Model.IContact)boltGrid).ConnectedParts[i].Plate;
                        IPlate rightPlate = ((SyneLin.Connections.Model.IContact)boltGrid).ConnectedParts[i + 1].Plate;
                        double dowelLength = 0;

                        double MaterialFu = 0;
                        double MaterialThickness = 0;

                        double leftmaterialFu = 0;
                        double leftmaterialThickness = 0;

                        double rightmaterialFu = 0;
                        double rightmaterialThickness = 0;

                        // For a steel plate the "thickness" variable holds Fu times thickness, a
                        // measure used to pick the governing plate, e.g. Fu 360 and t 10 give
                        // 3600.
                        if (leftPlate.Material is IMatSteel)
                        {
                            leftmaterialFu = AnalysisModelCreatorOperations.GetMaterialFu(leftPlate.Material, leftPlate.Thickness);
                            leftmaterialThickness = leftmaterialFu * leftPlate.Thickness;
                        }
                        if (rightPlate.Material is IMatSteel)
                        {
                            rightmaterialFu = AnalysisModelCreatorOperations.GetMaterialFu(rightPlate.Material, rightPlate.Thickness);
                            rightmaterialThickness = rightmaterialFu * rightPlate.Thickness;
                        }

                        // With steel on both sides the plate with the smaller Fu·t product sets
                        // dowel length and Fu; a tie goes to the right plate. Example: left 360·10
                        // = 3600, right 430·8 = 3440, so the right plate governs with length 8.
                        if (leftPlate.Material is IMatSteel && rightPlate.Material is IMatSteel)
                        {
                            if (leftmaterialThickness < rightmaterialThickness)
                            {
                                dowelLength = leftPlate.Thickness;
                                MaterialFu = leftmaterialFu;

                            }
                            else
                            {
                                dowelLength = rightPlate.Thickness;
                                MaterialFu = rightmaterialFu;
                            }
                        }
                        else if (leftPlate.Material is IMatSteel)
                        {
                            // With one steel side, that plate supplies Fu and dowel length
                            // whatever the timber side's thickness is.
                            MaterialFu = leftmaterialFu;
                            dowelLength = leftPlate.Thickness;
                        }
                        else if (rightPlate.Material is IMatSteel)
                        {
                            MaterialFu = rightmaterialFu;
                            dowelLength = rightPlate.Thickness;
                        }
                        else
                        {
                            // A gap between two non-steel plates ends the whole method; anything
                            // earlier gaps and grids already added stays in the model.
                            throw new NotImplementedException($"Bolt should connect at least one steel material, but is connecting material1: '{leftPlate.Material.GetType()}' and material2: '{rightPlate.Material.GetType()}'");
                        }

                        // Mean of the two plate thicknesses, e.g. 10 and 100 give 55, passed to
                        // the bush property.
                        double tubeThickness = 0.5 * (leftPlate.Thickness + rightPlate.Thickness);

                        // A grid without fasteners creates nothing for this gap, yet firstgap is
                        // still cleared at the end of the iteration.
                        if (fasteners.Any())
                        {
                            IDictionary<AnalysisModel.Node, double> currentCollection = new Dictionary<Node, double>(fasteners.Count);
                            IDictionary<AnalysisModel.Node, double> prevCollection = new Dictionary<Node, double>(fasteners.Count);

                            // One bush property per gap is shared by all fasteners in that gap and
                            // is built from the first fastener's data, so the property id advances
                            // once per gap.
                            IPBush20 dowelProp = this.CreateBoltProp(this.lastPropertyId, fasteners[0], bolt, dowelLength, MaterialFu, tubeThickness, analysisModel.MeshSetupData);
                            this.UpdateMaterialProperty(dowelProp, fasteners[0]);
                            analysisModel.PBushs20.Add(dowelProp);
                            this.lastPropertyId++;

                            // prepare for next iteration
                            leftNodes = rightNodes;
                            // After the swap leftNodes holds the previous gap's right nodes; in
                            // the first gap it is empty, so all left nodes there are created
                            // fresh.
                            rightNodes = new Dictionary<int, Node>(fasteners.Count);

                            // The grid's coordinate system, whose Y axis orients every bush of
                            // this gap.
                            Matrix44 mtr = ((SyneLin.Connections.Model.IContact)boltGrid).LCS as Matrix44;

                            foreach (IConnector connector in fasteners)
                            {
                                Point holeCenter = connector.PositionInGrid;
                                // Fastener positions are 2D in the grid plane; Z = 0 puts the
                                // point on that plane before the transform to global coordinates.
                                Point3D holeCentertInBolt = new Point3D((double)holeCenter.X, (double)holeCenter.Y, 0.0);
                                IPoint3D holeCenterGCS = ((SyneLin.Connections.Model.IContact)boltGrid).LCS.TransformToGCS(holeCentertInBolt);

                                IPoint3D leftPlatePoint = new Point3D(holeCenterGCS.X, holeCenterGCS.Y, holeCenterGCS.Z);
                                IPoint3D rightPlatePoint = new Point3D(holeCenterGCS.X, holeCenterGCS.Y, holeCenterGCS.Z);

                                // The hole centre is taken into each plate's local system, its
                                // local Z is replaced by that plate's layer offset, and it is sent
                                // back to global, so the node keeps the in-plane position and sits
                                // on the plate's offset plane; steel plates get offset 0.
                                IPoint3D returnPoint = leftPlate.LCS.TransformToLCS(leftPlatePoint);
                                returnPoint.Z = NormalDistance(boltGrid, i);

                                leftPlatePoint = leftPlate.LCS.TransformToGCS(returnPoint);

                                IPoint3D returnpoint = rightPlate.LCS.TransformToLCS(rightPlatePoint);
                                returnpoint.Z = NormalDistance(boltGrid, i + 1);

                                IPoint3D result = rightPlate.LCS.TransformToGCS(returnpoint);

                                double radius = connector.Properties.ConnectorContactDiameter * 0.5;

                                Node anmLeft;

                                // For later gaps the left node is the right node made in the
                                // previous gap under the same UniqueId, so the chain through the
                                // stack is continuous: three plates give nodes N0–N1–N2 and two
                                // bushes per fastener.
                                if(!leftNodes.TryGetValue(connector.UniqueId, out anmLeft))
                                {
                                    anmLeft = this.AddAnalysisNode(leftPlatePoint, analysisModel);
                                }

                                currentCollection.Add(anmLeft, radius);

                                // The right node is always new and is stored under the connector
                                // id for the next gap.
                                Node anmRight = this.AddAnalysisNode(result, analysisModel);

                                prevCollection.Add(anmRight, radius);
                                rightNodes.Add(connector.UniqueId, anmRight);

                                // The bush runs from the left node to the right node; its id is
                                // drawn from the same counter used for other 1D elements and
                                // RBE3s.
                                IFemElement1D femElem = new CBush();
                                femElem.IdBeginNode = anmLeft.Id;
                                femElem.IdEndNode = anmRight.Id;
                                femElem.ID = this.lastElemen1DId++;

                                // Every bush of this grid gets the same orientation vector, the
                                // grid's Y axis.
                                femElem.DirectionX = mtr.AxisY.DirectionX;
                                femElem.DirectionY = mtr.AxisY.DirectionY;
                                femElem.DirectionZ = mtr.AxisY.DirectionZ;

                                femElem.IdPhysicalType1D = dowelProp.ID;

                                femElem.Length = GALVENO.Geometry3D.GeomOperation.Distance(anmLeft, anmRight);
                                AnalysisModel.AnalysisModelOperation.SetPrincipleDirrection(femElem, null, null, false);

                                // POINT at the beginning of element is the connector node
                                if (leftPlate.Material is IMatSteel)
                                {
                                    (femElem as CBush).RelPosition = 0;
                                }
                                // These checks run in order and the last match wins: left steel
                                // gives 0, right steel gives 1 (also when both are steel), and a
                                // grid with exactly one steel plate gives 0.5 over both. For
                                // timber–steel–timber every bush gets 0.5.
                                if (rightPlate.Material is IMatSteel)
                                {
                                    (femElem as CBush).RelPosition = 1;
                                }
                                if (numOfSteel == 1)
                                {
                                    (femElem as CBush).RelPosition = 0.5;
                                }
                                analysisModel.CBushs.Add(femElem);

                                IList<IFemElement1D> newFemElements = new List<IFemElement1D>(1);
                                newFemElements.Add(femElem);

                                // Offsets the connector id by gap index times lastConnectorUid so
                                // each gap has its own key, e.g. UniqueId 7, lastConnectorUid 50,
                                // gap 2 give 107; keys stay distinct while every UniqueId is below
                                // lastConnectorUid.
                                int femKey = connector.UniqueId + (i * this.lastConnectorUid);

                                analysisModel.MapStructuralElem1D.Add(femKey, newFemElements);

                                IList<int> listFemRodsId;
                                // Gathers every gap's key for one connector; the list is created
                                // at its first gap and extended afterwards.
                                if (!analysisModel.MapConnectorElement.TryGetValue(connector.UniqueId, out listFemRodsId))
                                {
                                    listFemRodsId = new List<int>(); 
                                    analysisModel.MapConnectorElement.Add(connector.UniqueId, listFemRodsId);
                                }

                                listFemRodsId.Add(femKey);

                                // Plates are attached only with bore holes enabled; otherwise no
                                // contact elements are made and boltLinks stays empty, so
                                // LinkToTimberBeam is never reached.
                                if (meshSetup.AddBoreHoles)
                                {
                                    if (firstgap)
                                    {
                                        // A steel left plate gets its slotted property reconnected
                                        // at the node, contact elements around the hole, an
                                        // aligned node LCS and an RBE3 from its contact nodes to
                                        // the bolt node; a timber left plate only queues the node
                                        // for beam linking.
                                        if (leftPlate.Material is IMatSteel)
                                        {
                                            int slottedId = this.ReconnectSlottedProperty(analysisModel, connector, anmLeft, leftPlate);
                                            this.AddSimpleContactElements(analysisModel, connector.UniqueId, slottedId, leftPlate, this.internalContactPoints);
                                            SetBoltNodeLCS(analysisModel, anmLeft, leftPlate, connector);
                                            IList<Node> leftPlateContactNodes = this.GetContactNodes(connector.UniqueId, leftPlate, this.internalContactPoints);
                                            this.CoonectPointToMeshUnitRBE3(anmLeft, leftPlateContactNodes, leftbolted, false, false, analysisModel);
                                        }
                                        else
                                        {
                                            this.AddBoltLiks(boltLinks, leftPlate, anmLeft);
                                        }
                                    }

                                    if (rightPlate.Material is IMatSteel)
                                    {
                                        // Same attachment for a steel right plate, except that the
                                        // right node id is passed where the left side passes the
                                        // slotted id, and no connector is given for the node LCS.
                                        this.AddSimpleContactElements(analysisModel, connector.UniqueId, anmRight.Id, rightPlate, this.internalContactPoints);
                                        SetBoltNodeLCS(analysisModel, anmRight, rightPlate, null);
                                        IList<Node> rightPlateContactNodes = this.GetContactNodes(connector.UniqueId, rightPlate, this.internalContactPoints);
                                        this.CoonectPointToMeshUnitRBE3(anmRight, rightPlateContactNodes, rightbolted, false, false, analysisModel);
                                    }
                                    else
                                    {
                                        // A timber right plate queues its node for beam linking.
                                        this.AddBoltLiks(boltLinks, rightPlate, anmRight);
                                    }
                                }
                            }
                        }

                        // Cleared after every gap, with or without fasteners.
                        firstgap = false;
                    }
                }
            }

            // Runs once, after all grids have added their timber nodes.
            if (boltLinks.Any())
            {
                LinkToTimberBeam(analysisModel, connectionModel, boltLinks);
            }
        }

        /// <summary>
        /// Number of steel plates, TIM should have one steel and one timber.
        /// </summary>
        private int NumSteel(IBoltGrid grid, IConnectionModel connectionModel)
        {
            // Counts parts whose material is steel, e.g. steel–timber–steel gives 2.
            int ncount = 0;
            for (int i = 0; i < grid.ConnectedParts.Count; i++)
            {
                if (grid.ConnectedParts[i].Plate.Material is IMatSteel)
                {
                    ncount++;
                }
            }
            return ncount;
        }

        private void LinkToTimberBeam(IAnalysisModel analysisModel, IConnectionModel connectionModel, IDictionary<IPlate, IList<Node>> boltLinks)
        {

            // Materials are registered on the model first because CreateRodsProperty below reads
            // MapMaterials from the same model.
            IDictionary<IMaterial, int> numMatID = this.GetMappedMaterials(connectionModel);
            this.AddMaterialsContainer(analysisModel as AnalysisModelK2, numMatID.Keys);

            foreach (var beam in connectionModel.Beams)
            {
                IConnectedBeam connectedBeam = beam.Value;
                // Only timber beams are linked, and the lookup key is the first plate of the beam;
                // a beam whose plate collected no nodes gets nothing.
                if (connectedBeam.IsTimberSection())
                {
                    IList<Node> linkedNodes;
                    IPlate paletteConnect = connectedBeam.Plates.Values.FirstOrDefault();
                    if (boltLinks.TryGetValue(paletteConnect, out linkedNodes))
                    {
                        if (linkedNodes.Any())
                        {
                            // The mean of the collected node positions becomes a new centre node
                            // that carries the beam end.
                            IPoint3D gravityCenter = GravityCenter(linkedNodes);

                            Node anmCenter = this.AddAnalysisNode(gravityCenter, analysisModel);
                            LinkTimberBolts(anmCenter, linkedNodes, analysisModel);
                            LinkTimberBoltsRotation(anmCenter, linkedNodes, connectedBeam, analysisModel);

                            // A rod property is built from the beam's cross-section and registered
                            // to get its id.
                            PhysicalType1DGeneral physicalType1D = CreateRodsProperty(analysisModel, connectedBeam.CrossSection, (analysisModel as AnalysisModelK2).MapMaterials);
                            int physicalTypeId = AddPhysicalTypes1D(physicalType1D, analysisModel);

                            IDictionary<int, AnalysisModel.Node> nodeSupports = null;
                            // Beam elements are made only when reference points exist for the beam
                            // id; the RBE3 and springs above are added either way.
                            if ((analysisModel as AnalysisModelK2).MapReferencePoints.TryGetValue(connectedBeam.Id, out nodeSupports))
                            {
                                // With one reference point, key 0 puts the support at the start
                                // point of the last reference segment and any other key at its end
                                // point; the element runs from centre to support.
                                if (nodeSupports.Count == 1)
                                {

                                    if (nodeSupports.Keys.FirstOrDefault() == 0) //BeamEndCodeEnum.Start)
                                    {
                                        Node anmSupport = AddAnalysisNode(connectedBeam.ReferenceLine.Segments.Last().StartPoint, analysisModel);
                                        IList<IFemElement1D> femElements = CreateBeamElems(analysisModel, anmCenter, anmSupport, physicalTypeId);
                                        analysisModel.FemElements1D.AddRange(femElements);
                                        analysisModel.MapStructuralElem1D.Add(AnalysisModelOperation.StructRodId(connectedBeam.Id), femElements);

                                        // Ties the reference node to the new support node in all
                                        // six components.
                                        AddRbe2(nodeSupports.Values.FirstOrDefault().Id, anmSupport.Id, componetNumbers: "123456", analysisModel);
                                    }
                                    else
                                    {
                                        Node anmSupport = AddAnalysisNode(connectedBeam.ReferenceLine.Segments.Last().EndPoint, analysisModel);
                                        IList<IFemElement1D> femElements = CreateBeamElems(analysisModel, anmCenter, anmSupport, physicalTypeId);
                                        analysisModel.FemElements1D.AddRange(femElements);
                                        analysisModel.MapStructuralElem1D.Add(AnalysisModelOperation.StructRodId(connectedBeam.Id), femElements);

                                        AddRbe2(nodeSupports.Values.FirstOrDefault().Id, anmSupport.Id, componetNumbers: "123456", analysisModel);
                                    }
                                }
                                else
                                {
                                    // Otherwise supports go at the start and end of the last
                                    // segment, joined through the centre as
                                    // support1→centre→support2, and both elements are registered
                                    // under the beam's rod id; keys 0 and 1 select the reference
                                    // nodes.
                                    Node anmSupport1 = AddAnalysisNode(connectedBeam.ReferenceLine.Segments.Last().StartPoint, analysisModel);
                                    Node anmSupport2 = AddAnalysisNode(connectedBeam.ReferenceLine.Segments.Last().EndPoint, analysisModel);


                                    IList<IFemElement1D> femElements1 = CreateBeamElems(analysisModel, anmSupport1, anmCenter, physicalTypeId);
                                    IList<IFemElement1D> femElements2 = CreateBeamElems(analysisModel, anmCenter, anmSupport2, physicalTypeId);

                                    femElements1.AddRange(femElements2);
                                    analysisModel.FemElements1D.AddRange(femElements1);

                                    analysisModel.MapStructuralElem1D.Add(AnalysisModelOperation.StructRodId(connectedBeam.Id), femElements1);

                                    AddRbe2(nodeSupports[0].Id, anmSupport1.Id, componetNumbers: "123456", analysisModel);
                                    AddRbe2(nodeSupports[1].Id, anmSupport2.Id, componetNumbers: "123456", analysisModel);

                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The node list always holds the two given nodes, so exactly one general element is
        /// returned.
        /// </summary>
        public IList<IFemElement1D> CreateBeamElems(IAnalysisModel analysisModel, Node begNode, Node endNode, int rodPropID)
        {
            IList<IFemElement1D> femElements = new List<IFemElement1D>();
            double lengthBeam = GeomOperation.Distance(begNode, endNode);

            // The LCS runs from begin to end node; its Y axis sets both the orientation and the
            // principal directions.
            IMatrix44 matrix = GeomOperation.GetLCSMatrix(begNode, endNode);

            IList<Node> newNodes = new List<Node>();
            newNodes.Add(begNode);
            newNodes.Add(endNode);

            for (int i = 0; i < newNodes.Count - 1; i++)
            {
                IFemElement1D BeamElem = new AnalysisModel.FemElement1D(FemElement1DType.General);

                BeamElem.IdBeginNode = newNodes[i].Id;
                BeamElem.IdEndNode = newNodes[i + 1].Id;

                BeamElem.Length = GeomOperation.Distance(newNodes[i], newNodes[i + 1]);

                BeamElem.IdPhysicalType1D = rodPropID;

                // The id comes from the shared 1D element counter.
                BeamElem.ID = this.lastElemen1DId++;

                BeamElem.DirectionX = matrix.AxisY.DirectionX;
                BeamElem.DirectionY = matrix.AxisY.DirectionY;
                BeamElem.DirectionZ = matrix.AxisY.DirectionZ;

                BeamElem.DirectionXPrinciple = BeamElem.DirectionX;
                BeamElem.DirectionYPrinciple = BeamElem.DirectionY;
                BeamElem.DirectionZPrinciple = BeamElem.DirectionZ;

                femElements.Add(BeamElem);
            }

            return femElements;
        }

        private void LinkTimberBolts(Node anmCenter, IList<Node> nds, IAnalysisModel analysisModel)
        {
            // The centre is the RBE3 reference grid in all six components, and each bolt node has
            // weight 1, so all nodes count equally.
            Rbe3 rbe3 = new Rbe3();
            rbe3.ID = this.lastElemen1DId++;
            rbe3.GridNode = anmCenter.Id;
            rbe3.ComponentNumbers = "123456";
            rbe3.ShearContact = true;
            foreach (Node n in nds)
            {
                rbe3.AddWeight(n.Id, 1);
            }

            analysisModel.Rbes3.Add(rbe3);
        }

        private void LinkTimberBoltsRotation(Node anmCenter, IList<Node> nds, IConnectedBeam connectedBeam, IAnalysisModel analysisModel)
        {
            foreach (Node nd in nds)
            {
                // Stiffness is E·Iy/L from the first cross-section component's material, the
                // section Iy and the reference line length, e.g. 11000·2.0e8/4000 = 5.5e8; the
                // value is the same for each node.
                double E = connectedBeam.CrossSection.Components.Items.FirstOrDefault().Material.E;
                double IyBeam = connectedBeam.CrossSection.CssCharact.Iy;

                double length = GeomOperation.GetLength(connectedBeam.ReferenceLine);
                double stiff = E * IyBeam / length;

                // Three springs per node on components 4, 5 and 6, the rotations in the 123456
                // numbering the RBEs use.
                AddSpring(analysisModel, anmCenter.Id, nd.Id, stiff, 4);
                AddSpring(analysisModel, anmCenter.Id, nd.Id, stiff, 5);
                AddSpring(analysisModel, anmCenter.Id, nd.Id, stiff, 6);
            }
        }

        private IPoint3D GravityCenter(IList<Node> nds)
        {
            // Arithmetic mean of node coordinates, e.g. (0,0,0), (2,0,0), (1,3,0) give (1,1,0); an
            // empty list divides by zero, so callers check Any first.
            IPoint3D gravityCenter = new Point3D();

            foreach (Node n in nds)
            {
                gravityCenter.X += n.X;
                gravityCenter.Y += n.Y;
                gravityCenter.Z += n.Z;
            }
            gravityCenter.X /= nds.Count;
            gravityCenter.Y /= nds.Count;
            gravityCenter.Z /= nds.Count;
            return gravityCenter;
        }

        private void AddBoltLiks(IDictionary<IPlate, IList<AnalysisModel.Node>> boltLinks, IPlate plate, AnalysisModel.Node bnd)
        {
            IList<AnalysisModel.Node> nds;
            // Appends the node to the plate's list only if it is not already there, creating the
            // list on the plate's first node.
            if (boltLinks.TryGetValue(plate, out nds))
            {
                if (!nds.Contains(bnd))
                {
                    nds.Add(bnd);
                }
            }
            else
            {
                IList<AnalysisModel.Node> newNds = new List<AnalysisModel.Node>() { bnd };
                boltLinks.Add(plate, newNds);
            }
        }

        private double NormalDistance(IBoltGrid grid, int ipl)
        {
            // Returns the signed offset of layer ipl's mid-plane from the middle of the stack;
            // steel plates always get 0.
            if (grid.ConnectedParts[ipl].Plate.Material is IMatSteel)
            {
                return 0;
            }

            // + is to the left and -is to the right 
            // this value should be zero for steel platesand(a - b) / n for the nth wood plate

            double steelSum = 0.0;
            // Timber thicknesses are summed and counted; every non-timber part adds its thickness
            // to steelSum.
            double woodSum = 0.0;

            // Number of wood plates.
            int npl = 0;

            foreach (IConnectorGridPart item in grid.ConnectedParts)
            {
                if (item.Plate.Material is IMatTimber)
                {
                    npl++;
                    woodSum += item.Plate.Thickness;
                }
                else
                {
                    steelSum += item.Plate.Thickness;
                }
            }

            // Outer steel plates are also added to woodSum, making woodSum the total width the
            // layers below span, since npl timber shares plus steelSum equals woodSum.
            if (grid.ConnectedParts.First().Plate.Material is IMatSteel)
            {
                woodSum += grid.ConnectedParts.First().Plate.Thickness;
            }
            if (grid.ConnectedParts.Last().Plate.Material is IMatSteel)
            {
                woodSum += grid.ConnectedParts.Last().Plate.Thickness;
            }

            // Each timber layer gets an equal share of woodSum minus steelSum, e.g. timber 100,
            // steel 10, timber 100 give (200 − 10) / 2 = 95.
            double normalDistance = (woodSum - steelSum) / npl;

            IList<double> layers = new List<double>();
            foreach (IConnectorGridPart item in grid.ConnectedParts)
            {
                if (item.Plate.Material is IMatTimber)
                {
                    layers.Add(normalDistance);
                }
                else
                {
                    layers.Add(item.Plate.Thickness);
                }
            }

            // Sums the widths of earlier layers plus half of this one, then subtracts half the
            // total. With layers [95, 10, 95] and total 200, ipl 0 gives 47.5 − 100 = −52.5 and
            // ipl 2 gives 95 + 10 + 47.5 − 100 = 52.5.
            double materialMidSum = 0.0;

            for (int i = 0; i < ipl; i++)
            {
                materialMidSum += layers[i];
            }

            materialMidSum += layers[ipl] * 0.5;
            materialMidSum -= woodSum * 0.5;

            return materialMidSum;
        }

        private IList<IConnectorGridPart> ConnectedSteelParts(IFastenerGrid grid)
        {
            // Keeps the steel parts in their connection order.
            IList<IConnectorGridPart> steels = new List<IConnectorGridPart>();
            foreach (IConnectorGridPart item in grid.ConnectedParts)
            {
                if (item.Plate.Material is IMatSteel)
                {
                    steels.Add(item);
                }
            }
            return steels;
        }

        private void AddWeldElement(IWeld wld, IList<int> drivedPoints, IAnalysisModel analysisModel, bool plateWeld, IConnectionModel connectionModel)
        {
            // A weld on a rigid plate with an RBE2 is tied edge to surface through that RBE2 and
            // takes no other branch.
            Rbe2 rbe = GetRigidPlateRbe2(connectionModel, wld);
            if (rbe != null)
            {
                SetWeldToRigidPlate_EdgeToSurface(wld, analysisModel, rbe);
            }
            else if (RodWelded(wld))
            {
                // Rod welds go plastic only when plastic weld elements are enabled and the type is
                // not exactly Butt; this is an equality test, unlike the flag tests below, so a
                // combined type carrying the Butt flag still goes plastic here.
                if (this.meshSetup.ApplyPlasticWeldElements && wld.WeldType != WeldTypeCode.Butt)
                {
                    AddWeldElementPlastic(wld, drivedPoints, analysisModel);
                }
                else
                {
                    AddRodElemetsWeldsMpc(analysisModel, wld);
                }
            }
            else if (wld.Placement == WeldLinePlacemet.OutsideHoles && wld.WeldType.HasFlag(WeldTypeCode.Butt))
            {
                // A butt weld placed outside holes is joined edge to edge.
                AddWeldButtEdgeToEdge(wld, analysisModel);
            }
            else if (wld.WeldType.HasFlag(WeldTypeCode.Butt) && wld.Placement != WeldLinePlacemet.OutsideHoles || (!plateWeld))
            {
                // Because && binds tighter than ||, this takes any remaining butt weld, which by
                // now is never outside holes, and any weld not flagged as a plate weld.
                AddWeldButtEdgeToSurface(wld, drivedPoints, analysisModel);
            }
            else
            {
                // Only non-butt plate welds reach the plastic elements here.
                AddWeldElementPlastic(wld, drivedPoints, analysisModel);
            }
            return;
        }
    }
}
