/*
 * Helper routines for connected beams, built on the beam's plates, axis and world-to-local matrix.
 * They tag plates with an operation id, reject beams that are already connected, and cut each
 * plate with a plane normal to the beam axis to get its section polygon in local coordinates.
 * GetPlatePolygons relies on FindAdjacentSegments to choose the two edges of the plate's first
 * side polygon that cross that plane. The remaining helpers test a plane-plane line against a
 * bounding box, pick a material, filter welds by operation and member, and size a bolted plate
 * from its fastener positions.
 */
#nullable enable
namespace SyneLin.Connections.Commands
{
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using SyneLin.Connections.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Media3D;

    /// <summary>
    /// Class containing connected beam specific methods.
    /// </summary>
    public static partial class ConnectedBeamTools
    {
        /// <summary>
        /// Each plate is cast to ConnectionPartBase with the null-forgiving operator, so every
        /// plate of the member must derive from that class.
        /// </summary>
        internal static void SetPlateIndex(IConnectedBeam member, int operId)
        {
            foreach (IPlate part in member.Plates.Values)
            {
                (part as ConnectionPartBase)!.SetConstructionOperation(operId);
            }
        }

        /// <summary>
        /// A null member passes silently; the exception text is the given message followed by the
        /// fixed suffix.
        /// </summary>
        internal static void EnsureNotAssigned(IConnectedBeam member, string message)
        {
            if (member != null)
            {
                if (member.IsAlreadyConnected)
                {
                    throw new InvalidOperationException($"{message} is already connected to the correct part.");
                }
            }
        }

