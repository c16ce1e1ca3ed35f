/*
 * Draws a selected node and the members meeting it into a 2D scene, as one 3D block seen through a
 * fixed globe view. UpdateScene2D looks up each of the node's members in the structural model and
 * passes it to DrawMember1D. DrawMember1D draws a short stub of each segment near the node, red
 * square bearing marks and a name label. UpdateScene2D then marks the node itself and inserts the
 * block into the caller's scene. A set of member names is shared across calls so members already
 * labelled are skipped. Finish runs after the nodes are drawn and pushes the finished scene into
 * the auto-zoom presenter.
 */
namespace SyneLin.Wizard
{
    using GALVENO.ControlLibraryWpf;
    using GALVENO.ControlLibraryWpf.Controls;
    using GALVENO.SceneDrw2D;
    using GALVENO.SceneDrw3D;
    using GALVENO.StructModel.Structure;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;

    /// <summary>
    /// Visualization of a connection node in a 2D scene
    /// </summary>
    internal class ConnectionScene2DPrezenter
    {
        /// <summary>
        /// Only Finish uses this auto-zoom presenter; the drawing methods write into the Scene2D
        /// and Scene3D objects passed to them, not into this field.
        /// </summary>
        Scene2DAutoZoom scene2D = new Scene2DAutoZoom();

        /// <summary>
        /// <c>true</c> when the model shouldn't contain any members, only a joint; i.e. beares are generates instead of members
        /// </summary>
        private readonly bool pureConnection;

        /// <summary>
        /// With the default true, DrawMember1D adds red square bearing marks to the stubs of
        /// members whose role is Bearing; with false only the stub lines and labels are drawn.
        /// </summary>
        public ConnectionScene2DPrezenter(bool pureConnection = true)
        {
            this.pureConnection = pureConnection;
        }

        /// <summary>
        /// Builds a fresh Scene3D for one node and inserts it into scene as a single block; call it
        /// once per node, then Finish. Names already in presenetedMembers are skipped here, and
        /// DrawMember1D adds each name it labels, so a member shared with a later node is not drawn
        /// again.
        /// </summary>
        public void UpdateScene2D(Scene2D scene, GALVENO.Services.Common.IServiceInputParam serviceInputParam, NodeVM SelectedNode, BeamVM mySelectedMember, BIMBaseClass selectedNodeforSM, ref HashSet<string> presenetedMembers)
        {
            // A null node draws nothing and leaves the name set unchanged.
            if (SelectedNode == null)
            {
                return;
            }

            var memberContainer = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.IMember1D>();
            // TryGetContainer leaves the connection container null when the model has none, and
            // that case returns before anything is added to scene.
            serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out GALVENO.DataModel.IContainer<GALVENO.StructModel.Structure.IConnectionPoint> connectionContainer);
            if (connectionContainer == null)
            {
                // Possibly we are in other than second page, but PropertyGridWizardBIM is not empty and it calls UpdateScene2D
                return;
            }

            var scene3D = new GALVENO.SceneDrw3D.Scene3D();
            var pen = new Scene2D.Pen(MediaExtend.Opacity(Colors.Gray, 0.6), -0.0006);
            var penSm = new Scene2D.Pen(MediaExtend.Opacity(Colors.Red, 0.6), -0.0006);

            // The same view matrix projects the whole block when it is inserted at the end, so
            // every member and mark shares one viewpoint.
            var globeMatrix = GALVENO.SceneDrw3D.MatrixHelper.GlobeViewMatrixD(-30, 20);

            GALVENO.Geometry3D.IPoint3D p = SelectedNode.Point3D;

