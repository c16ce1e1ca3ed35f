/*
 * Builds several parts of a connection's finite-element model from its plates, fasteners and
 * welds. It places bolt-hole refinement circles and nodes around fastener positions. It adds
 * contact elements between parallel plates that touch, ties connector nodes to hole nodes with
 * RBE3 elements, and hands welds to AddWeldElement. Element, list and property IDs come from
 * shared counters (lastElemen1DId, lastElementListId, lastPropertyId), so every creator here
 * advances the same sequences. drivedPointsRbe3 and MapContactPairs record what already exists,
 * which keeps nodes and plate pairs from being linked twice. Contacts build their element lists
 * from MapStructuralElem2D, so plates must be meshed and mapped first; UpdateElemList can then
 * drop lists that stayed empty.
 */
using AnalysisModel;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.DataModel;
using SyneLin.ConnectionCalculator;
using System.Collections.Concurrent;
using WelmeVan;
using System.Windows;
using CI.StructuralElements;
using CI.MathSupport;
using System.Windows.Media;
using SyneLin.Connections.Structure;
using SyneLin.Connections;
using System.Threading;
using ExceptionHandler = PrideZa.AppErrorHandler.ExceptionHandler;
using CI.Extension;
using AnalysisModelCreator.Preprocessors;
using PrideZa.Diagnostics;
using System.Runtime.CompilerServices;
using PrideZa.AppErrorHandler;
using System.Diagnostics.CodeAnalysis;
using GALVENO.Common;
#pragma warning disable CA1303
#pragma warning disable CA1816
#pragma warning disable CA1862

namespace AnalysisModelCreator
{
    /// <summary>
    /// Generate Analysis model to connection
    /// </summary>


    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        #region static methods

        /// <summary>
        /// Create nodes around point
        /// </summary>
        void CreateTriangels(IPoint3D clonedNode, IList<IFemElement2D> triangels, IDictionary<int, Node> triangelPoints, double radius, int num, ref int locId)
        {
            // Angular step between ring points; for num = 8 each rotation turns the frame by π/4.
            double angle = 2 * Math.PI / num;
            Matrix44 mtr = new Matrix44();
            // The frame starts as identity with its origin moved to the centre, so rotating about
            // its own Z keeps the ring in a plane normal to global Z through the centre.
            mtr.SetToIdentity();
            mtr.Origin = clonedNode;
            (clonedNode as IModelItem).Id = locId++;
            Node node = new Node(clonedNode as Point3D);
            // The centre node is stored only when bore holes are off; with bore holes on, only the
            // ring points are registered.
            if (!meshSetup.AddBoreHoles)
            {
                triangelPoints.Add(((clonedNode as Point3D) as ElementBase).Id, node);
            }
            // The loop runs num + 1 times while the step still uses the original num. For num = 8
            // it makes 9 points at 0, π/4, …, 2π, so the last point sits where the first one is
            // but has its own Id.
            num++;
            // Local point on the frame's X axis at the given radius; each iteration maps it
            // through the frame after the previous rotation.
            IPoint3D pointLocal = new Point3D(radius, 0, 0);

            var ends = new List<IPoint3D>(num);

            for (int q = 0; q < num; q++)
            {
                var point = mtr.TransformToGCS(pointLocal) as Point3D;
                (point as ElementBase).Id = locId++;
                Node node1 = new Node(point);
                ends.Add(point);
                // Keys are fresh locId values, so they stay distinct as long as callers never
                // reuse a locId range.
                triangelPoints.Add((point as ElementBase).Id, node1);
                mtr.Rotate(angle, mtr.AxisZ);
            }
        }


        #endregion

        #region overide