        /// <summary>
        /// Uses the given plates, or all of the beam's plates when none are passed, and returns one
        /// polygon per plate in the same order.
        /// </summary>
        internal static IList<IPolygon2D> GetPlatePolygons(IConnectedBeam it, ICollection<IPlate>? plates = null, bool includeThickness = true)
        {
            Point3D origin = new Point3D();
            // The section plane passes through the world origin, not through the beam, and its
            // normal is the beam axis direction.
            Plane3D plane = new Plane3D(origin, it.GetAxis().Direction);
            ICollection<IPlate> platesValue = plates ?? it.Plates.Values;
            IMatrix44 w2lcsMatrix = it.MatrixWorldToLocal();

            List<IPolygon2D> res = new List<IPolygon2D>(platesValue.Count);
            foreach (IPlate conPlate in platesValue)
            {
                FindAdjacentSegments(it, conPlate, out int startInd, out int endInd);
                Polygon2D polygon = new Polygon2D();
                // The polygon is added before its points are filled in, so the list entry receives
                // the points added below.
                res.Add(polygon);
                // Intersecting the adjacent edge with the plane gives one end of the plate's
                // section line, which is then mapped into the beam's local system and reduced to X
                // and Y.
                var startLine = plane.IntersectionWithPlane(((Polygon3D)conPlate.GetPolySide().First())[startInd] as LineSegment3D);
                startLine = w2lcsMatrix.TransformPoint(startLine);
                polygon.Add(new Point(startLine.X, startLine.Y));

                var endLine = plane.IntersectionWithPlane(((Polygon3D)conPlate.GetPolySide().First())[endInd] as LineSegment3D);
                endLine = w2lcsMatrix.TransformPoint(endLine);
                polygon.Add(new Point(endLine.X, endLine.Y));

                if (includeThickness)
                {
                    Vector vec = Point.Subtract(polygon[0], polygon[1]);
                    vec.Normalize();
                    vec = Vector.Multiply(vec, conPlate.Thickness / 2);
                    
                    Polygon2D polyClone = polygon;
                    polygon[0] = polyClone[0] + vec;
                    polyClone = polygon;
                    polygon[1] = polyClone[1] + vec;
                    vec = Vector.Multiply(vec, -2);
                    polygon.Add(polygon[1] + vec);
                    polygon.Add(polygon[0] + vec);
                    polygon.Optimize();

                    // When thickness is included, the result is turned to clockwise order.
                    if (!polygon.IsClockwise())
                    {
                        polygon.Reverse();
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Both indices stay -1 when neither search below finds a segment.
        /// </summary>
        internal static void FindAdjacentSegments(IConnectedBeam it, IPlate plate, out int beginInd, out int endInd)
        {
            beginInd = endInd = -1;
            int count = ((Polygon3D)plate.GetPolySide().First()).Count;
            if (it.SupportedEdges != null)
            {
                for (int i = 0; i < count; i++)
                {
                    EdgeSegmentFilter edgeFilter = new EdgeSegmentFilter();
                    edgeFilter.Segment = ((Polygon3D)plate.GetPolySide().First())[i];
                    // This is the first segment of the side polygon that matches any supported
                    // edge; its two neighbours are returned, wrapping around the ends. With count
                    // 4 and a match at i = 0, beginInd is 3 and endInd is 1; a match at i = 3
                    // gives 2 and 0.
                    if (it.SupportedEdges.Any(edgeFilter.MatchesEdgeSegment))
                    {
                        beginInd = i - 1;
                        endInd = i + 1;
                        if (beginInd < 0)
                        {
                           beginInd = count - 1;
                        }

                        if (endInd == count)
                        {
                            endInd = 0;
                        }

                        return;
                    }
                }
            }

            // This fallback also runs when supported edges exist but none matches. It returns the
            // first segment whose direction CompareEquals treats as equal to the axis direction,
            // with tolerance 1E-10, and the last such segment.
            StraightLine beamAxis = it.GetAxis();
            GALVENO.Geometry3D.Vector3D beamDirection = beamAxis.Direction;

            for (int i = 0; i < count; i++)
            {
                ISegment3D plateSegment = ((Polygon3D)plate.GetPolySide().First())[i];
                if (ConnectionTools.CompareEquals(beamDirection, plateSegment.P1 - plateSegment.P0, 1E-10))
                {
                    beginInd = i;
                    break;
                }
            }

            for (int i = count - 1; i >= 0; i--)
            {
                ISegment3D plateSegment = ((Polygon3D)plate.GetPolySide().First())[i];
                if (ConnectionTools.CompareEquals(beamDirection, plateSegment.P1 - plateSegment.P0, 1E-10))
                {
                    endInd = i;
                    break;
                }
            }
        }

        /// <summary>
        /// GetBBLineInteresect.
        /// </summary>
        /// <param name="bb">bb.</param>
        /// <param name="pln1">pln1.</param>
        /// <param name="pln2">pln2.</param>
        /// <param name="resLine">resLine.</param>
        /// <returns>True if the intersection line of the planes crosses the box.</returns>
        public static bool GetBBLineInteresect(this CircumscribedBox bb, Plane3D pln1, Plane3D pln2, out StraightLine resLine)
        {
            // resLine stays a default StraightLine whenever false is returned, including when the
            // planes yield no line.
            resLine = new StraightLine();

            if (pln1.IntersectionPlanes(pln2, out var p, out var v))
            {
                // The ray test is run against a clone after ZoomByCenter(5), not against the
                // caller's box.
                CircumscribedBox bb2 = bb.Clone();
                bb2.ZoomByCenter(5);
                var ray = new Ray(p, v);
                if (bb2.IsIntersectionWith(ref ray))
                {
                    resLine = new StraightLine(ref p, ref v);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A profile's first component material takes precedence, so the profile needs at least one
        /// component. Without a profile, the material is looked up by the beam's material number.
        /// </summary>
        internal static GALVENO.StructModel.Libraries.Material.IMaterial? GetMaterial(IScriptExecutionContext context, IBeamProperties bp, GALVENO.StructModel.Libraries.CrossSection.ICrossSection? profile)
        {
            if (profile != null)
            {
                return profile.Components.Items[0].Material;
            }

            return context.GetMaterial(bp.MaterialNumber());
        }

        internal static void ValidateUniqueBeams(params IConnectedBeam[] parts)
        {
            // A null array passes without error. Any beam that is already connected causes a
            // throw.
            if (parts != null)
            {
                if (parts.Any(it => it.IsAlreadyConnected))
                {
                    throw new InvalidOperationException("CreateOrderedEdgeEdge - one of the beams is already connected to a different connected beam.");
                }
            }
        }

        /// <summary>
        /// Returns the welds of the given operation on the given member as a tuple of 2 <see cref="IEnumerable{IWeld}"/>.
        /// If <paramref name="allWeldsOnMember"/> is true then the second <see cref="IEnumerable{IWeld}"/> of
        /// the returned tuple is null.
        /// </summary>
        /// <param name="connectionModel">Connection model for welds searching.</param>
        /// <param name="operId">Operation ID.</param>
        /// <param name="member">Main member to get welds for.</param>
        /// <param name="allWeldsOnMember">Whether to include all welds on the member.</param>
        /// <returns>Welds.</returns>
        public static (IEnumerable<IWeld>?, IEnumerable<IWeld>?) GetWeldsForOperationAndMember(IConnectionModel connectionModel, int operId, IConnectionPart member, bool allWeldsOnMember = false)
        {
            OperationFilter operationFilter = new OperationFilter();
            operationFilter.TargetId = operId;
            // The welds of the operation are materialized here. The filters below are plain Where
            // calls, so the returned sequences are evaluated only when the caller enumerates them.
            var weldsForOperation = connectionModel.Welds?.Where(operationFilter.HasTargetId).Select(kvp => kvp.Value).ToList();
            operationFilter.Plates = new List<IPlate>();
            // A member that is neither a connected beam nor a plate leaves the plate list empty.
            if (member is IConnectedBeam cb)
            {
                operationFilter.Plates.AddRange(cb.Plates?.Values ?? null!);
            }
            else if (member is IPlate pl)
            {
                operationFilter.Plates.Add(pl);
            }

            if (allWeldsOnMember)
            {
                // If the model has no welds, both parts of the result are null in either branch.
                return (weldsForOperation?.Where(operationFilter.SharesWeldable), null);
            }
            else
            {
                PlateFilter plateFilter = new PlateFilter();
                // Plates for which the cache's IsPlateSelected2 is true become excluded, and the
                // rest are weldable. This selection is also deferred, so it uses the cache state
                // at the time of enumeration.
                plateFilter.ExcludedPlates = operationFilter.Plates.Where(Cache.Instance.IsPlateSelected2);
                plateFilter.WeldablePlates = operationFilter.Plates.Where(plateFilter.IsNotExcluded);
                var t2 = weldsForOperation?.Where(plateFilter.SharesExcludedWeldable);
                // The first part holds welds on weldable plates, and the second holds welds
                // touching excluded plates.
                return (weldsForOperation?.Where(plateFilter.SharesWeldablePlate), t2);
            }
        }

        /// <summary>
        /// CalculateBoltedPlateDimensions.
        /// </summary>
        /// <param name="fastening">fastening.</param>
        /// <returns>boltedPlateHeight and boltedPlateWidth.</returns>
        public static (double, double) CalculateBoltedPlateDimensions(IFastening fastening)
        {
            // Starting at negative infinity means that if the fastening yields no points, the
            // results are negative infinity plus the border.
            double boltedPlateHeight = double.NegativeInfinity;
            double boltedPlateWidth = double.NegativeInfinity;

            // Tracks the largest X as the height and the largest Y as the width of the fastener
            // points in plate coordinates.
            foreach (Point fasteningPoint in fastening.PointsInPlateCS(default(Rect)))
            {
                if (ConnectionTools.GreaterThan(fasteningPoint.X, boltedPlateHeight, 1e-10))
                {
                    boltedPlateHeight = fasteningPoint.X;
                }

                if (ConnectionTools.GreaterThan(fasteningPoint.Y, boltedPlateWidth, 1e-10))
                {
                    boltedPlateWidth = fasteningPoint.Y;
                }
            }

            var borderSpacingAbove = fastening.BorderAbove;
            // Adds the second border value when there is more than one, otherwise the first. For
            // points (40,30), (120,30) and (120,90), BorderAbove [50,35] gives a height of 120 +
            // 35 = 155, and BorderRight [40] gives a width of 90 + 40 = 130.
            boltedPlateHeight += GALVENO.Extension.HasMoreThanOneItem(borderSpacingAbove) ? borderSpacingAbove[1] : borderSpacingAbove[0];

            var borderSpacingRight = fastening.BorderRight;
            boltedPlateWidth += GALVENO.Extension.HasMoreThanOneItem(borderSpacingRight) ? borderSpacingRight[1] : borderSpacingRight[0];

            return (boltedPlateHeight, boltedPlateWidth);
        }
    }
}