            foreach (var Member in SelectedNode.MembersList)
            {
                // An Id missing from the container leaves mem null and the member is skipped.
                memberContainer.GetElements().TryGetValue(Member.Id, out var mem);
                // A member whose Id is not in the container, or whose name was already presented,
                // is skipped so it is not drawn or labelled twice.
                if (mem == null || presenetedMembers.Contains(mem.Name))
                {
                    continue;
                }
                // The selected member is matched by Id, not by reference, and drawn with the red
                // pen; every other member gets the gray pen.
                if (mySelectedMember != null && Member.Id == mySelectedMember.Id)
                {
                    DrawMember1D(serviceInputParam, scene3D, SelectedNode, mem, penSm, presenetedMembers);
                }
                else
                {
                    DrawMember1D(serviceInputParam, scene3D, SelectedNode, mem, pen, presenetedMembers);
                }
            }
            // The node mark is red with the -0.2 size argument when selectedNodeforSM refers to
            // this same node, otherwise gray with -0.1.
            if (selectedNodeforSM == SelectedNode)
            {
                scene3D.AddMark(new System.Windows.Media.Media3D.Point3D(p.X, p.Y, p.Z), Scene2D.MarkShape.Visk1, -0.2, Colors.Red, null);
            }
            else
            {
                scene3D.AddMark(new System.Windows.Media.Media3D.Point3D(p.X, p.Y, p.Z), Scene2D.MarkShape.Visk1, -0.1, Colors.Gray, null);
            }

            // Everything drawn for this node goes into scene as one block at the origin with scale
            // 1, viewed through globeMatrix.
            scene.AddBlockInsert3D(scene3D, globeMatrix, 1, 0, new System.Windows.Point(0, 0), null, "", null);
        }

        /// <summary>
        /// Call after the UpdateScene2D calls so the presenter receives the complete scene; the
        /// coordinate shape flag is reset to its default before the rewrite, then the view zooms to
        /// fit.
        /// </summary>
        internal void Finish(Scene2D scene)
        {
            scene2D.PresenterScene.CoordShapeFlag = WpfPresenterScene2D.StatusCoordShape.UsingDefault;
            scene2D.PresenterScene.RewriteScene(scene, true);
            scene2D.PresenterScene.ZoomAll(1);
        }