        [Obsolete]
        private void AddBoreHoles(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Nothing happens unless the mesh setup asks for bore holes.
            if (meshSetup.AddBoreHoles)
            {
                foreach (var grid in connectionModel.ConnectorGrids)
                {
                    if (grid.Value != null)
                    {
                        IFastenerGrid fastenerGrid = grid.Value;
                        IList<IConnector> connectors = grid.Value.Fasteners;
                        // Hole radius adds 1 mm to the diameter before halving; a 0.016 diameter
                        // gives 0.0085.
                        double fastenerRadius = (fastenerGrid.FastenerProperties.Diameter + 0.001) / 2;

                        // A grid with one connected part only needs its fastener positions
                        // projected onto that one plate.
                        if (fastenerGrid.ConnectedParts.Count == 1)
                        {
                            IPlate plate = fastenerGrid.ConnectedParts[0].Plate;
                            IList<IPoint3D> intersections = new List<IPoint3D>();

                            foreach (IConnector connector in connectors)
                            {
                                // Each position is a 2D point in the grid plane. It is lifted to Z
                                // = 0, mapped to global coordinates, then to the plate's frame,
                                // flattened to the plate plane by zeroing local Z, and mapped back
                                // to global.
                                Point centerWeldLCS = connector.PositionInGrid;

                                Point3D point3DGCS = new Point3D(centerWeldLCS.X, centerWeldLCS.Y, 0.0);
                                IPoint3D point3DLCS = fastenerGrid.LCS.TransformToGCS(point3DGCS);
                                IPoint3D point3DLCSEdge = plate.LCS.TransformToLCS(point3DLCS);
                                point3DLCSEdge.Z = 0;
                                IPoint3D intersection = plate.LCS.TransformToGCS(point3DLCSEdge);
                                intersections.Add(intersection);
                            }

                            // nalezení boreHole
                            foreach (IPoint3D intersection in intersections)
                            {
                                AddBoreHole(analysisModel, plate, intersection, fastenerRadius, meshSetup.SizeRefinement);
                            }

                        }
                        else
                        {
                            // Parts are walked as consecutive pairs. Plate p gets holes only when
                            // p is 0, and plate p + 1 gets them in every iteration, so each plate
                            // is drilled once. With 3 parts, p = 0 drills parts 0 and 1, and p = 1
                            // drills part 2.
                            for (int p = 0; p < fastenerGrid.ConnectedParts.Count - 1; p++)
                            {
                                IPlate plate = fastenerGrid.ConnectedParts[p].Plate;
                                IPlate plate1 = fastenerGrid.ConnectedParts[p + 1].Plate;

                                IList<IPoint3D> intersections = new List<IPoint3D>();
                                IList<IPoint3D> intersections1 = new List<IPoint3D>();

                                foreach (IConnector connector in connectors)
                                {
                                    Point centerWeldLCS = connector.PositionInGrid;

                                    Point3D point3DGCS = new Point3D(centerWeldLCS.X, centerWeldLCS.Y, 0.0);
                                    IPoint3D point3DLCS = fastenerGrid.LCS.TransformToGCS(point3DGCS);
                                    IPoint3D point3DLCSEdge = plate.LCS.TransformToLCS(point3DLCS);
                                    point3DLCSEdge.Z = 0;
                                    // The same global fastener point is projected separately onto
                                    // the second plate's plane, because the two plates lie in
                                    // different planes.
                                    IPoint3D point3DLCSEdge1 = plate1.LCS.TransformToLCS(point3DLCS);
                                    point3DLCSEdge1.Z = 0;

                                    IPoint3D intersection = plate.LCS.TransformToGCS(point3DLCSEdge);
                                    IPoint3D intersection1 = plate1.LCS.TransformToGCS(point3DLCSEdge1);

                                    intersections.Add(intersection);
                                    intersections1.Add(intersection1);
                                }
                                // nalezení boreHole

                                if (p == 0)
                                {
                                    foreach (IPoint3D intersection in intersections)
                                    {
                                        AddBoreHole(analysisModel, plate, intersection, fastenerRadius, meshSetup.SizeRefinement);
                                    }
                                }

                                foreach (IPoint3D intersection in intersections1)
                                {
                                    AddBoreHole(analysisModel, plate1, intersection, fastenerRadius, meshSetup.SizeRefinement);
                                }


                            }
                        }
                    }
                }
            }
        }

