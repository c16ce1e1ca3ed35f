/*
 * Adapts, creates and classifies welds in a connection model. AdaptWelds collects the model's
 * welds and the connected beams' welds, and records the fillet plates next to plates of rolled
 * beams. It then passes each weld to AdaptMainWeld. That method may leave the weld alone, reverse
 * or rewrite its geometry in place, or queue it for removal on one concurrent stack and queue
 * replacement segments on another. Removals are applied before additions, and additions are
 * ordered by source weld id. The CreateWeld overloads build new welds from plate edges, from
 * segments lying in a plate face, or from clipped beam contours, each storing an edge polyline and
 * a copy moved by an offset. SetWeldPosition switches a weld between Quadratic and AngleWithBevel
 * depending on which side of a reference beam it lies.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using ClipperLib;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GeomVector3D = GALVENO.Geometry3D.Vector3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Stateless helpers: all shared data passes through the method arguments, the weld objects and
    /// the two stacks that AdaptWelds creates.
    /// </summary>
    public static class WeldTools
    {
        /// <summary>
        /// Tolerance for point coincidence, edge matching, duplicate detection of queued fillet
        /// welds and the parallel test of plate axes.
        /// </summary>
        private const double DistanceTolerance = 0.001;
        /// <summary>
        /// Used only to compare the ends of a surface weld with the intersection line of its two
        /// plates.
        /// </summary>
        private const double PointTolerance = 1e-08;

        /// <summary>
        /// Chooses the weld type from the side of the reference beam on which the weld lies,
        /// measured in the beam's local Y-Z plane. A null beam leaves the weld untouched. A weld
        /// whose type carries neither the Quadratic nor the AngleWithBevel flag is also left
        /// untouched.
        /// </summary>
        public static void SetWeldPosition(this IWeld weld, IConnectedBeam referenceBeam)
        {
            if (referenceBeam is null)
            {
                return;
            }

            if (!weld.WeldType.HasFlag(WeldTypeCode.Quadratic) && !weld.WeldType.HasFlag(WeldTypeCode.AngleWithBevel))
            {
                return;
            }

            // Only the first polyline segment is used. Both of its ends are moved into the beam's
            // local system, so Y and Z are cross-section coordinates and X runs along the beam.
            var weldStart = weld.WeldGeometry.Polyline[0].StartPoint.ToMedia3D();
            var weldEnd = weld.WeldGeometry.Polyline[0].EndPoint.ToMedia3D();
            var tmp1 = referenceBeam.LCS.TransformToLCS(weldStart);
            var tmp2 = referenceBeam.LCS.TransformToLCS(weldEnd);
            var middle = MyVector3D.MidPoint(ref tmp1, ref tmp2);
            // dir2d is the weld direction projected onto the cross-section. directionStandard
            // turns (y, z) into (z, -y), a perpendicular, so dir2d (1, 0) gives (0, -1).
            var dir2d = new Vector(tmp2.Y - tmp1.Y, tmp2.Z - tmp1.Z);
            var directionStandard = new Vector(dir2d.Y, -dir2d.X);
            // This is the vector from the beam axis to the weld midpoint in the cross-section. Its
            // length is stored before normalizing so that a midpoint lying on the axis can be
            // detected below.
            var weldDirection = new Vector(middle.Y, middle.Z);
            var weldDirectionLength = weldDirection.Length;
            weldDirection.Normalize();
            // The sign of cosAngle tells the side of the weld. directionStandard is not
            // normalized, so the value also scales with the projected weld length, which matters
            // for the zero test below.
            var cosAngle = weldDirection * directionStandard;
            // If the midpoint lies on the axis, or the perpendicular is orthogonal to it, the side
            // cannot be read from the geometry. ConnectedBeamTools.GlobalAxisY, transformed into
            // the beam's LCS, is used as the side direction instead.
            if (MathUtils.IsZero(weldDirectionLength, 1e-06) || MathUtils.IsZero(cosAngle, 1e-06))
            {
                var deltaUcs = referenceBeam.LCS.TransformToLCS(ConnectedBeamTools.GlobalAxisY);
                weldDirection = new Vector(deltaUcs.Y, deltaUcs.Z);
                weldDirection.Normalize();
                cosAngle = weldDirection * directionStandard;
            }

            // A beam reported by IsBeamChanged has its side reading inverted.
            if (referenceBeam.IsBeamChanged())
            {
                cosAngle *= -1;
            }

            // For a non-column with a non-positive reading, the current type is kept. A weld
            // exactly AngleWithBevel stays so, and any other value, including a combination of
            // flags, becomes plain Quadratic. Example: Quadratic with cosAngle -0.3 stays
            // Quadratic.
            if (MathUtils.EpsilonLessOrEqual(cosAngle, 0.0, 1e-10) && !referenceBeam.IsColumn())
            {
                weld.WeldType = weld.WeldType == WeldTypeCode.AngleWithBevel ? WeldTypeCode.AngleWithBevel : WeldTypeCode.Quadratic;
                return;
            }

            // In every other case, including any column, the type is swapped: AngleWithBevel
            // becomes Quadratic and anything else becomes AngleWithBevel. Example: Quadratic with
            // cosAngle 0.3 becomes AngleWithBevel.
            weld.WeldType = weld.WeldType == WeldTypeCode.AngleWithBevel ? WeldTypeCode.Quadratic : WeldTypeCode.AngleWithBevel;
        }

        /// <summary>
        /// Runs in three phases: collect the welds and fillet plate groups, evaluate every weld
        /// into the two stacks, then apply removals and afterwards creations. excludeMembers
        /// restricts which beam welds are collected, and it is also passed to AdaptMainWeld as its
        /// updateBothBeams flag.
        /// </summary>
        public static void AdaptWelds(IScriptExecutionContext context, IConnectionModel model, bool excludeMembers = false)
        {
            // Welds to delete, each paired with its owning part. A null part means the weld
            // belongs to the model itself.
            ConcurrentStack<Tuple<ICompoundConnectionPart, IWeld>> columnRemoveStack = new ConcurrentStack<Tuple<ICompoundConnectionPart, IWeld>>();
            // Replacement welds to create, each paired with the owner that should create it and
            // the parameters for the new line.
            ConcurrentStack<Tuple<ICompoundConnectionPart, WeldUpdateParam>> addWeldStack = new ConcurrentStack<Tuple<ICompoundConnectionPart, WeldUpdateParam>>();
            // Despite its name, this list holds every weld that will be evaluated, not only welds
            // being removed.
            List<Tuple<ICompoundConnectionPart, IWeld>> removeWelds = new List<Tuple<ICompoundConnectionPart, IWeld>>();
            // Keyed by the Id of the weld's first plate. Only plates of rolled, non-welded-section
            // beams get an entry, and each plate is entered once.
            Dictionary<int, WeldInfo> nearestWeldPlates = new Dictionary<int, WeldInfo>();

            // Collect the welds of the connection and the fillet plates next to welded plates of rolled members
            foreach (var item in model.Welds)
            {
                // Every model weld is queued with a null owner, so any later removal or creation
                // for it goes through the model rather than through a beam.
                removeWelds.Add(new Tuple<ICompoundConnectionPart, IWeld>(null, item.Value));

                var plate1 = item.Value.Weldables[0] as IPlate;
                var plate2 = item.Value.Weldables[1] as IPlate;
                // Contour welds, and welds whose first two weldables are not both plates, are
                // still evaluated but get no fillet group.
                if (item.Value.LinePlacement == WeldLinePlacemet.Contour || plate2 == null || plate1 == null)
                {
                    continue;
                }

                ICompoundConnectionPart part = plate1.Parent;
                if (!(part is IConnectedBeam beam) || !beam.IsRolled || beam.IsWeldedSection() || nearestWeldPlates.ContainsKey(plate1.Id))
                {
                    continue;
                }

                // Plate indices are walked as a ring between the first and last entries of Plates.
                // The upward walk starts one index above the weld plate, wrapping from last to
                // first: with indices 0 to 5 and the weld plate at 5, it starts at 0.
                int firstIndex = part.Plates.First().Value.Index;
                int lastIndex = part.Plates.Last().Value.Index;
                int index = plate1.Index;
                if (index == lastIndex)
                {
                    index = firstIndex;
                }
                else
                {
                    index++;
                }

                // Collects consecutive fillet plates above the weld plate and stops at the first
                // plate that is not a fillet. Indices missing from Plates are skipped without
                // stopping the walk.
                List<IPlate> platesAbove = new List<IPlate>();
                // from weld position upward
                do
                {
                    if (part.Plates.TryGetValue(index, out var plate))
                    {
                        if ((plate.PlateType & PlateTypeCode.Fillet) != PlateTypeCode.Fillet)
                        {
                            break;
                        }
                        platesAbove.Add(plate);
                    }
                    index++;
                }
                while (index <= lastIndex);

                // Mirror of the upward walk: it starts one index below the weld plate, wrapping
                // from first to last, and steps down to firstIndex.
                index = plate1.Index;
                if (index == firstIndex)
                {
                    index = lastIndex;
                }
                else
                {
                    index--;
                }

                List<IPlate> platesBelow = new List<IPlate>();
                // from weld position downward
                do
                {
                    if (part.Plates.TryGetValue(index, out var plate))
                    {
                        if ((plate.PlateType & PlateTypeCode.Fillet) != PlateTypeCode.Fillet)
                        {
                            break;
                        }
                        // Plates found going downward are collected in platesBelow.
                        platesBelow.Add(plate);
                    }
                    index--;
                }
                while (index >= firstIndex);

                // The group keeps the beam LCS together with the plates. AdaptMainWeld uses its
                // Bounds to keep welds that already sit inside a fillet region.
                nearestWeldPlates[plate1.Id] = new WeldInfo(part.LCS, plate1, platesBelow, platesAbove);
            }

            foreach (var member in model.ConnectedBeams)
            {
                // With excludeMembers set, only welds of bearing members are collected.
                if (excludeMembers && !member.Value.IsBearingMember())
                {
                    continue;
                }

                foreach (var item in member.Value.Welds)
                {
                    // Beam welds carry their beam as owner, so removal and re-creation go through
                    // that beam.
                    removeWelds.Add(new Tuple<ICompoundConnectionPart, IWeld>(member.Value, item.Value));
                }
            }

            // Each weld is evaluated once. This phase only pushes onto the stacks and may edit a
            // weld's geometry or weldables in place; no weld is removed or created yet.
            for (int i = 0; i < removeWelds.Count; i++)
            {
                AdaptMainWeld(removeWelds[i], columnRemoveStack, addWeldStack, nearestWeldPlates, excludeMembers);
            }

            // Remove incorrect welds
            foreach (var item in columnRemoveStack)
            {
                if (item.Item1 is null)
                {
                    model.RemoveWeld(item.Item2);
                }
                else
                {
                    item.Item1.RemoveWeld(item.Item2);
                }
            }

            // Add welds after all welds are removed
            foreach (var item in addWeldStack.OrderBy(p => p.Item2.Weld.Id))
            {
                if (item.Item1 is null)
                {
                    _ = model.WeldFactory.CreateWeld(context, item.Item2);
                }
                else
                {
                    _ = item.Item1.Model.CreateWeld(item.Item2);
                }
            }
        }

        /// <summary>
        /// Queues the weld for removal when both ends of its first polyline segment lie on the
        /// border of the given plate's outline. An end inside or outside the plate keeps the weld.
        /// The weld is queued with the tuple's owner.
        /// </summary>
        private static void RemoveWeldOnPlateBorder(IPlate weldPlateSrc, IWeld weld, Tuple<ICompoundConnectionPart, IWeld> weldTuple, ConcurrentStack<Tuple<ICompoundConnectionPart, IWeld>> removeContainer)
        {
            var ss = weld.WeldGeometry.Polyline.Segments.First();
            var resultS = GeomOperation.IsPointInRegion(weldPlateSrc.Region.Outline, ss.StartPoint, 1E-5, 1E-4, false);
            var resultE = GeomOperation.IsPointInRegion(weldPlateSrc.Region.Outline, ss.EndPoint, 1E-5, 1E-4, false);
            bool resultP = resultS == IntersectionResults.OnBorderCurve;
            bool result2P = resultE == IntersectionResults.OnBorderCurve;
            if (resultP & result2P)
            {
                removeContainer.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
            }
        }

        /// <summary>
        /// Handles a weld moved onto beam plates. It removes the weld when its listed plates
        /// contain its original line. Otherwise it extends the weld along a parallel edge of
        /// weldPlateSrc that shares exactly one end with it, and trims the original line to match.
        /// </summary>
        private static void AdaptWeldToPlateEdge(IPlate weldPlateSrc, IWeld weld, Tuple<ICompoundConnectionPart, IWeld> weldTuple, ConcurrentStack<Tuple<ICompoundConnectionPart, IWeld>> columnRemoveStack)
        {
            // The list takes Weldables[0] and any entries from index 2 on, skipping Weldables[1].
            // With two weldables it holds one plate, and with three it holds two.
            var weldablesCount = weld.Weldables.Length;
            var plateC = weld.Weldables[0];

            List<IWeldable> list = new List<IWeldable>();
            list.Add(plateC);
            List<IWeldable> weldables = list;
            if (weldablesCount > 2)
            {
                for (int i = 2; i < weldablesCount; i++)
                {
                    weldables.Add(weld.Weldables[i]);
                }
            }

            // The containment tests use the original edge line, not the offset weld polyline.
            var weldLine = weld.WeldGeometry.OriginalPolyline[0] as ILineSegment3D;
            IPoint3D ssP1 = weldLine.StartPoint;
            IPoint3D ssP2 = weldLine.EndPoint;

            List<IPlate> changedPlates = new List<IPlate>();
            for (int i = 0; i < weldables.Count; i++)
            {
                IPlate plate = weldables[i] as IPlate;
                var iP1Res = GeomOperation.IsPointInRegion(plate.Region.Outline, ssP1, 1E-5, 1E-4, false);
                var iP2Res = GeomOperation.IsPointInRegion(plate.Region.Outline, ssP2, 1E-5, 1E-4, false);
                // ip and ip2 are true when the corresponding end is outside the plate, that is
                // neither inside nor on its border.
                bool ip = iP1Res != IntersectionResults.OnBorderCurve && iP1Res != IntersectionResults.Inside;
                bool ip2 = iP2Res != IntersectionResults.OnBorderCurve && iP2Res != IntersectionResults.Inside;
                if (!ip && !ip2)
                {
                    changedPlates.Add(plate);
                }
            }

            // With two weldables the list has one plate, so the weld is removed when that plate
            // contains both original ends.
            if (weldablesCount == 2)
            {
                if (changedPlates.Count == 1)
                {
                    columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                    return;
                }
            }

            // With three weldables the weld is removed only when both listed plates contain both
            // original ends.
            if (weldablesCount == 3 && changedPlates.Count == 2)
            {
                columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                return;
            }

            // p1W is the unit direction of the current weld line. Edges are compared against it.
            ISegment3D weldSegment = weld.WeldGeometry.Polyline.Segments.First();
            Point3D weldStart = weldSegment.StartPoint.ToMedia3D();
            Vector3D p1W = weldSegment.EndPoint.ToMedia3D() - weldStart;
            p1W.Normalize();

            foreach (var item in weldPlateSrc.Region.Outline.Segments)
            {
                var dir = item.EndPoint.ToMedia3D() - item.StartPoint.ToMedia3D();
                dir.Normalize();
                // Only outline edges parallel or antiparallel to the weld, within 0.01 of |cos| =
                // 1, are considered.
                if (!MathUtils.EpsilonEquality(Math.Abs(Vector3D.DotProduct(p1W, dir)), 1.0, 0.01))
                {
                    continue;
                }

                IPoint3D edgeMiddle = null;
                // The plane through the edge midpoint, normal to the edge, cuts the weld line. If
                // that cut point coincides with the midpoint, the edge's middle lies on the weld
                // line.
                GeomOperation.GetPointOnSegment(item, 0.5, ref edgeMiddle);
                Plane3D middlePlane = new Plane3D();
                middlePlane.PointOnPlane = edgeMiddle.ToMedia3D();
                middlePlane.NormalVector = dir;
                LineSegment3D lineTmp = weldSegment as LineSegment3D;
                IPoint3D intersection = middlePlane.GetIntersection(lineTmp).ToPoint();
                if (!MathUtils.EpsilonEquality(GeomOperation.Distance(edgeMiddle, intersection), 0.0, DistanceTolerance))
                {
                    continue;
                }

                IPoint3D[] weldPoints = new IPoint3D[] { lineTmp.StartPoint, lineTmp.EndPoint };
                IPoint3D[] edgePoints = new IPoint3D[] { item.StartPoint, item.EndPoint };
                // commonPoints is lazy, so Count and First each re-run the equality test. The edge
                // is used only when exactly one edge end coincides with a weld end.
                IEnumerable<IPoint3D> commonPoints = edgePoints.Where(target => weldPoints.Any(p => GeomOperation.IsEqual(p, target, DistanceTolerance)));
                if (commonPoints.Count() != 1)
                {
                    continue;
                }

                IPoint3D commonPoint = commonPoints.First();
                // The edge end that is not the shared point, chosen by object identity, becomes
                // the new end of the weld, and the weld end away from the shared point is the one
                // replaced.
                IPoint3D otherEdgePoint = edgePoints.First(p => p != commonPoint);
                IPoint3D farWeldPoint = weldPoints.First(p => !GeomOperation.IsEqual(p, commonPoint, DistanceTolerance));
                LineSegment3D originalLine = weld.WeldGeometry.OriginalPolyline.Segments.First() as LineSegment3D;
                double originalLength = GeomOperation.GetLength(originalLine);
                // Example: weld (0,0,0)-(10,0,0) and edge (10,0,0)-(4,0,0). The edge midpoint
                // (7,0,0) lies on the weld, (10,0,0) is shared and the far weld end is the start.
                // The start becomes (4,0,0), so the weld now matches the edge.
                if (GeomOperation.IsEqual(farWeldPoint, weldSegment.StartPoint, DistanceTolerance))
                {
                    weldSegment.StartPoint = otherEdgePoint;
                    Plane3D startPlane = new Plane3D();
                    startPlane.PointOnPlane = weldSegment.StartPoint.ToMedia3D();
                    startPlane.NormalVector = dir;
                    IPoint3D projected = startPlane.GetIntersection(originalLine).ToPoint();
                    Vector3D distance = originalLine.EndPoint.ToMedia3D() - projected.ToMedia3D();
                    // The new end is projected onto the original line along the edge direction.
                    // The original line's end point is replaced by that projection only when the
                    // projection lies closer to it than the original length.
                    if (distance.Length < originalLength)
                    {
                        originalLine.EndPoint = projected;
                    }
                }
                else
                {
                    weldSegment.EndPoint = otherEdgePoint;
                    Plane3D endPlane = new Plane3D();
                    endPlane.PointOnPlane = weldSegment.EndPoint.ToMedia3D();
                    endPlane.NormalVector = dir;
                    IPoint3D projected = endPlane.GetIntersection(originalLine).ToPoint();
                    // Same as the start case with the ends exchanged. The original line's start
                    // point is replaced only when the projection lies closer to it than the
                    // original length.
                    Vector3D distance = originalLine.StartPoint.ToMedia3D() - projected.ToMedia3D();
                    if (distance.Length < originalLength)
                    {
                        originalLine.StartPoint = projected;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a weld's plates with coplanar plates of the given beam, editing weld.Weldables
        /// in place. Only plates that contain both ends of the original line are considered. The
        /// local list keeps the previous plates, so later tests still see the old ones.
        /// </summary>
        private static void ReplaceWeldablesByBeamPlates(IWeld weld, IConnectedBeam beam)
        {
            var weldablesCount = weld.Weldables.Length;
            var plateC = weld.Weldables[0];

            List<IWeldable> list = new List<IWeldable>();
            list.Add(plateC);
            List<IWeldable> weldables = list;
            if (weldablesCount > 2)
            {
                for (int i = 2; i < weldablesCount; i++)
                {
                    weldables.Add(weld.Weldables[i]);
                }
            }

            var weldLine = weld.WeldGeometry.OriginalPolyline[0] as ILineSegment3D;
            IPoint3D ssP1 = weldLine.StartPoint;
            IPoint3D ssP2 = weldLine.EndPoint;

            for (int i = 0; i < weldables.Count; i++)
            {
                IPlate plate = weldables[i] as IPlate;
                // Vector3D is a struct, so normalizing this copy leaves the plate's plane
                // unchanged.
                Vector3D dirPlate = plate.Plane.NormalVector;
                dirPlate.Normalize();
                var iP1Res = GeomOperation.IsPointInRegion(plate.Region.Outline, ssP1, 1E-5, 1E-4, false);
                var iP2Res = GeomOperation.IsPointInRegion(plate.Region.Outline, ssP2, 1E-5, 1E-4, false);
                bool ip = iP1Res != IntersectionResults.OnBorderCurve && iP1Res != IntersectionResults.Inside;
                bool ip2 = iP2Res != IntersectionResults.OnBorderCurve && iP2Res != IntersectionResults.Inside;
                // A plate with either original end outside it is skipped.
                if (ip || ip2)
                {
                    continue;
                }

                // The count is fixed before the loop. Each ElementAt call enumerates the
                // collection again up to index j.
                ICollection<IPlate> beamPlates = beam.Plates.Values;
                for (int j = 0, count = beamPlates.Count; j < count; j++)
                {
                    IPlate beamPlate = beamPlates.ElementAt(j);
                    if (weldables.Contains(beamPlate))
                    {
                        continue;
                    }

                    Vector3D dirBeamPlate = beamPlate.Plane.NormalVector;
                    dirBeamPlate.Normalize();
                    double dot = Math.Abs(Vector3D.DotProduct(dirPlate, dirBeamPlate));
                    // Coplanar means the beam plate's plane point lies on this plate's plane
                    // within 1E-09 and the normals are parallel, with |dot| within
                    // DistanceTolerance of 1.
                    if (MathUtils.IsZero(GeomOperation.GetDistance(plate.Plane, beamPlate.Plane.PointOnPlane.ToPoint()), 1E-09)
                        && MathUtils.EpsilonEquality(dot, 1.0, DistanceTolerance))
                    {
                        // With two weldables, slot 0 is always the one replaced. The first
                        // coplanar match wins.
                        if (weldablesCount == 2)
                        {
                            weld.Weldables[0] = beamPlate;
                            break;
                        }

                        if (weldablesCount == 3)
                        {
                            // With three weldables, the slot holding this plate is replaced. If
                            // the plate is in neither slot 0 nor slot 2, the search ends without a
                            // change.
                            if (weld.Weldables[0] as IPlate == plate)
                            {
                                weld.Weldables[0] = beamPlate;
                                break;
                            }

                            if (weld.Weldables[2] as IPlate != plate)
                            {
                                break;
                            }

                            weld.Weldables[2] = beamPlate;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides one weld's fate. Checks run in order, and each early return leaves the weld with
        /// whatever in-place edits were made up to that point. Removals go to columnRemoveStack and
        /// replacement lines to addWeldStack, both tagged with the tuple's owner.
        /// columnPlateDictionary is the fillet group map built by AdaptWelds.
        /// </summary>
        private static void AdaptMainWeld(Tuple<ICompoundConnectionPart, IWeld> weldTuple, ConcurrentStack<Tuple<ICompoundConnectionPart, IWeld>> columnRemoveStack,
            ConcurrentStack<Tuple<ICompoundConnectionPart, WeldUpdateParam>> addWeldStack, Dictionary<int, WeldInfo> columnPlateDictionary, bool updateBothBeams = false)
        {
            IWeld weld = weldTuple.Item2;
            // When either of the first two weldables is a connected beam, the weld only has its
            // polyline aligned with the original line, and nothing is queued.
            var connectedPlate1 = weld.Weldables[0] as IConnectedBeam;
            var connectedPlate2 = weld.Weldables[1] as IConnectedBeam;
            if (connectedPlate1 != null || connectedPlate2 != null)
            {
                var originalLine = weld.WeldGeometry.OriginalPolyline[0];
                var refLine = weld.WeldGeometry.Polyline[0];
                var dirW = originalLine.EndPoint.ToMedia3D() - originalLine.StartPoint.ToMedia3D();
                var dirWPp = refLine.EndPoint.ToMedia3D() - refLine.StartPoint.ToMedia3D();
                dirW.Normalize();
                dirWPp.Normalize();
                // A negative dot product means the polyline runs against the original line, so it
                // is reversed to keep both in the same direction.
                if (Vector3D.DotProduct(dirW, dirWPp) < 0)
                {
                    weld.WeldGeometry.Polyline = GeomOperation.Reverse(weld.WeldGeometry.Polyline);
                }

                return;
            }

            var plate1 = weld.Weldables[0] as IPlate;
            var plate2 = weld.Weldables[1] as IPlate;
            if (plate1 == null || plate2 == null)
            {
                return;
            }

            // A weld on an invalid plate is only queued for removal.
            if (!plate1.IsValid || !plate2.IsValid)
            {
                columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                return;
            }

            var connectedBeam1 = plate1.Parent as IConnectedBeam;
            var connectedBeam2 = plate2.Parent as IConnectedBeam;

            // When both plates belong to welded-section beams and the weld is on an edge, three
            // steps run in order. The weld's plates are first swapped for coplanar plates of the
            // first beam. Then the weld is fitted to the edges of plate2. Finally it is removed if
            // both ends lie on plate2's border.
            if (connectedBeam1 != null && connectedBeam2 != null && connectedBeam1.IsWeldedSection() && connectedBeam2.IsWeldedSection()
                && weld.LinePlacement == WeldLinePlacemet.Edge)
            {
                ReplaceWeldablesByBeamPlates(weld, connectedBeam1);
                AdaptWeldToPlateEdge(plate2, weld, weldTuple, columnRemoveStack);
                RemoveWeldOnPlateBorder(plate2, weld, weldTuple, columnRemoveStack);
                return;
            }

            var isEdgeOnPlate = false;

            // checks whether the weld lies on an edge of the first plate
            if (connectedBeam1 != null && connectedBeam1.IsWeldedSection() && weld.LinePlacement == WeldLinePlacemet.Edge)
            {
                var originalSegment = weld.WeldGeometry.OriginalPolyline[0];
                foreach (ISegment3D item in plate1.Region.Outline.Segments)
                {
                    double param1 = 0.0;
                    double param2 = 0.0;
                    bool startOnSegment = GeomOperation.IsPointOnSegment(item, originalSegment.StartPoint, ref param1, 1e-10, 1e-10, true);
                    bool endOnSegment = GeomOperation.IsPointOnSegment(item, originalSegment.EndPoint, ref param2, 1e-10, 1e-10, true);
                    if (startOnSegment & endOnSegment)
                    {
                        isEdgeOnPlate = true;
                    }
                }
            }

            // For a plate with a fillet group, the weld is kept unchanged when both original ends
            // lie within the group's Bounds (ContainsPoint not -1). It must also match, in either
            // direction, a plate2 outline segment of equal length within 1e-06 whose ends are each
            // within plate2's thickness of the weld ends.
            if (columnPlateDictionary.TryGetValue(plate1.Id, out WeldInfo weldInfo))
            {
                IPolyLine3D originalPolyline = weld.WeldGeometry.OriginalPolyline;
                Point3D firstPoint = originalPolyline.Segments.First().StartPoint.ToMedia3D();
                Point3D lastPoint = originalPolyline.Segments.Last().EndPoint.ToMedia3D();
                Point3D firstPointLcs = weldInfo.LCS.TransformToLCS(firstPoint);
                Point3D lastPointLcs = weldInfo.LCS.TransformToLCS(lastPoint);
                if (weldInfo.Bounds.ContainsPoint(firstPointLcs) != -1 && weldInfo.Bounds.ContainsPoint(lastPointLcs) != -1)
                {
                    IPolyLine3D weldPolyline = weld.WeldGeometry.Polyline;
                    IPoint3D weldStart = weldPolyline[0].StartPoint;
                    IPoint3D weldEnd = weldPolyline[0].EndPoint;
                    double weldLength = GeomOperation.GetLength(weldPolyline[0]);
                    foreach (ISegment3D item in plate2.Region.Outline.Segments)
                    {
                        // IsWithinPlateWidth uses plate2's thickness as the distance limit, so
                        // with 10 mm thickness an end 6 mm away still counts as matching.
                        bool sameEnds = (IsWithinPlateWidth(item.StartPoint, weldStart, plate2) && IsWithinPlateWidth(item.EndPoint, weldEnd, plate2))
                            || (IsWithinPlateWidth(item.StartPoint, weldEnd, plate2) && IsWithinPlateWidth(item.EndPoint, weldStart, plate2));
                        bool sameLength = MathUtils.EpsilonEquality(weldLength, GeomOperation.GetLength(item), 1e-06);
                        if (sameEnds & sameLength)
                        {
                            return;
                        }
                    }
                }
            }

            // For a surface weld, the two plate outlines are intersected, and the weld survives
            // only if it already equals the single intersection line.
            if (weld.LinePlacement == WeldLinePlacemet.Surface)
            {
                Polygon3D polygon1 = plate1.Region.Outline.ToPolygon3D();
                Polygon3D polygon2 = plate2.Region.Outline.ToPolygon3D();
                List<Line3D> intersections = GeomOperation.Intersect(polygon1, polygon2);
                if (intersections.Count == 1)
                {
                    Point3D weldStart = weld.WeldGeometry.Polyline[0].StartPoint.ToMedia3D();
                    // weldStart and weldEndPoint hold the ends of the weld polyline. The weld is
                    // kept only when both intersection ends coincide with them, in either order.
                    Point3D weldEndPoint = weld.WeldGeometry.Polyline[0].EndPoint.ToMedia3D();
                    Line3D intersection = intersections[0];
                    if ((GeomOperation.IsEqual(intersection.P1, weldStart, PointTolerance) && GeomOperation.IsEqual(intersection.P2, weldEndPoint, PointTolerance))
                        || (GeomOperation.IsEqual(intersection.P2, weldStart, PointTolerance) && GeomOperation.IsEqual(intersection.P1, weldEndPoint, PointTolerance)))
                    {
                        return;
                    }
                }

                // Otherwise each intersection line is queued as a new weld with no edge segment,
                // and the old weld is removed. With no intersections the weld is only removed.
                foreach (Line3D line in intersections)
                {
                    WeldUpdateParam param = new WeldUpdateParam
                    {
                        Weld = weld,
                        Segment = null,
                        Start = line.P1,
                        End = line.P2,
                    };
                    addWeldStack.Push(Tuple.Create(weldTuple.Item1, param));
                }

                columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                return;
            }

            // The remaining logic handles only welds whose polyline is a single straight segment.
            // Other welds are left as they are.
            if (weld.WeldGeometry.Polyline.Count != 1 || !(weld.WeldGeometry.Polyline[0] is ILineSegment3D))
            {
                return;
            }

            Point3D weldPoint1 = weld.WeldGeometry.Polyline[0].StartPoint.ToMedia3D();
            Point3D weldPoint2 = weld.WeldGeometry.Polyline[0].EndPoint.ToMedia3D();
            Vector3D weldVector = weldPoint2 - weldPoint1;
            Vector3D p1W = weldVector;
            p1W.Normalize();
            IEnumerable<ISegment3D> part2Segments = plate2.Region.GetAllSegments();
            bool weldLineChanged = false;
            bool weldRemoved = false;
            List<WeldUpdateParam> updateParams = new List<WeldUpdateParam>();

            // Looks for straight plate2 segments parallel to the weld, within 1e-06 of |cos| = 1,
            // whose line passes within DistanceTolerance of the weld start. Each such segment
            // yields an update line.
            foreach (ISegment3D item in part2Segments)
            {
                if (!(item is ILineSegment3D))
                {
                    continue;
                }

                Vector3D itemDirection = GeomOperation.GetDirection(item);
                double dot = Vector3D.DotProduct(p1W, itemDirection);
                if (!MathUtils.EpsilonEquality(Math.Abs(dot), 1.0, 1e-06))
                {
                    continue;
                }

                Point3D item1P;
                Point3D item2P;
                // The ends are ordered to run the same way as the weld. With dot -1 the start and
                // end are swapped, so item1P comes first along the weld.
                if (dot > 0)
                {
                    item1P = item.StartPoint.ToMedia3D();
                    item2P = item.EndPoint.ToMedia3D();
                }
                else
                {
                    item2P = item.StartPoint.ToMedia3D();
                    item1P = item.EndPoint.ToMedia3D();
                }

                StraightLine beamLine = new StraightLine(ref item1P, ref item2P);
                if (MathUtils.EpsilonGreaterOrEqual(beamLine.GetDistance(ref weldPoint1), DistanceTolerance, 1e-10))
                {
                    continue;
                }

                // pro1 and pro2 place the segment ends along the weld as parameters. Throughout
                // this file these parameters are tested against 0 and 1 and rebuilt as weldPoint1
                // plus a parameter times the weld vector.
                var pro1 = MyVector3D.GetProjection(ref weldPoint1, ref weldPoint2, ref item1P);
                var pro2 = MyVector3D.GetProjection(ref weldPoint1, ref weldPoint2, ref item2P);
                GeomVector3D itemVector = GeomOperation.GetDirection(item).ToVector3D();
                GeomVector3D weldVectorGeom = (weldPoint2 - weldPoint1).ToVector3D();
                // If the weld is no longer than this segment and both original ends lie outside
                // plate1, the method returns and the weld stays as it is.
                if (GeomOperation.IsCollinear(itemVector, weldVectorGeom, 1e-06))
                {
                    double itemLength = GeomOperation.GetLength(item);
                    if (MathUtils.EpsilonLessOrEqual(GeomOperation.GetLength(weld.WeldGeometry.Polyline[0]), itemLength, 1e-10))
                    {
                        var originalLine = weld.WeldGeometry.OriginalPolyline[0] as ILineSegment3D;
                        IPoint3D originalStart = originalLine.StartPoint;
                        IPoint3D originalEnd = originalLine.EndPoint;
                        var iP1Res = GeomOperation.IsPointInRegion(plate1.Region.Outline, originalStart, 1E-5, 1E-4, false);
                        var iP2Res = GeomOperation.IsPointInRegion(plate1.Region.Outline, originalEnd, 1E-5, 1E-4, false);
                        bool ip = iP1Res != IntersectionResults.OnBorderCurve && iP1Res != IntersectionResults.Inside;
                        bool ip2 = iP2Res != IntersectionResults.OnBorderCurve && iP2Res != IntersectionResults.Inside;
                        if (ip & ip2)
                        {
                            return;
                        }
                    }
                }

                // isMultiColumn is true when plate2 has no beam parent and plate1 belongs to a
                // welded-section beam.
                bool isMultiColumn = connectedBeam2 == null && (connectedBeam1 != null ? connectedBeam1.IsWeldedSection() : false);
                // When both segment ends fall within the weld span (0 to 1, tolerance 1e-06), the
                // update line is the segment itself. Example: a weld from x = 0 to 100 and a
                // segment from 20 to 80 give 0.2 and 0.8, so the line runs from 20 to 80.
                if (MathUtils.IsInRange(0.0, 1.0, pro1, 1e-06) && MathUtils.IsInRange(0.0, 1.0, pro2, 1e-06))
                {
                    weldLineChanged = true;
                    WeldUpdateParam param1 = new WeldUpdateParam
                    {
                        Weld = weld,
                        Segment = item,
                        Start = item1P,
                        End = item2P,
                    };
                    // EdgeSegment is overwritten on each match, so the last matching segment
                    // remains on the weld.
                    weld.WeldGeometry.EdgeSegment = item;
                    updateParams.Add(param1);
                }
                else if (isMultiColumn | updateBothBeams)
                {
                    weldLineChanged = true;
                    WeldUpdateParam param3 = new WeldUpdateParam
                    {
                        Weld = weld,
                        Segment = item,
                        Start = weldPoint1,
                        End = weldPoint2,
                    };
                    weld.WeldGeometry.EdgeSegment = item;
                    updateParams.Add(param3);
                }
            }

            // A weld with no matching plate2 segment is removed.
            if (!weldLineChanged)
            {
                columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                return;
            }

            // The plate1 region in its local 2D system is the clip area for the straight-line case
            // below.
            IRegion2D region2d = PlateTools.GetRegion2D(plate1);
            double weldLength2 = weldVector.Length;
            // The start and end offsets move edge points onto the weld line, and the Back vectors
            // undo them. So start + startOffsetBack equals the update's Start.
            Vector3D startOffset = weld.GetOffset(true);
            Vector3D endOffset = weld.GetOffset(false);
            Vector3D startOffsetBack = startOffset;
            startOffsetBack.Negate();
            Vector3D endOffsetBack = endOffset;
            endOffsetBack.Negate();
            // Both lists only ever hold the pair (owner, weld) for this weld. The ValueTuple
            // Except therefore cancels the removal whenever any piece was recorded as unchanged.
            var removeCandidates = new List<(ICompoundConnectionPart, IWeld)>();
            var unchangedWelds = new List<(ICompoundConnectionPart, IWeld)>();

            foreach (WeldUpdateParam updateParam in updateParams)
            {
                Point3D start = updateParam.Start + startOffset;
                Point3D end = updateParam.End + endOffset;
                bool adapted = false;
                if (weld.LinePlacement != WeldLinePlacemet.Surface)
                {
                    // Contour welds are widened over the matching segments of plate1.
                    if (weld.LinePlacement == WeldLinePlacemet.Contour)
                    {
                        IEnumerable<ISegment3D> segments = plate1.Region.GetAllSegments();
                        adapted |= AdaptToSegments(weldTuple, columnRemoveStack, addWeldStack, weld, ref weldRemoved, updateParam, segments);
                    }
                    else if ((plate1.PlateType & PlateTypeCode.Fillet) > 0 && weld.WeldGeometry.OriginalPolyline.Count > 0
                        && !MathUtils.EpsilonEquality(Math.Abs(Vector3D.DotProduct(plate1.LCS.AxisX.ToMedia3D(), GeomOperation.GetDirection(weld.WeldGeometry.OriginalPolyline[0]))), 1.0, DistanceTolerance))
                    {
                        if (!weldRemoved)
                        {
                            WeldUpdateParam param2 = new WeldUpdateParam
                            {
                                Weld = weld,
                                Segment = updateParam.Segment,
                                Start = start + startOffsetBack,
                                End = end + endOffsetBack,
                            };
                            addWeldStack.Push(Tuple.Create(weldTuple.Item1, param2));
                            weldRemoved = true;
                            columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                        }
                    }
                    else
                    {
                        // Otherwise the offset line is clipped in plate1's local 2D system against
                        // plate1's region using Clipper. Each clipped piece becomes a candidate
                        // weld.
                        Point3D startLcs = plate1.LCS.TransformToLCS(start);
                        Point3D endLcs = plate1.LCS.TransformToLCS(end);
                        Polygon2D weldLine2D = new Polygon2D(new Point[] { new Point(startLcs.X, startLcs.Y), new Point(endLcs.X, endLcs.Y) });
                        ClipperController clipperController = new ClipperController(5.0, 1E+08, false);
                        clipperController.AddClippedRegion2D(weldLine2D, PolyType.ptSubject);
                        clipperController.AddRegion2D(region2d, PolyType.ptClip);
                        IEnumerable<IPolygon2D> clipped = clipperController.IntersectionClipping();
                        if (clipped.Any())
                        {
                            foreach (IPolygon2D part in clipped)
                            {
                                adapted = true;
                                Point3D partStart = plate1.LCS.TransformToGCS(part.First().ToPoint3D());
                                Point3D partEnd = plate1.LCS.TransformToGCS(part.Last().ToPoint3D());
                                Vector3D difference = start - partStart;
                                // Piece ends within 0.0001 of the unclipped ends are snapped back
                                // to them, so rounding from the clipper does not register as a
                                // change.
                                if (MathUtils.IsZero(Math.Abs(difference.Length), 0.0001))
                                {
                                    partStart = start;
                                }

                                difference = end - partEnd;
                                if (MathUtils.IsZero(Math.Abs(difference.Length), 0.0001))
                                {
                                    partEnd = end;
                                }

                                StraightLine edgeLine = updateParam.Segment.ToStraightLine();
                                // Piece ends are projected onto the edge line by planes normal to
                                // the edge, which removes the offset and gives the length along
                                // the edge.
                                Point3D projectedStart = GeomOperation.GetIntersection(new Plane3D(partStart, GeomOperation.GetDirection(updateParam.Segment)), ref edgeLine);
                                Point3D projectedEnd = GeomOperation.GetIntersection(new Plane3D(partEnd, GeomOperation.GetDirection(updateParam.Segment)), ref edgeLine);
                                difference = projectedEnd - projectedStart;
                                double partLength = difference.Length;
                                // A degenerate piece clears both flags. This leaves the decision
                                // to the removal check after the branch.
                                if (MathUtils.IsZero(partLength, 0.0001))
                                {
                                    weldRemoved = false;
                                    adapted = false;
                                }
                                else if (MathUtils.EpsilonEquality(weldLength2, partLength, 0.0001))
                                {
                                    unchangedWelds.Add((weldTuple.Item1, weld));
                                }
                                else
                                {
                                    // A shorter or longer piece is queued as a new weld. The old
                                    // weld is removed only once, however many pieces there are.
                                    WeldUpdateParam param4 = new WeldUpdateParam
                                    {
                                        Weld = weld,
                                        Segment = updateParam.Segment,
                                        Start = projectedStart,
                                        End = projectedEnd,
                                    };
                                    addWeldStack.Push(Tuple.Create(weldTuple.Item1, param4));
                                    if (!weldRemoved)
                                    {
                                        weldRemoved = true;
                                        columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                                    }
                                }
                            }
                        }
                        else if (isEdgeOnPlate)
                        {
                            adapted = true;
                            StraightLine edgeLine = updateParam.Segment.ToStraightLine();
                            Point3D projectedStart = GeomOperation.GetIntersection(new Plane3D(start, GeomOperation.GetDirection(updateParam.Segment)), ref edgeLine);
                            Point3D projectedEnd = GeomOperation.GetIntersection(new Plane3D(end, GeomOperation.GetDirection(updateParam.Segment)), ref edgeLine);
                            Vector3D difference = projectedEnd - projectedStart;
                            double edgeLength = difference.Length;
                            // If the projected span equals the weld length within 0.0001, the weld
                            // is recorded as unchanged and the geometry is left alone.
                            if (MathUtils.EpsilonEquality(weldLength2, edgeLength, 0.0001))
                            {
                                unchangedWelds.Add((weldTuple.Item1, weld));
                                continue;
                            }

                            LineSegment3D edgeSegment = new LineSegment3D(projectedStart.ToPoint(), projectedEnd.ToPoint());
                            PolyLine3D edgePolyline = new PolyLine3D();
                            edgePolyline.Add(edgeSegment);
                            Point3D weldStart = projectedStart + startOffset;
                            Point3D weldEnd = projectedEnd + endOffset;
                            LineSegment3D weldSegment = new LineSegment3D(weldStart.ToPoint(), weldEnd.ToPoint());
                            PolyLine3D weldPolyline = new PolyLine3D();
                            weldPolyline.Add(weldSegment);
                            WeldGeometry weldGeometry = new WeldGeometry();
                            weldGeometry.Polyline = weldPolyline;
                            weldGeometry.OriginalPolyline = edgePolyline;
                            weldGeometry.EdgeSegment = updateParam.Segment;
                            weld.WeldGeometry = weldGeometry;
                        }
                        else
                        {
                            // Otherwise the weld is widened over parallel plate1 segments nearby.
                            IEnumerable<ISegment3D> segments = plate1.Region.GetAllSegments();
                            adapted |= AdaptToSegments(weldTuple, columnRemoveStack, addWeldStack, weld, ref weldRemoved, updateParam, segments);
                        }
                    }
                }

                // A line that was neither adapted nor led to a removal makes the weld a removal
                // candidate. Setting weldRemoved keeps it to one candidate.
                if (!adapted && !weldRemoved)
                {
                    weldRemoved = true;
                    removeCandidates.Add((weldTuple.Item1, weld));
                }
            }

            if (removeCandidates.Count > 0)
            {
                removeCandidates.Except(unchangedWelds).ForEach(item => columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(item.Item1, item.Item2)));
            }
        }

        /// <summary>
        /// Two points match when GeomOperation.IsInDistance accepts them within the plate's
        /// thickness.
        /// </summary>
        private static bool IsWithinPlateWidth(IPoint3D point1, IPoint3D point2, IPlate plate)
        {
            return GeomOperation.IsInDistance(point1, point2, plate.Thickness);
        }

        /// <summary>
        /// Widens one update line over each nearby parallel segment that overlaps it and queues the
        /// union as a new weld. It removes the old weld once through the shared weldRemoved flag.
        /// It returns true if any segment qualified, even one later skipped as a duplicate.
        /// </summary>
        private static bool AdaptToSegments(Tuple<ICompoundConnectionPart, IWeld> weldTuple, ConcurrentStack<Tuple<ICompoundConnectionPart, IWeld>> columnRemoveStack,
            ConcurrentStack<Tuple<ICompoundConnectionPart, WeldUpdateParam>> addWeldStack, IWeld weld, ref bool weldRemoved, WeldUpdateParam updateParam, IEnumerable<ISegment3D> segments)
        {
            bool adapted = false;
            // The same offset moves both ends and is subtracted again from the queued points, so
            // the output stays in the update's frame.
            Vector3D offset = weld.GetOffset();
            Point3D weldPoint1 = updateParam.Start + offset;
            Point3D weldPoint2 = updateParam.End + offset;
            Vector3D weldVector = weldPoint2 - weldPoint1;
            Vector3D weldDirection = weldVector;
            weldDirection.Normalize();
            IPlate referencePlate = weld.Weldables[0] as IPlate;
            IPlate otherPlate = weld.Weldables[1] as IPlate;
            double distanceLimit;
            // The search distance is 3 times the thicker plate for a fillet reference plate,
            // otherwise half of it, plus DistanceTolerance. Example with 8 and 12 mm plates:
            // 36.001 for a fillet, 6.001 otherwise.
            if ((referencePlate.PlateType & PlateTypeCode.Fillet) > 0)
            {
                distanceLimit = 3.0 * Math.Max(otherPlate.Thickness, referencePlate.Thickness) + DistanceTolerance;
            }
            else
            {
                distanceLimit = 0.5 * Math.Max(otherPlate.Thickness, referencePlate.Thickness) + DistanceTolerance;
            }

            foreach (ISegment3D item in segments)
            {
                Vector3D itemDirection = GeomOperation.GetDirection(item);
                if (!MathUtils.EpsilonEquality(Math.Abs(Vector3D.DotProduct(weldDirection, itemDirection)), 1.0, 1e-06))
                {
                    continue;
                }

                Point3D item1P = item.StartPoint.ToMedia3D();
                Point3D item2P = item.EndPoint.ToMedia3D();
                double pro1 = MyVector3D.GetProjection(ref weldPoint1, ref weldPoint2, ref item1P);
                double pro2 = MyVector3D.GetProjection(ref weldPoint1, ref weldPoint2, ref item2P);
                // Segments entirely before or after the span are skipped, including ones that only
                // touch an end (a parameter of 0 or 1 within 1e-06).
                bool bothBefore = MathUtils.EpsilonLessOrEqual(pro1, 0.0, 1e-06) && MathUtils.EpsilonLessOrEqual(pro2, 0.0, 1e-06);
                bool bothAfter = MathUtils.EpsilonGreaterOrEqual(pro1, 1.0, 1e-06) && MathUtils.EpsilonGreaterOrEqual(pro2, 1.0, 1e-06);
                if (bothBefore || bothAfter)
                {
                    continue;
                }

                StraightLine itemLine = new StraightLine(ref item1P, ref item2P);
                // This is the distance from the weld start to the segment's infinite line.
                if (MathUtils.EpsilonGreaterOrEqual(itemLine.GetDistance(ref weldPoint1), distanceLimit, 1e-10))
                {
                    continue;
                }

                adapted = true;
                Point3D p1;
                Point3D p2;
                // The new line is the union of the weld span and the segment. Example: a weld from
                // 0 to 100 with pro1 -0.2 and pro2 0.5 gives p1 at -20 and p2 at 100.
                if (pro1 < pro2)
                {
                    p1 = weldPoint1 + Math.Min(0.0, pro1) * weldVector;
                    p2 = weldPoint1 + Math.Max(1.0, pro2) * weldVector;
                }
                else
                {
                    p1 = weldPoint1 + Math.Min(0.0, pro2) * weldVector;
                    p2 = weldPoint1 + Math.Max(1.0, pro1) * weldVector;
                }

                WeldUpdateParam param = new WeldUpdateParam
                {
                    Weld = weld,
                    Segment = updateParam.Segment,
                    Start = p1 - offset,
                    End = p2 - offset,
                };

                // For a fillet reference plate, a matching queued weld on the same first plate is
                // looked for. FirstOrDefault takes only the first match in the stack's LIFO
                // enumeration, that is the most recent push. When both its ends coincide within
                // DistanceTolerance, the new line is not queued.
                if ((referencePlate.PlateType & PlateTypeCode.Fillet) > 0)
                {
                    var second = addWeldStack.FirstOrDefault(f => f.Item2.Weld.Weldables[0].Id == referencePlate.Id);
                    if (second != null)
                    {
                        Vector3D dist = param.Start - second.Item2.Start;
                        if (MathUtils.IsZero(dist.Length, DistanceTolerance))
                        {
                            dist = param.End - second.Item2.End;
                            if (MathUtils.IsZero(dist.Length, DistanceTolerance))
                            {
                                continue;
                            }
                        }
                    }
                }

                addWeldStack.Push(Tuple.Create(weldTuple.Item1, param));
                if (!weldRemoved)
                {
                    weldRemoved = true;
                    columnRemoveStack.Push(new Tuple<ICompoundConnectionPart, IWeld>(weldTuple.Item1, weld));
                }
            }

            return adapted;
        }

        /// <summary>
        /// Creates a weld between the source's first two weldables, using parameters taken from the
        /// source. It copies the position, index, beam distance and line placement. No geometry is
        /// set here.
        /// </summary>
        internal static IWeld CreateWeld(IScriptExecutionContext context, IConnectionModel connectionModel, IWeld sourceWeld)
        {
            IWeld weld = connectionModel.WeldFactory.CreateWeld(context, sourceWeld.Weldables[0], sourceWeld.Weldables[1], GetWeldParam(sourceWeld));
            weld.SetPosition(sourceWeld.Position, sourceWeld.PositionIndex);
            weld.BeamDistance = sourceWeld.BeamDistance;
            weld.LinePlacement = sourceWeld.LinePlacement;
            return weld;
        }

        /// <summary>
        /// Builds welds along edges of weldedPlate where it meets weldablePlate. It returns an
        /// empty array for no parameters, NoBuild, a null weldable plate, parallel plates that are
        /// not face to face, or no usable edges. Each weld lists weldablePlate first and
        /// weldedPlate second.
        /// </summary>
        internal static IList<IWeld> CreateWeld(IScriptExecutionContext context, IConnectionModel connectionModel, IPlate weldedPlate, IPlate weldablePlate, IWeldDataParam weldDataParam, IList<int> edgeIndices = null, bool maximizeWeldabilityIntersection = false)
        {
            if (weldDataParam == null || weldDataParam.WeldType == WeldTypeCode.NoBuild || weldablePlate == null)
            {
                return new IWeld[0];
            }

            // Parallel plates are welded only when they lie face to face: the distance between
            // their planes must equal half the sum of the thicknesses within 0.005. Example: 10
            // and 20 mm plates need a distance of 15.
            if (weldedPlate.IsParallelTo(weldablePlate, 1.7453292519057202E-05))
            {
                double num = GeomOperation.GetDistance(weldedPlate.Plane, weldablePlate.Plane.PointOnPlane.ToPoint());
                if (MathUtils.EpsilonEquality(Math.Abs(num), weldedPlate.Thickness / 2.0 + weldablePlate.Thickness / 2.0, 0.005))
                {
                    IPolyLine3D polyline = weldedPlate.Region.Outline;
                    int count = polyline.Count;
                    // Selected edge indices, or all outline edges. Indices past the outline count
                    // are skipped.
                    IList<int> list = edgeIndices ?? Enumerable.Range(0, count).ToArray();
                    GeomVector3D vector3D = num * weldedPlate.LCS.AxisZ;
                    List<IWeld> list2 = new List<IWeld>(list.Count);
                    foreach (int item in list)
                    {
                        if (item < count)
                        {
                            IWeld weld = connectionModel.WeldFactory.CreateWeld(context, weldablePlate, weldedPlate, weldDataParam);
                            WeldGeometry connectionWeldGeometry = new WeldGeometry();
                            weld.WeldGeometry = connectionWeldGeometry;
                            PolyLine3D polyLine3D = new PolyLine3D(new ISegment3D[1]
                            {
                                polyline[item]
                            });
                            // OriginalPolyline keeps the outline edge, and Polyline is a copy
                            // moved by the plane distance along the welded plate's local Z axis.
                            PolyLine3D polyLine3D2 = new PolyLine3D(polyLine3D);
                            GeomOperation.Move(polyLine3D2, vector3D);
                            connectionWeldGeometry.Polyline = polyLine3D2;
                            connectionWeldGeometry.OriginalPolyline = polyLine3D;
                            list2.Add(weld);
                        }
                    }

                    return list2;
                }
            }
            else
            {
                IPolyLine3D polyLine3D3 = null;
                GeomVector3D? value = null;
                // Given edge indices are taken directly from the outline, and each segment gets
                // its own offset onto the weldable plate's plane.
                if (edgeIndices != null)
                {
                    polyLine3D3 = new PolyLine3D();
                    IPolyLine3D polyLine3D4 = weldedPlate.Region.Outline;
                    foreach (int edgeIndex in edgeIndices)
                    {
                        polyLine3D3.Add(polyLine3D4[edgeIndex]);
                    }
                }
                else
                {
                    // Segments of the welded outline are searched in the weldable plate's bottom
                    // plane, then its top plane, then its mid plane. b records which plane
                    // matched: -1, 1 or 0.
                    short b = -1;
                    polyLine3D3 = GetCopliarTool(weldedPlate.Region.Outline, weldablePlate.BottomPlane);
                    newOffsetTool(ref polyLine3D3, weldablePlate, maximizeWeldabilityIntersection);
                    if (polyLine3D3 == null)
                    {
                        polyLine3D3 = GetCopliarTool(weldedPlate.Region.Outline, weldablePlate.TopPlane);
                        newOffsetTool(ref polyLine3D3, weldablePlate, maximizeWeldabilityIntersection);
                        b = 1;
                        if (polyLine3D3 == null)
                        {
                            polyLine3D3 = GetCopliarTool(weldedPlate.Region.Outline, weldablePlate.Plane);
                            newOffsetTool(ref polyLine3D3, weldablePlate, maximizeWeldabilityIntersection);
                            b = 0;
                        }
                    }

                    // The offset is thickness/2 along the weldable plate's local Z axis, scaled by
                    // b. Example: a 12 mm plate matched on the bottom plane gives -6.
                    value = weldablePlate.LCS.AxisZ * (b * weldablePlate.Thickness / 2.0);
                }

                if (polyLine3D3 != null)
                {
                    List<IWeld> list3 = new List<IWeld>(polyLine3D3.Count);
                    foreach (ISegment3D item2 in polyLine3D3.Segments)
                    {
                        IWeld weld2 = connectionModel.WeldFactory.CreateWeld(context, weldablePlate, weldedPlate, weldDataParam);
                        WeldGeometry connectionWeldGeometry2 = new WeldGeometry();
                        weld2.WeldGeometry = connectionWeldGeometry2;
                        PolyLine3D original = new PolyLine3D(new ISegment3D[1]
                        {
                            item2
                        });
                        PolyLine3D p = new PolyLine3D(original);
                        // value is set only when no edge indices were given. Otherwise the offset
                        // comes from projecting the segment's start onto the plate plane.
                        GeomVector3D offset = value.HasValue ? value.Value : GetOffsetToPlane(item2, weldablePlate);
                        GeomOperation.Move(p, offset);
                        connectionWeldGeometry2.Polyline = p;
                        connectionWeldGeometry2.OriginalPolyline = original;
                        list3.Add(weld2);
                    }

                    return list3;
                }
            }

            return new IWeld[0];
        }

        /// <summary>
        /// Welds a beam to a plate over the overlap of the plate region and the beam contour. Both
        /// are clipped in the plate's local 2D system, and each overlap polygon becomes one weld.
        /// No overlap returns an empty array.
        /// </summary>
        internal static IList<IWeld> CreateWeld(IScriptExecutionContext context, IConnectionModel connectionModel, IConnectedBeam weldedBeam, IPlate weldablePlate, IWeldDataParam weldDataParam)
        {
            if (weldDataParam == null || weldDataParam.WeldType == WeldTypeCode.NoBuild)
            {
                return new IWeld[0];
            }

            IRegion2D region = weldablePlate.Region.ToRegion2D(weldablePlate.LCS);
            IPolyLine2D beamContour = weldedBeam.Contour.ToPolyLine2D(weldablePlate.LCS);
            ClipperController clipperController = new ClipperController(5.0, 1E+08, false);
            clipperController.AddRegion2D(region, PolyType.ptClip);
            clipperController.AddClippedRegion2D(beamContour, PolyType.ptSubject);
            IPolygon2D[] polygons = clipperController.IntersectionClipping().ToArray();
            if (!polygons.Any())
            {
                return new IWeld[0];
            }

            // When the contour's first start point lies on the plate's plane within 1E-09, every
            // weld created here gets Surface placement.
            bool isInPlane = MathUtils.IsZero(GeomOperation.GetDistance(weldablePlate.Plane, weldedBeam.Contour[0].StartPoint), 1E-09);
            double distance = GeomOperation.GetDistance(weldablePlate.Plane, weldedBeam.Contour[0].StartPoint);
            Vector3D offset = weldablePlate.Plane.NormalVector * distance;
            List<IWeld> welds = new List<IWeld>(polygons.Length);
            foreach (IPolygon2D polygon in polygons)
            {
                IWeld weld = connectionModel.WeldFactory.CreateWeld(context, weldablePlate, weldedBeam as IWeldable, weldDataParam);
                WeldGeometry weldGeometry = new WeldGeometry();
                weld.WeldGeometry = weldGeometry;
                if (isInPlane)
                {
                    weld.LinePlacement = WeldLinePlacemet.Surface;
                }

                IPolyLine3D polyline = GeometryTools.ToPolyLine3D(polygon, weldablePlate.LCS);
                PolyLine3D movedPolyline = new PolyLine3D(polyline);
                GeomOperation.Move(movedPolyline, offset);
                // Unlike the plate overloads, Polyline holds the polygon on the plate and
                // OriginalPolyline holds the copy moved along the plate normal to the contour's
                // distance.
                weldGeometry.Polyline = polyline;
                weldGeometry.OriginalPolyline = movedPolyline;
                welds.Add(weld);
            }

            return welds;
        }

        /// <summary>
        /// Returns the straight outline segments lying in the plane, as a new polyline that need
        /// not be connected, or null when none qualify. A segment qualifies when its end distances
        /// agree within 0.002 and its start distance is zero within 0.002. Example: distances 0.001
        /// and 0.0025 pass.
        /// </summary>
        private static IPolyLine3D GetCopliarTool(IPolyLine3D region2, Plane3D plane)
        {
            List<ISegment3D> list = new List<ISegment3D>();
            foreach (ISegment3D item in region2.Segments)
            {
                if (item is ILineSegment3D)
                {
                    double projection = GeomOperation.GetDistance(plane, item.StartPoint);
                    double projection2 = GeomOperation.GetDistance(plane, item.EndPoint);
                    if (MathUtils.EpsilonEquality(projection, projection2, 0.002) && MathUtils.IsZero(projection, 0.002))
                    {
                        list.Add(item);
                    }
                }
            }

            if (list.Any())
            {
                return new PolyLine3D(list);
            }

            return null;
        }

        /// <summary>
        /// Reuses the weld's UserData when it already holds weld parameters. Otherwise it builds
        /// them from the thickness, the material name (null without a material) and the weld type.
        /// </summary>
        private static IWeldDataParam GetWeldParam(IWeld weld)
        {
            if (!(weld.UserData is IWeldDataParam weldDataParam))
            {
                WeldDataParam weldDataParam2 = WeldDataParam.Create();
                weldDataParam2.Thickness = weld.Thickness;
                weldDataParam2.MaterialName = weld.Material == null ? null : weld.Material.Name;
                weldDataParam2.WeldType = weld.WeldType;
                weldDataParam = weldDataParam2;
            }

            return weldDataParam;
        }

        /// <summary>
        /// Acts only when bothDistribution is set and the polyline is non-null. It tests the
        /// polyline in the plate's local 2D system against the plate region. Inside leaves it
        /// unchanged and Outside sets it to null. Any other result replaces it with the first
        /// result of a Clipper difference, polyline as subject and region as clip, or with null if
        /// that difference is empty.
        /// </summary>
        private static void newOffsetTool(ref IPolyLine3D polyline3D, IPlate cutedPlate, bool bothDistribution)
        {
            if (bothDistribution && polyline3D != null)
            {
                IRegion2D region = cutedPlate.Region.ToRegion2D(cutedPlate.LCS);
                IPolyLine2D offPolyline = polyline3D.ToPolyLine2D(cutedPlate.LCS);
                PointInsideRegion2D.Result result = new PointInsideRegion2D(region).PolylineInContour(offPolyline, 1E-12);
                switch (result)
                {
                    case PointInsideRegion2D.Result.Inside:
                        return;
                    case PointInsideRegion2D.Result.Outside:
                        polyline3D = null;
                        return;
                }

                ClipperController clipperController = new ClipperController(5.0, 1E+08, false);
                clipperController.AddRegion2D(region, PolyType.ptClip);
                clipperController.AddClippedRegion2D(offPolyline, PolyType.ptSubject);
                IRegion2D[] array = clipperController.DifferenceClipping().ToArray();
                if (array.Any())
                {
                    polyline3D = array[0].Outline.ToPolyLine3D(cutedPlate.LCS);
                }
                else
                {
                    polyline3D = null;
                }
            }
        }

        /// <summary>
        /// The vector from the segment's start to its projection onto the plate plane along the
        /// plate normal. Only the start point is used, and the whole segment is moved by this
        /// vector.
        /// </summary>
        private static GeomVector3D GetOffsetToPlane(ISegment3D segment, IPlate plate)
        {
            Point3D start = segment.StartPoint.ToMedia3D();
            return (GeomOperation.ProjectPoint(plate.Plane, start, plate.Plane.NormalVector) - start).ToVector3D();
        }

        /// <summary>
        /// True when the local Z axes of the first two weldables, read as plates, are parallel or
        /// antiparallel: |dot| must be within DistanceTolerance of 1.
        /// </summary>
        public static bool AreConnectedPartsParallel(this IWeld weld)
        {
            var plate1 = weld.Weldables[0] as IPlate;
            var plate2 = weld.Weldables[1] as IPlate;
            return MathUtils.EpsilonEquality(Math.Abs(GeomOperation.DotProduct(plate1.LCS.AxisZ, plate2.LCS.AxisZ)), 1.0, DistanceTolerance);
        }
    }
}