        /// <summary>
        /// Draws a short stub for each element of member near node, chooses the label position pon
        /// and returns the stub lines; bearing squares and the label go into scene3D but not into
        /// the returned list. A null member returns an empty list. Per element, the branch depends
        /// on whether the element starts at the node, ends at it, or, when no element touches the
        /// node, runs past it.
        /// </summary>
        public List<GALVENO.SceneDrw3D.IScene3DItem> DrawMember1D(GALVENO.Services.Common.IServiceInputParam serviceInputParam, Scene3D scene3D,
            NodeVM node, IMember1D member, Scene2D.Pen pen, HashSet<string> presenetedMembers)
        {
            List<GALVENO.SceneDrw3D.IScene3DItem> items = new List<GALVENO.SceneDrw3D.IScene3DItem>();
            if (member == null)
            {
                return items;
            }
            var list = new List<GALVENO.Geometry3D.IPoint3D>();
            GALVENO.Geometry3D.GeomOperation.ConvertPolylineToPointList(member.Geometry, list, false, 15);
            // Default label position at 0.4 along the whole polyline; each stub branch below
            // overwrites it with a point on its own stub.
            GALVENO.Geometry3D.IPoint3D pon = GALVENO.Geometry3D.GeomOperation.GetPointOnPolyLine(member.Geometry, 0.4);

            double length = 0;

            Point3D nodePoint;
            Point3D pointOnMemeber;

            // The role and connected-beam checks read this entry, so member must be one of node's
            // members, as UpdateScene2D ensures.
            BeamVM beamVM = node.MembersList.Where(c => c.Id == member.Id).FirstOrDefault();

            // Both parameters keep the value 1 when no branch below assigns them.
            double param = 1;
            double param2 = 1;
            // When any element touches the node, elements that do not are skipped entirely, so
            // only the segments meeting the node are drawn.
            bool isConnectedInNode = member.Elements1D.Any(c => c.LineSegment.StartPoint.Id == node.Point3D.Id || c.LineSegment.EndPoint.Id == node.Point3D.Id);
            foreach (var element in member.Elements1D)
            {
                bool pureBeamConnection = true;
                // False only for a single-element member that does not end at the node, that is,
                // the node lies somewhere along that one segment.
                if (member.Elements1D.Count == 1 && element.LineSegment.StartPoint.Id != node.Point3D.Id && element.LineSegment.EndPoint.Id != node.Point3D.Id)
                {
                    pureBeamConnection = false;
                }
                var pointBeam1 = new System.Windows.Media.Media3D.Point3D(element.LineSegment.StartPoint.X, element.LineSegment.StartPoint.Y, element.LineSegment.StartPoint.Z);
                AddPointToScene(items, scene3D, element.LineSegment.StartPoint.Id, pointBeam1);

                pointBeam1 = new Point3D(element.LineSegment.StartPoint.X, element.LineSegment.EndPoint.Y, element.LineSegment.EndPoint.Z);
                AddPointToScene(items, scene3D, element.LineSegment.EndPoint.Id, pointBeam1);
                // Segment starts at the node: parameters are fractions of the length, so the stub
                // runs from 0.2 to 1 unit from the start; for length 5, param2 = 0.04, param = 0.2
                // and the label sits at 0.12, 0.6 units in.
                if (element.LineSegment.StartPoint.Id == node.Point3D.Id)
                {
                    // Beare
                    var trans = new GALVENO.Geometry3D.Matrix44(GALVENO.Geometry3D.GeomOperation.GetTransformation(element.LineSegment, 0.00000001));

                    length = GALVENO.Geometry3D.GeomOperation.GetLength(element.LineSegment);
                    param = (1 / (length));
                    param2 = (0.2 / (length));

                    GALVENO.Geometry3D.IPoint3D p1 = new GALVENO.Geometry3D.Point3D();
                    GALVENO.Geometry3D.IPoint3D p2 = new GALVENO.Geometry3D.Point3D();
                    GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, param2, ref p1);
                    GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, param, ref p2);
                    GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, (param2 + param) / 2, ref pon);
                    System.Windows.Media.Media3D.Point3D pp1 = new Point3D(p2.X, p2.Y, p2.Z);
                    System.Windows.Media.Media3D.Point3D pp2 = new Point3D(p1.X, p1.Y, p1.Z);
                    items.Add(scene3D.AddLine(pp2, pp1, pen));
                    // The bearing square goes at pp1, the stub end one unit from the node.
                    if (pureConnection && beamVM.MyMemberRole == BeamVM.MemberRoleE.Bearing)
                    {
                        AddBearingSupprort(scene3D, trans, pp1);
                    }
                }
                else if (element.LineSegment.EndPoint.Id == node.Point3D.Id)
                {
                    // Beare
                    var trans = new GALVENO.Geometry3D.Matrix44(GALVENO.Geometry3D.GeomOperation.GetTransformation(element.LineSegment, (double)(1.0 - 0.0000001)));

                    length = GALVENO.Geometry3D.GeomOperation.GetLength(element.LineSegment);
                    // Segment ends at the node: the stub runs from 1 to 0.2 units before the end;
                    // for length 5, param = 0.8, param2 = 0.96 and the label sits at 0.88.
                    param2 = ((length - 1 + (0.8)) / length);
                    param = ((length - 1) / length);

                    GALVENO.Geometry3D.IPoint3D p1 = new GALVENO.Geometry3D.Point3D();
                    GALVENO.Geometry3D.IPoint3D p2 = new GALVENO.Geometry3D.Point3D();
                    GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, param2, ref p1);
                    GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, param, ref p2);
                    GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, (param2 + param) / 2, ref pon);
                    System.Windows.Media.Media3D.Point3D pp1 = new Point3D(p2.X, p2.Y, p2.Z);
                    System.Windows.Media.Media3D.Point3D pp2 = new Point3D(p1.X, p1.Y, p1.Z);
                    items.Add(scene3D.AddLine(pp1, pp2, pen));
                    if (pureConnection && beamVM.MyMemberRole == BeamVM.MemberRoleE.Bearing)
                    {
                        AddBearingSupprort(scene3D, trans, pp1);
                    }
                }
                else if (!isConnectedInNode)
                {
                    // in the middle
                    if (pureBeamConnection == false)
                    {
                        // No element touches the node and the member is one segment: the node is
                        // projected onto the segment's line through a plane that contains the node
                        // and has the segment direction as its normal.
                        var pointBeam = new System.Windows.Media.Media3D.Point3D(element.LineSegment.StartPoint.X, element.LineSegment.StartPoint.Y, element.LineSegment.StartPoint.Z);
                        var pointBeam2 = new System.Windows.Media.Media3D.Point3D(element.LineSegment.EndPoint.X, element.LineSegment.EndPoint.Y, element.LineSegment.EndPoint.Z);

                        var plane = new GALVENO.Geometry3D.Plane3D();
                        plane.PointOnPlane = new Point3D(node.Point3D.X, node.Point3D.Y, node.Point3D.Z);
                        var dif = (pointBeam2 - pointBeam);
                        dif.Normalize();
                        plane.NormalVector = dif;

                        var intersect = GetIntersection(plane, pointBeam, pointBeam2);

                        var dist = GetLength(node.Point3D, intersect);

                        double? whereisIntersection = null;

                        // Within 1e-5 the node counts as lying on the line, and
                        // whereisIntersection becomes the distance from the segment start to that
                        // point.
                        if (dist < 0.00001)
                        {
                            var d = intersect - pointBeam;
                            var dotProduct = Vector3D.DotProduct(dif, d);
                            whereisIntersection = Math.Abs(dotProduct);
                        }

                        var trans = new GALVENO.Geometry3D.Matrix44(GALVENO.Geometry3D.GeomOperation.GetTransformation(element.LineSegment, (double)(1 - 0.0000001) / 1));

                        length = GALVENO.Geometry3D.GeomOperation.GetLength(element.LineSegment);
                        // With the node off the line, the stub covers the first unit of the
                        // segment, parameters 0 to 1/length.
                        param2 = (1.0 / (length));
                        param = 0;

                        if (whereisIntersection.HasValue)
                        {
                            // On the line, the stub spans one unit either side of the node; for
                            // length 6 with the node 2 units in, param2 = 1/6, param = 3/6, and
                            // pon lands at (4/6)/2.5 ≈ 0.267, 1.6 units from the start.
                            param2 = ((whereisIntersection.Value - 1) / (length));
                            param = ((whereisIntersection.Value + 1) / (length));
                        }

                        GALVENO.Geometry3D.IPoint3D p1 = new GALVENO.Geometry3D.Point3D();
                        GALVENO.Geometry3D.IPoint3D p2 = new GALVENO.Geometry3D.Point3D();
                        GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, param2, ref p1);
                        GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, param, ref p2);
                        GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, (param2 + param) / 2.5, ref pon);
                        System.Windows.Media.Media3D.Point3D pp1 = new Point3D(p2.X, p2.Y, p2.Z);
                        System.Windows.Media.Media3D.Point3D pp2 = new Point3D(p1.X, p1.Y, p1.Z);
                        items.Add(scene3D.AddLine(pp1, pp2, pen));
                        // Bearing members get a square at both stub ends here.
                        if (pureConnection)
                        {
                            if (beamVM.MyMemberRole == BeamVM.MemberRoleE.Bearing)
                            {
                                AddBearingSupprort(scene3D, trans, pp1);
                            }

                            if (beamVM.MyMemberRole == BeamVM.MemberRoleE.Bearing)
                            {
                                AddBearingSupprort(scene3D, trans, pp2);
                            }
                        }
                    }
                    else
                    {
                        serviceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.Geometry3D.IPoint3D>();
                        serviceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.Geometry3D.IPointOnLine>();

                        // Reached only for a member with several elements, none touching the node;
                        // each element draws a line from its end point back to 70% of its length,
                        // with a bearing square at the 70% point.
                        var trans = new GALVENO.Geometry3D.Matrix44(GALVENO.Geometry3D.GeomOperation.GetTransformation(element.LineSegment, (double)(1.0 - 0.0000001)));

                        length = GALVENO.Geometry3D.GeomOperation.GetLength(element.LineSegment);
                        GALVENO.Geometry3D.IPoint3D p = node.Point3D;
                        nodePoint = new Point3D(p.X, p.Y, p.Z);
                        pointOnMemeber = new Point3D(element.LineSegment.EndPoint.X, element.LineSegment.EndPoint.Y, element.LineSegment.EndPoint.Z);

                        GALVENO.Geometry3D.IPoint3D p1 = new GALVENO.Geometry3D.Point3D();
                        GALVENO.Geometry3D.GeomOperation.GetPointOnSegment(element.LineSegment, 0.7, ref p1);
                        System.Windows.Media.Media3D.Point3D pp1 = new Point3D(p1.X, p1.Y, p1.Z);
                        items.Add(scene3D.AddLine(pointOnMemeber, pp1, pen));
                        if (pureConnection && beamVM.MyMemberRole == BeamVM.MemberRoleE.Bearing)
                        {
                            AddBearingSupprort(scene3D, trans, pp1);
                        }

                        nodePoint = new Point3D(p.X, p.Y, p.Z);
                        pointOnMemeber = new Point3D(element.LineSegment.StartPoint.X, element.LineSegment.StartPoint.Y, element.LineSegment.StartPoint.Z);
                        pp1 = new Point3D(pointOnMemeber.X + (nodePoint.X - pointOnMemeber.X) * param2, pointOnMemeber.Y + (nodePoint.Y - pointOnMemeber.Y) * param2, pointOnMemeber.Z + (nodePoint.Z - pointOnMemeber.Z) * param2);
                        items.Add(scene3D.AddLine(new Point3D(pointOnMemeber.X + (nodePoint.X - pointOnMemeber.X) * param, pointOnMemeber.Y + (nodePoint.Y - pointOnMemeber.Y) * param, pointOnMemeber.Z + (nodePoint.Z - pointOnMemeber.Z) * param), pp1, pen));
                        if (pureConnection && beamVM.MyMemberRole == BeamVM.MemberRoleE.Bearing)
                        {
                            AddBearingSupprort(scene3D, trans, pp1);
                        }
                    }
                }
            }

            // The label is added only when the length last measured by a branch is positive; a
            // member whose elements were all skipped gets no label and its name stays out of
            // presenetedMembers.
            if (GALVENO.Extension.IsGreater(length, 0, 1e-10))
            {
                if (beamVM.ConnectedBeam != null)
                {
                    param = 0;
                }
                var e = new Point3D(pon.X, pon.Y, pon.Z);
                // Adding the name here is what lets UpdateScene2D skip this member for later nodes
                // in the same scene.
                if (!presenetedMembers.Contains(member.Name))
                {
                    presenetedMembers.Add(member.Name);

                    Scene2D.FontPattern fp = new Scene2D.FontPattern(
                                Scene2D.FontPattern.Default.FontFamily,
                                Scene2D.FontPattern.Default.Color,
                                Scene2D.FontPattern.Default.Style,
                                Colors.White
                                );
                    Scene2D.TextAlign textAlign = Scene2D.TextAlign.Center;
                    scene3D.AddBilboardText(member.Name, -0.0035, e, null, 0, textAlign, fp);
                }
            }
            return items;
        }

        /// <summary>
        /// Draws a 0.2 by 0.2 red square centred on beg1 in the plane spanned by the matrix's Y and
        /// Z axes. mt.Origin is overwritten, so the caller's matrix changes; each caller builds a
        /// fresh matrix per element.
        /// </summary>
        private static void AddBearingSupprort(GALVENO.SceneDrw3D.Scene3D scene3D, GALVENO.Geometry3D.IMatrix44 mt, System.Windows.Media.Media3D.Point3D beg1)
        {
            var path = new GALVENO.GiCL2D.Path2D();
            var rc = new GALVENO.GiCL2D.Rect2D(-0.1, -0.1, 0.2, 0.2);
            path.AddRectangle(rc);

            var brush = new Scene2D.Brush(System.Windows.Media.Colors.Red);
            mt.Origin = new GALVENO.Geometry3D.Point3D(beg1);
            var matrix = GALVENO.SceneDrw3D.MatrixHelper.ThreePointsMatrix(GALVENO.Geometry3D.GeomConversionTool.ConvertPoint3D(mt.Origin), GALVENO.Geometry3D.GeomConversionTool.ConvertPoint3D(GALVENO.Geometry3D.GeomOperation.Add(mt.Origin, mt.AxisY)), GALVENO.Geometry3D.GeomConversionTool.ConvertPoint3D(GALVENO.Geometry3D.GeomOperation.Add(mt.Origin, mt.AxisZ)));
            scene3D.AddRegion(matrix, path, brush);
        }

        private void AddPointToScene(List<GALVENO.SceneDrw3D.IScene3DItem> items, Scene3D scene3D, int id, Point3D beg1)
        {
        }

        #region Private helpers

        /// <summary>
        /// Calculates distance between two points
        /// </summary>
        private double GetLength(GALVENO.Geometry3D.IPoint3D pA, System.Windows.Media.Media3D.Point3D pB)
        {
            Vector3D d = new Vector3D();
            d.X = pA.X - pB.X;
            d.Y = pA.Y - pB.Y;
            d.Z = pA.Z - pB.Z;
            // DrawMember1D compares this distance with 1e-5 to decide whether the node lies on the
            // segment line; a NaN point from GetIntersection makes that comparison false.
            return Math.Sqrt(d.X * d.X + d.Y * d.Y + d.Z * d.Z);
        }

        /// <summary>
        /// Calculates the intersection of a plane and a line given by two points.
        /// </summary>
        private System.Windows.Media.Media3D.Point3D GetIntersection(GALVENO.Geometry3D.Plane3D src, System.Windows.Media.Media3D.Point3D pA, System.Windows.Media.Media3D.Point3D pB)
        {
            // The direction is normalised so t below is a distance along the line from pA, not a
            // fraction of the pA to pB span.
            System.Windows.Media.Media3D.Vector3D raystart = new System.Windows.Media.Media3D.Vector3D(pB.X - pA.X, pB.Y - pA.Y, pB.Z - pA.Z);
            raystart.Normalize();
            double dp = System.Windows.Media.Media3D.Vector3D.DotProduct(src.NormalVector, raystart);
            // A line almost parallel to the plane has no single intersection; the NaN point makes
            // any distance measured to it NaN.
            if (Math.Abs(dp) < 1e-9)
            {
                return new System.Windows.Media.Media3D.Point3D(double.NaN, double.NaN, double.NaN);
            }

            System.Windows.Media.Media3D.Point3D rayStartPoint = pA;
            double dp2 = System.Windows.Media.Media3D.Vector3D.DotProduct(src.PointOnPlane - rayStartPoint, src.NormalVector);
            // t is the signed distance from pA to the plane along the direction, negative when the
            // plane lies behind pA.
            double t = (dp2 / dp);
            return rayStartPoint + (raystart * t);
        }
        #endregion
    }
}