        [Obsolete]
        private void AddBoreHole(IAnalysisModel analysisModel, IPlate plate, IPoint3D point3D, double radius, double refineSize)
        {
            IDictionary<RefinePoint, IList<IPoint3D>> boreHoles;
            // Holes are grouped per plate geometry, and the inner dictionary is created the first
            // time a plate gets a hole.
            if (!this.plateHoleShearElements.TryGetValue(plate.Geometry, out boreHoles))
            {
                boreHoles = new Dictionary<RefinePoint, IList<IPoint3D>>();
                this.plateHoleShearElements.Add(plate.Geometry, boreHoles);
            }


            // The frame keeps the plate's orientation but is centred on the hole, so the circle
            // lies in the plate plane.
            Matrix44 plateMatrix = new Matrix44(plate.LCS);
            plateMatrix.Origin = point3D;
            IList<IPoint3D> points = new List<IPoint3D>();

            double orientationAngle = 0;
            int divisions = 8;
            // The step is negative, so the 8 points run clockwise in the plate frame at 0, −π/4,
            // −π/2 and so on, starting on local X.
            double zeroAngleInX = -2 * Math.PI / divisions;
            IList<IPoint3D> analysisPoints = new List<IPoint3D>();
            for (int i = 0; i < divisions; i++)
            {
                double angle = i * zeroAngleInX + orientationAngle;
                double xLCS = radius * Math.Cos(angle);
                double yLCS = radius * Math.Sin(angle);
                IPoint3D pointLCS = new Point3D(xLCS, yLCS, 0);
                IPoint3D pointGCS = plateMatrix.TransformToGCS(pointLCS);
                points.Add(pointGCS);
                this.AddNodeGenerated(pointGCS, analysisModel.Nodes, analysisPoints);
            }

            // the hole
            RefinePoint refinePoint = new RefinePoint();
            // Refinement radius equals the hole diameter times refineSize; radius 0.0085 with
            // refineSize 2 gives 0.034.
            refinePoint.r = radius * 2 * refineSize;
            // Target element size is the arc between neighbouring hole points: the circumference
            // divided by 8, about 0.00668 for radius 0.0085.
            refinePoint.din = 2 * Math.PI * radius / divisions;
            refinePoint.Point = point3D;
            boreHoles.Add(refinePoint, points);
        }


        void AddContact(IAnalysisModel analysisModel, IPlate plate0, IPlate plate1)
        {
            // Contact stiffness scales as 0.1·E / mean thickness with E fixed at 2.1e11.
            const double kcFactor = 0.1;
            double th = 0.5 * (plate0.Thickness + plate1.Thickness);
            // Two plates touch when their mid-planes lie half the summed thickness apart. For
            // 0.010 and 0.020 plates, th = 0.015, and the contact is made only if IsEqual accepts
            // the origin distance against 0.015 with tolerance 0.002.
            double dy = Distance(plate0, plate1);
            double E = 2.1e11;
            if (IsEqual(dy, th, 0.002))
            {
                IContactElement contact = new ContactElement();
                // Contact IDs come from the same counter as RBE3 elements, so the two share one ID
                // sequence.
                contact.ID = lastElemen1DId++;
                // A new element list is made for each side on every call; an unmapped plate yields
                // list ID 0.
                contact.Elist1 = GetCreateElementList(plate0.UniqueId, analysisModel);
                contact.Elist2 = GetCreateElementList(plate1.UniqueId, analysisModel);
                contact.Glue = false;
                // For th = 0.015 this gives 0.1·2.1e11 / 0.015 = 1.4e12.
                contact.Kc = kcFactor * E / th;
                contact.Ro = 5E-5;
                analysisModel.ContactElements.Add(contact);
                // Recording the pair lets ContainsContact skip this plate pair later.
                AddContacPair(analysisModel, plate0.UniqueId, plate1.UniqueId);
            }
        }

        /// <summary>
        /// Same contact as the geometric overload, but without the distance test; the caller
        /// supplies the thickness used for Kc.
        /// </summary>
        void AddContact(IAnalysisModel analysisModel, int plate0UniqueId, int plate1UniqueId, double th)
        {
            const double kcFactor = 0.1;

            double E = 2.1e11;
            IContactElement contact = new ContactElement();
            contact.ID = lastElemen1DId++;
            contact.Elist1 = GetCreateElementList(plate0UniqueId, analysisModel);
            contact.Elist2 = GetCreateElementList(plate1UniqueId, analysisModel);
            contact.Glue = false;
            contact.Kc = kcFactor * E / th;
            contact.Ro = 5E-5;
            analysisModel.ContactElements.Add(contact);
            AddContacPair(analysisModel, plate0UniqueId, plate1UniqueId);
        }

        void AddContacPair(IAnalysisModel analysisModel, int p1, int p2)
        {
            Tuple<int, int> tuple = new Tuple<int, int>(p1, p2);
            // The pair is stored in the given order; ContainsContact checks both orders.
            analysisModel.MapContactPairs.Add(tuple);
        }

        private void LogHardeningAttributesIfUnusual(double epl, double sigmaLim, double weldFuw_MatNelLimit, double kcoeff, string methodName)
        {
            // An infinite limit stress stops the analysis with the safety-factor-zero message
            // instead of carrying infinity forward.
            if (Double.IsInfinity(sigmaLim))
            {
                throw new IdeaInformationException(SyneLin.Connections.Properties.Resources.SafetyFactorZero);
            }

            // A coefficient of exactly zero stops the analysis; a negative coefficient passes this
            // check and is only logged below.
            if (kcoeff == 0)
            {
                throw new IdeaInformationException("Weld hardening coefficient shall not be 0. Check your model.");
            }
            // logging if unusual values
            if (epl < 0.009 || sigmaLim > 1e12 || kcoeff <= 0.0 || kcoeff > 1.0)
            {
                // Values below 0.009 plastic strain, limits above 1e12, or coefficients outside
                // (0, 1] are logged at debug level only. The method never changes or returns them.
                ideaLogger.LogDebug("In method {methodName}: {epl}, {SigmaLim}, {weldFuw_MatNelLimit}, {kCoeff}, {CodeBridge}", methodName, epl, sigmaLim, weldFuw_MatNelLimit, kcoeff, codeBridge.ToString());
            }
        }

        #endregion

        public void SetLastConnectorUid(IConnectionModel connectionModel)
        {
            // Raises lastConnectorUid to the largest fastener UniqueId. It never lowers the value,
            // so a higher existing value is kept as a floor.
            foreach (var grid in connectionModel.ConnectorGrids)
            {
                if (grid.Value != null)
                {
                    foreach (IConnector connector in grid.Value.Fasteners)
                    {
                        if (this.lastConnectorUid < connector.UniqueId)
                        {
                            this.lastConnectorUid = connector.UniqueId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The list is registered in the model before it gets its ID, and it starts empty;
        /// UpdateElemList later removes it if nothing was added.
        /// </summary>
        public IElementsList CreateElemList(IAnalysisModel analysisModel)
        {
            IElementsList elementsList = new ElementsList();
            analysisModel.ElementsLists.Add(elementsList);
            elementsList.ID = lastElementListId++;
            return elementsList;
        }

        public void UpdateElemList(IAnalysisModel analysisModel)
        {
            // Empty lists are collected first and removed in a second pass, so the model's
            // collection is not changed while it is being enumerated.
            IList<IElementsList> emptyLists = new List<IElementsList>();
            foreach (IElementsList elementsList in analysisModel.ElementsLists)
            {
                if (!elementsList.Items.Any())
                {
                    emptyLists.Add(elementsList);
                }
            }

            foreach (IElementsList emptyList in emptyLists)
            {
                analysisModel.ElementsLists.Remove(emptyList);
            }
        }

        /// <summary>
        /// Builds a fresh list holding the IDs of all 2D elements mapped to the plate and returns
        /// its ID. When the plate has no mapping, nothing is created and 0 is returned.
        /// </summary>
        private int GetCreateElementList(int plateId, IAnalysisModel analysisModel)
        {
            IList<IFemElement2D> elements2D = null;
            if (analysisModel.MapStructuralElem2D.TryGetValue(plateId, out elements2D))
            {
                IElementsList elementsList = new ElementsList();
                analysisModel.ElementsLists.Add(elementsList);
                elementsList.ID = lastElementListId++;
                foreach (IFemElement2D element in elements2D)
                {
                    elementsList.Items.Add(element.ID);
                }

                return elementsList.ID;
            }

            return 0;
        }



        /// <summary>
        /// Fills the caller's weld data in place. The length is the total length of the weld's
        /// first line geometry.
        /// </summary>
        private void SetWeldData(IWeld weld, double weldMatFu, double steelMatFu, ref IWeldData weldData)
        {
            weldData.Weld = weld.ToOpenWeld();
            weldData.Size = weld.Size;
            weldData.Fuw = weldMatFu;
            weldData.MaterialName = weld.Material.Name;
            weldData.ConnectedMatFu = steelMatFu;
            weldData.Length = GALVENO.Geometry3D.GeomOperation.GetLength(weld.Geometry.Line1);
            weldData.ConnectedParts = weld.ConnectedParts;
        }

        private static bool IsConnectionModelFromMember(IConnectionModel connectionModel)
        {
            // Only the two substructure model types count as built from a member.
            return connectionModel is MemberInSubstructureModel || connectionModel is ConnSubStructureModel;
        }

        /// <summary>
        /// Flattens all hole-region point lists stored for this connector and plate into one node
        /// list. The list is empty when the map is null or either key is missing. Entries that are
        /// not AnalysisModel.Node become null through the as cast.
        /// </summary>
        private IList<Node> GetContactNodes(int connectorId, IPlate plate, IDictionary<int, IDictionary<IPlate, IList<IList<IPoint3D>>>> internalContactPoints)
        {
            IList<Node> analysisSupportModels = new List<Node>();
            if (internalContactPoints != null)
            {
                if (internalContactPoints.TryGetValue(connectorId, out IDictionary<IPlate, IList<IList<IPoint3D>>> keyValues))
                {
                    // If the plate has no entry, no nodes are added.
                    if (keyValues.TryGetValue(plate, out IList<IList<IPoint3D>> points))
                    {
                        foreach (IList<IPoint3D> plateHoleRegionNodes in points)
                        {
                            for (int i = 0; i < plateHoleRegionNodes.Count; i++)
                            {
                                analysisSupportModels.Add(plateHoleRegionNodes[i] as AnalysisModel.Node);
                            }
                        }
                    }
                }
            }


            return analysisSupportModels;
        }

        private void CoonectPointToMeshUnitRBE3(Node node, IList<Node> contactNodes, bool addLink, bool xfreelink, bool slipres, IAnalysisModel analysisModel)
        {
            // Each driven node gets at most one RBE3. The shared drivedPointsRbe3 set also covers
            // the pin variant, so whichever method reaches a node first decides its link.
            if (!drivedPointsRbe3.Contains(node.Id))
            {
                IRbe3 rbe3 = new Rbe3();
                analysisModel.Rbes3.Add(rbe3);
                rbe3.ID = lastElemen1DId++;
                rbe3.GridNode = node.Id;
                // In the usual RBE3 digit convention, 1–3 are translations and 4–6 rotations.
                // Component sets: slip-resistant without link gives 12456 with X-free shear
                // contact; slip-resistant with link keeps 123456 and no shear contact. Not
                // slip-resistant with bore holes gives 3456 with a link or 456 without, with
                // X-freedom from xfreelink. Without bore holes it keeps 123456.
                rbe3.ComponentNumbers = "123456";

                if (slipres)
                {
                    if (!addLink)
                    {
                        rbe3.ComponentNumbers = "12456";
                        rbe3.ShearContact = true;
                        (rbe3 as AnalysisModel.Rbe3).ShearContactXfree = true;
                    }
                }
                else
                {
                    if (meshSetup.AddBoreHoles)
                    {
                        if (addLink)
                        {
                            rbe3.ComponentNumbers = "3456";
                            rbe3.ShearContact = true;
                            (rbe3 as AnalysisModel.Rbe3).ShearContactXfree = xfreelink;
                        }
                        else
                        {
                            rbe3.ComponentNumbers = "456";
                            rbe3.ShearContact = true;
                            (rbe3 as AnalysisModel.Rbe3).ShearContactXfree = xfreelink;
                        }
                    }
                }

                // The node is registered before the weights are added; GridNode equals node.Id
                // here.
                drivedPointsRbe3.Add(rbe3.GridNode);

                foreach (Node contactNode in contactNodes)
                {
                    // Every contact node gets weight 1, so the driven node follows their plain
                    // average.
                    rbe3.AddWeight(contactNode.Id, 1);
                }
            }
        }

        private void ConnectPointToMeshUnitRBE3Pin(Node node, IList<Node> contactNodes, bool addEdgeLinkToPin, IAnalysisModel analysisModel)
        {
            if (!drivedPointsRbe3.Contains(node.Id))
            {
                IRbe3 rbe3 = new Rbe3();
                analysisModel.Rbes3.Add(rbe3);
                rbe3.ID = lastElemen1DId++;
                rbe3.GridNode = node.Id;
                // The pin ties only component 3, plus 6 when an edge link is requested, and is
                // always marked as shear contact.
                rbe3.ComponentNumbers = "3";

                if (addEdgeLinkToPin)
                {
                    rbe3.ComponentNumbers = "36";
                }

                rbe3.ShearContact = true;

                drivedPointsRbe3.Add(rbe3.GridNode);
                foreach (Node contactNode in contactNodes)
                {
                    rbe3.AddWeight(contactNode.Id, 1);
                }
            }
        }

        private void UpdateMaterialProperty(IPBush20 pbush, IConnector connector)
        {
            // Bush properties change only when the general diagram is applied; otherwise the
            // existing values stay.
            if (meshSetup.ApplyGeneralDiagram)
            {
                double area = connector.Properties.ConnectorTensileArea;

                pbush.KT = meshSetup.Kt;
                // The KTN and KSN values are the base stiffnesses times ratios. The limit forces
                // are stress-like setup values times the connector tensile area, so Flt = 500e6
                // with area 157e-6 gives FLT = 78500.
                pbush.KTN = pbush.KT * meshSetup.Ktn;
                pbush.FLT = meshSetup.Flt * area;
                pbush.KS = meshSetup.Ks;
                pbush.KSN = pbush.KS * meshSetup.Ksn;
                pbush.FLS = meshSetup.Fls * area;
            }
        }

        private double Distance(IPlate plate0, IPlate plate1)
        {
            IMatrix44 lcs0 = plate0.LCS;
            IPoint3D origin1 = plate1.LCS.Origin;
            // Distance is the absolute local Z of plate1's origin in plate0's frame. It measures
            // that origin against plate0's plane, not the closest gap between the plate outlines.
            return Math.Abs(lcs0.TransformToLCS(origin1).Z);
        }


        #region private methods

        /// <summary>
        /// Calling contact start, edgePLate -> plate with edge
        /// </summary>
        private void AddWeldElementsContacts(IAnalysisModel analysisModel, IConnectionModel connectionModel, CancellationToken cancellationToken = default)
        {
            foreach (KeyValuePair<int, IWeld> item in connectionModel.Welds)
            {
                IWeld weld = item.Value;
                if (weld != null)
                {
                    // Only the first two connected parts are examined, and both must be plates.
                    IPlate plate = weld.ConnectedParts[0] as IPlate;
                    IPlate plate1 = weld.ConnectedParts[1] as IPlate;

                    if ((plate1 != null) && (plate != null))
                    {
                        // The second part must carry one of the three edge flags; the first part
                        // is treated as the area plate.
                        if (((plate1.PartType).HasFlag(ConnectionPartType.Edge)
                            || (plate1.PartType).HasFlag(ConnectionPartType.EdgeStiffenerPlate)
                            || (plate1.PartType).HasFlag(ConnectionPartType.BasePlateEdge)))
                        {

                            Vector3D axis1 = plate1.LCS.AxisZ;
                            Vector3D axis2 = plate.LCS.AxisZ;

                            // A sine near zero accepts normals that are parallel or opposite,
                            // within 0.001. AddContact still checks the distance before creating
                            // anything.
                            if (IsEqual(Math.Sin(GeomOperation.GetAngle(axis1, axis2)), 0, 0.001))
                            {
                                if (!ContainsContact(analysisModel, plate1, plate))
                                {
                                    this.AddContact(analysisModel, plate1, plate);
                                }
                            }

                        }
                    }
                }
            }
        }

        private bool ContainsContact(IAnalysisModel analysisModel, IPlate plateEdge, IPlate plateArea)
        {
            // The test is order-insensitive: a pair stored as (area, edge) also matches.
            foreach (Tuple<int, int> pair in analysisModel.MapContactPairs)
            {
                if (plateEdge.UniqueId == pair.Item1 && plateArea.UniqueId == pair.Item2)
                {
                    return true;
                }
                if (plateEdge.UniqueId == pair.Item2 && plateArea.UniqueId == pair.Item1)
                {
                    return true;
                }
            }

            return false;
        }

        public void AddWeldElements(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {

            foreach (KeyValuePair<int, IWeld> item in connectionModel.Welds)
            {
                IWeld weld = item.Value;
                // Tack welds are left out of the analysis model.
                if (weld != null && !weld.WeldType.HasFlag(SyneLin.Connections.Data.WeldTypeCode.WD_TACK))
                {
                    this.AddWeldElement(weld, drivedPoints, analysisModel, true, connectionModel);
                }
            }

            foreach (KeyValuePair<int, IConnectedBeam> item in connectionModel.Beams)
            {
                foreach (KeyValuePair<int, IWeld> itemWeld in item.Value.InternalWelds)
                {
                    IWeld weld = itemWeld.Value;
                    if (weld.UseMPC)
                    {
                        // Internal beam welds are added only when they use MPC, and they pass
                        // false where model welds pass true.
                        this.AddWeldElement(weld, drivedPoints, analysisModel, false, connectionModel);
                    }
                }
            }
        }

        private bool RodWelded(IWeld wld)
        {
            // True when any connected part is a beam, whatever the other parts are.
            foreach (IWeldable weldable in wld.ConnectedParts)
            {
                if (weldable is IConnectedBeam)
                {
                    return true;
                }
            }
            return false;
        }

        private Rbe2 GetRigidPlateRbe2(IConnectionModel connectionModel, IWeld wld)
        {
            // return rigid plate rbe2 belongs to weld
            IEnumerable<IConnectedBeam> beams = connectionModel.Beams.Values.Where(b => b.BeamType == BeamType.RigidLink);
            // Returns the RBE2 of the first rigid-link beam whose plates include one of the weld's
            // parts and that has an RBE2 in mapRigidPlateBeamWithRbe2. Returns null when none
            // matches.
            foreach (IWeldable weldable in wld.ConnectedParts)
            {
                foreach (IConnectedBeam beam in beams)
                {
                    if (beam.Plates.Values.Contains(weldable as IPlate) && mapRigidPlateBeamWithRbe2.TryGetValue(beam.UniqueId, out Rbe2 rbe2))
                    {
                        return rbe2;
                    }
                }
            }
            return null;
        }

        private bool PlateAreaUncoiledPart(IPlate plateArea, IList<IPlate> uncoiledPlates)
        {
            // Uses the dispatcher's own connection model, and returns false when it is not set.
            if (this.connectionModel != null)
            {
                foreach (KeyValuePair<int, IConnectedBeam> item in this.connectionModel.Beams)
                {
                    if (item.Value.IsUncoiled)
                    {
                        foreach (KeyValuePair<int, IPlate> plate in item.Value.Plates)
                        {
                            if (plate.Value == plateArea)
                            {
                                // All plates of the uncoiled beam, including plateArea itself, are
                                // appended to the caller's list before returning.
                                uncoiledPlates.AddRange(item.Value.Plates.Values);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }



        private void AdaptSegPoint(IWeld wld, IPoint3D segPoint)
        {
            // Only the first line segment of the weld is used to decide which end the point is
            // nearer; on a tie the end point is chosen.
            double dst1 = GALVENO.Geometry3D.GeomOperation.Distance(segPoint, wld.Geometry.Line1[0].StartPoint);
            double dst2 = GALVENO.Geometry3D.GeomOperation.Distance(segPoint, wld.Geometry.Line1[0].EndPoint);
            IPoint3D shifted;
            if (dst1 < dst2)
            {
                Matrix44 matrix = GALVENO.Geometry3D.GeomOperation.GetLCSMatrix(wld.Geometry.Line1[0].StartPoint, wld.Geometry.Line1[0].EndPoint);

                // The point is moved 0.0002 along the local X of a frame built from the nearer
                // endpoint toward the farther one, then mapped back.
                shifted = matrix.TransformToLCS(segPoint);
                shifted.X += 0.0002;

                shifted = matrix.TransformToGCS(shifted);
                // Coordinates are copied into the passed object, so the caller's point itself
                // moves.
                segPoint.X = shifted.X;
                segPoint.Y = shifted.Y;
                segPoint.Z = shifted.Z;
            }
            else
            {
                Matrix44 matrix = GALVENO.Geometry3D.GeomOperation.GetLCSMatrix(wld.Geometry.Line1[0].EndPoint, wld.Geometry.Line1[0].StartPoint);

                shifted = matrix.TransformToLCS(segPoint);
                shifted.X += 0.0002;

                shifted = matrix.TransformToGCS(shifted);
                segPoint.X = shifted.X;
                segPoint.Y = shifted.Y;
                segPoint.Z = shifted.Z;
            }
        }

        private void HolePiping(IList<IPoint3D> rweldedPoints, IWeld wld, IPoint3D segPoint, Matrix44 lcsRegion,
                                Matrix44 lcsEdge, IPlate plateEdge, IPlate plateArea)
        {
            IPoint3D startOrEnd = null;
            // Without weld geometry or line data no points are added.
            if (wld.Geometry != null && wld.Geometry.Line1 != null)
            {
                double dst1 = GALVENO.Geometry3D.GeomOperation.Distance(segPoint, wld.Geometry.Line1[0].StartPoint);
                double dst2 = GALVENO.Geometry3D.GeomOperation.Distance(segPoint, wld.Geometry.Line1[0].EndPoint);
                IList<IPoint3D> wldPoints;
                if (dst1 < dst2)
                {
                    startOrEnd = wld.Geometry.Line1[0].StartPoint;
                    // Both branches differ only in which endpoint of the first segment seeds the
                    // spread. The spread points are then filtered to those GetPointsInside keeps
                    // for the area plate's geometry.
                    wldPoints = SpreadWeldToPoints(lcsRegion, lcsEdge, startOrEnd,
                                                plateEdge.Thickness,
                                                plateArea.Thickness,
                                                wld.Size, RodWeldEdge.notRodWeldInPlateHole);
                    wldPoints = GetPointsInside(lcsRegion, lcsEdge, plateArea.Geometry,
                                                plateEdge.Thickness,
                                                wldPoints);
                }
                else
                {
                    startOrEnd = wld.Geometry.Line1[0].EndPoint;
                    wldPoints = SpreadWeldToPoints(lcsRegion, lcsEdge, startOrEnd,
                                                plateEdge.Thickness,
                                                plateArea.Thickness,
                                                wld.Size, RodWeldEdge.notRodWeldInPlateHole);
                    wldPoints = GetPointsInside(lcsRegion, lcsEdge, plateArea.Geometry,
                                                plateEdge.Thickness,
                                                wldPoints);
                }

                // Long welds contribute nothing. With MaxSize 0.01, any weld longer than 0.015 has
                // its points cleared.
                if (GALVENO.Geometry3D.GeomOperation.GetLength(wld.Geometry.Line1) > meshSetup.MaxSize * 1.5)
                {
                    wldPoints.Clear();
                }

                rweldedPoints.AddRange(wldPoints);
            }
        }

        public int GetLastProperty(IAnalysisModel analysisModel)
        {
            // Returns the largest of lastPropertyId and every shell, 1D physical type and bush
            // property ID, without updating the field. The model must be an AnalysisModelK2,
            // otherwise the casts yield null.
            int lastPropId = lastPropertyId;

            foreach (Pshell pshell in (analysisModel as AnalysisModelK2).Pshells)
            {
                if (lastPropId < pshell.ID)
                {
                    lastPropId = pshell.ID;
                }
            }

            foreach (PhysicalType1DGeneral phys in (analysisModel as AnalysisModelK2).PhysicalTypes1D)
            {
                if (lastPropId < phys.ID)
                {
                    lastPropId = phys.ID;
                }
            }

            foreach (IPBush20 pbush in (analysisModel as AnalysisModelK2).PBushs20)
            {
                if (lastPropId < (pbush as IAnalysisElemBase).ID)
                {
                    lastPropId = (pbush as IAnalysisElemBase).ID;
                }
            }

            return lastPropId;

        }

        private int GetMaxNodeId(IList<IPoint3D> analysisNodes)
        {
            int maxId = 0;
            if (analysisNodes.Count > 0)
            {
                // The last node's Id is taken as the maximum, so this relies on the list being in
                // ascending Id order; an empty list gives 0.
                maxId = ((analysisNodes[analysisNodes.Count - 1]) as IModelItem).Id;
            }
            return maxId;
        }

        bool IsHole(ISegment3D segEdge, IRegion3D region3D)
        {
            foreach (IPolyLine3D opening in region3D.Openings)
            {
                foreach (ISegment3D openingSegmet in opening.Segments)
                {
                    // Interface-typed operands compare by reference, so only the same segment
                    // object counts as part of an opening.
                    if (openingSegmet == segEdge)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region utils

        public GALVENO.Geometry3D.Point3D GetMidPoint(IPoint3D p1, IPoint3D p2)
        {
            const double div = 0.5;
            // Component-wise average; (0, 0, 0) and (2, 4, 6) give (1, 2, 3).
            return
                new GALVENO.Geometry3D.Point3D(div * (p1.X + p2.X), div * (p1.Y + p2.Y), div * (p1.Z + p2.Z));
        }

        #endregion
    }
}
