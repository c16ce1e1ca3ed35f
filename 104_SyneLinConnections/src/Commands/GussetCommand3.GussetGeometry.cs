namespace SyneLin.Connections.Commands
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media.Media3D;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using SyneLin.Connections.Model;
    using Singletons;
    using Point3D = System.Windows.Media.Media3D.Point3D;
    using Vector3D = System.Windows.Media.Media3D.Vector3D;

    public sealed partial class GussetCommand3 : ConnectionCommandBase
    {
        #region Methods
        /// <summary>
        /// Gets the thickness of the gusset.
        /// </summary>
        /// <param name="param">Gusset input parameters.</param>
        /// <param name="gussetPlate">An optional, that is used to get the thickness from, in case gusset is
        /// a plate.</param>
        /// <returns>Thickness of the gusset.</returns>
        internal static double ResolveGussetOffset(IGussetParam param, IPlate gussetPlate = null)
        {
            // A non-zero Height always wins, so the plate thickness is only consulted when Height
            // is zero.
            if (!MathComparer.IsZero(param.Height))
            {
                return param.Height;
            }

            // we have to calculate the thickness
            if (gussetPlate == null)
            {
                // With no plate given, the supporting plate is resolved from the connected beam's
                // own reference line with no shift, only to read its thickness.
                var g = param.ConnectedBeam;
                var refLine = (StraightLine)g.RefLine;
                Point3D refPoint = refLine.Point;
                Vector3D refDirection = refLine.Direction;
                IConnectedBeam hitSteelMember = null;
                ResolveSupportingPlate(param, g, null, out _, out _, out gussetPlate, ref refPoint, ref refDirection, ref hitSteelMember);
            }

            // Height is still zero on this path, so the resolved plate's thickness becomes the
            // offset.
            if (MathComparer.IsZero(param.Height))
            {
                return gussetPlate.Thickness;
            }

            return param.Height;
        }

        /// <summary>
        /// Creates the gusset plane from the input.
        /// </summary>
        /// <param name="param">Gusset input parameters.</param>
        /// <param name="mainSteel">Main steel member.</param>
        /// <param name="refPointShift">Optional shift vector for the reference point of
        /// the main steel member.</param>
        /// <param name="hitSteelPlane">A plane of the hit steel member.</param>
        /// <param name="intersectingPlates">Plates intersecting the hit steel member.</param>
        /// <param name="gussetPlate">A gusset plate, if the gusset surface is a plate.</param>
        /// <param name="secondHitTaper">The taper value for the second hit.</param>
        /// <param name="hit2Plane">The second hit plane.</param>
        /// <param name="secondHitPlates">Plates of the second hit.</param>
        /// <param name="secondHitSteelOrPlate">The hit plate, if the second hit
        /// is a plate.</param>
        /// <param name="refPoint">A reference point of the created gusset.</param>
        /// <param name="gussetDirection">A direction of the created gusset.</param>
        /// <param name="planeOutDirection">Up direction of hitSteelPlane in which
        /// gusset is created.</param>
        private static void ComputeGussetGeometry
        (
            IGussetParam param,
            IConnectedBeam mainSteel,
            Vector3D? refPointShift,
            out Plane3D hitSteelPlane,
            out ICollection<IPlate> intersectingPlates,
            out IPlate gussetPlate,
            out double secondHitTaper,
            out Plane3D hit2Plane,
            out ICollection<IPlate> secondHitPlates,
            out IPlate secondHitSteelOrPlate,
            out Point3D refPoint,
            out Vector3D gussetDirection,
            out Vector3D planeOutDirection)
        {
            // The reference point is shifted before the supporting plate is resolved, so the first
            // hit is searched along the shifted line and not the member's own axis.
            var refLine = (StraightLine)mainSteel.RefLine;
            Point3D p = refLine.Point;
            Vector3D direction = refLine.Direction;
            if (refPointShift != null)
            {
                p = p + (Vector3D)refPointShift;
            }

            // Direction is normalized so that later projections and offsets along it work in unit
            // lengths.
            direction.Normalize();

            IConnectedBeam hitSteelMember = null;
            // p and direction are passed by ref, so the supporting plate resolution may move the
            // point onto the hit face, and everything below uses that updated point.
            ResolveSupportingPlate(param, mainSteel, refPointShift, out hitSteelPlane, out intersectingPlates, out gussetPlate, ref p, ref direction, ref hitSteelMember);

            // create a gusset in a proper plane
            Point3D hitSteelPoint = hitSteelPlane.ProjectPoint(p, direction);

            // The second hit taper equals the gusset offset: Height when it is set, otherwise the
            // supporting plate thickness.
            secondHitTaper = ResolveGussetOffset(param, gussetPlate);
            var refBeam = param.OwnerParam as IConnectedBeam;

            hit2Plane = null;
            secondHitPlates = null;
            secondHitSteelOrPlate = null;

            if (refBeam != null)
            {
                // gusset is defined at designbeam
                if (!GeometryHelper.GetIntersectingPlane3d(refBeam, mainSteel, true, true, out hit2Plane, out secondHitPlates))
                    throw ConnectionErrorFactory.CreateBeamPairException(refBeam, mainSteel);

                // The intersection succeeded but returned no plates, so a plane parallel to it
                // further up the owner beam is used, and its plates become the second hit plates.
                if (secondHitPlates == null)
                {
                    hit2Plane = BaseGussetCommand.CreateParallelPlaneUpBeam(p, direction, refBeam, hit2Plane, out secondHitPlates, false);
                }
            }
            else
            {
                // A plate owner is its own second hit: the plane is built on its face and p may be
                // moved onto that face.
                secondHitSteelOrPlate = param.OwnerParam as IPlate;
                if (secondHitSteelOrPlate != null)
                {
                    secondHitPlates = new[] { secondHitSteelOrPlate };
                    hit2Plane = GeometryHelper.CreatePlaneOnFace(secondHitSteelOrPlate, ref p);
                }
                else if (hitSteelMember != null)
                {
                    // With no owner, the second plane passes through the first hit point, with its
                    // normal along the hit member's first segment.
                    hit2Plane = GeometryHelper.CreatePlane(hitSteelPoint, GeometryHelper.GetSegmentDirection((ILineSegment3D)hitSteelMember.Segments[0]));
                }
            }

            // Create gusset
            if (param.OwnerParam != null)
            {
                // With an owner, the reference point lies on the second hit plane, reached by
                // projecting along the main direction.
                refPoint = hit2Plane.ProjectPoint(p, direction);
            }
            else
            {
                // Without an owner the reference point sits one unit off the hit plane along its
                // normal; a branch below may still replace it.
                refPoint = hitSteelPoint + hitSteelPlane.Normal;
            }

            // A zero cross product means the main direction is parallel to the hit plane normal,
            // so the member meets the plane square on and the gusset direction cannot be taken
            // from it.
            Vector3D normalV = Vector3D.CrossProduct(direction, hitSteelPlane.Normal);
            if (MathComparer.IsZero(normalV.Length, MicroTolerance))
            {
                // In that square-on case the gusset runs along the hit member's axis projected
                // into the hit plane, and the main direction becomes the outward direction.
                Vector3D hitDirection = ((StraightLine)(hitSteelMember ?? refBeam).RefLine).Direction;
                Point3D shiftedPoint = p + hitDirection;
                Point3D projectedStart = hitSteelPlane.ProjectPoint(p, hitSteelPlane.Normal);
                Point3D projectedEnd = hitSteelPlane.ProjectPoint(shiftedPoint, hitSteelPlane.Normal);
                gussetDirection = projectedEnd - projectedStart;
                gussetDirection.Normalize();
                planeOutDirection = direction;
                return;
            }

            // A gusset with no owner beam or plate lies along the hit member's axis; its outward
            // direction points from the hit point's projection toward p.
            if (refBeam == null && secondHitSteelOrPlate == null)
            {
                var hitRefLine = (StraightLine)hitSteelMember.RefLine;
                gussetDirection = hitRefLine.Direction;
                Point3D projectedPoint = GeometryHelper.CreatePlane(p, gussetDirection).ProjectPoint(hitSteelPoint, gussetDirection);
                planeOutDirection = p - projectedPoint;
                // If p already lies on that line the outward vector has no length, so the main
                // direction is used before normalizing.
                if (MathComparer.IsZero(planeOutDirection.Length, MicroTolerance))
                {
                    planeOutDirection = direction;
                }

                planeOutDirection.Normalize();
                refPoint = hitSteelPoint + planeOutDirection;
                return;
            }

            normalV.Normalize();
            // sideDirection lies in the hit plane, perpendicular to the line where the hit plane
            // meets the plane spanned by direction and the normal.
            Vector3D sideDirection = Vector3D.CrossProduct(normalV, hitSteelPlane.Normal);
            sideDirection.Normalize();
            Plane3D sidePlane = GeometryHelper.CreatePlane(p, sideDirection);
            // Projecting the hit point onto two planes normal to sideDirection, through p and
            // through p + direction, gives the in-plane run of the main direction. For example, if
            // direction · sideDirection is 0.6, the two points are 0.6 apart before normalization.
            Point3D sideStart = sidePlane.ProjectPoint(hitSteelPoint, sideDirection);
            sidePlane.PointOnPlane = p + direction;
            Point3D sideEnd = sidePlane.ProjectPoint(hitSteelPoint, sideDirection);

            gussetDirection = sideEnd - sideStart;
            // A zero run means the main direction has no component along sideDirection, so
            // sideDirection itself is used.
            if (MathComparer.IsZero(gussetDirection.Length, MicroTolerance))
            {
                gussetDirection = sideDirection;
            }

            gussetDirection.Normalize();

            // The outward direction points from the side start toward p, falling back to the main
            // direction when the two coincide.
            planeOutDirection = p - sideStart;
            if (MathComparer.IsZero(planeOutDirection.Length, MicroTolerance))
            {
                planeOutDirection = direction;
            }

            planeOutDirection.Normalize();
        }

        /// <summary>
        /// Resolves the plane and the plates of the first hit of the gusset.
        /// </summary>
        /// <param name="param">Input gusset parameters.</param>
        /// <param name="mainSteel">Main steel member.</param>
        /// <param name="refPointShift">Optional shift vector for the reference point of
        /// the main steel member.</param>
        /// <param name="hitSteelPlane">A plane of the hit steel member.</param>
        /// <param name="intersectingPlates">Plates intersecting the hit steel member.</param>
        /// <param name="gussetPlate">A gusset plate, if the gusset surface is a plate.</param>
        /// <param name="refPoint">A reference point of the created gusset.</param>
        /// <param name="gussetDirection">A direction of the created gusset.</param>
        /// <param name="hitSteelMember">Hit steel member.</param>
        private static void ResolveSupportingPlate
        (
            IGussetParam param,
            IConnectedBeam mainSteel,
            Vector3D? refPointShift,
            out Plane3D hitSteelPlane,
            out ICollection<IPlate> intersectingPlates,
            out IPlate gussetPlate,
            ref Point3D refPoint,
            ref Vector3D gussetDirection,
            ref IConnectedBeam hitSteelMember)
        {
            gussetPlate = param.FirstHit as IPlate;

            if (gussetPlate != null)
            {
                // A plate as first hit needs an owner beam, because a plate owner or no owner
                // leaves the gusset direction undefined.
                if (param.OwnerParam == null || param.OwnerParam is IPlate)
                {
                    throw new CheqItException(CheqItLocalization.GetString("SyneLinPluginErrorGussetDirection"));
                }

                hitSteelPlane = GeometryHelper.CreatePlaneOnFace(gussetPlate, ref refPoint);
                intersectingPlates = new[] { gussetPlate };
            }
            else if (param.FirstHit is IConnectedBeam)
            {
                hitSteelMember = param.FirstHit as IConnectedBeam;
                if (refPointShift.HasValue)
                {
                    var refLine = (StraightLine)mainSteel.RefLine;
                    // For a shifted point the intersection is searched along a line through the
                    // shifted point with the main direction, limited to the main member's
                    // circumscribed box.
                    var line = new StraightLine(ref refPoint, ref refLine.Direction);
                    if (!GeometryHelper.GetIntersectingPlane3d(hitSteelMember, line, mainSteel.CircumscribedBox, true, true, out hitSteelPlane, out intersectingPlates))
                        throw ConnectionErrorFactory.CreateBeamPairException(hitSteelMember, mainSteel);
                }
                else
                {
                    if (!GeometryHelper.GetIntersectingPlane3d(hitSteelMember, mainSteel, true, true, out hitSteelPlane, out intersectingPlates))
                        throw ConnectionErrorFactory.CreateBeamPairException(hitSteelMember, mainSteel);
                }

                // The first intersecting plate becomes the gusset plate, so the order of the
                // returned collection decides which one is used.
                if (intersectingPlates?.Any() == true)
                {
                    gussetPlate = intersectingPlates.First();
                }
                else
                {
                    // With no plates on the intersection, a parallel plane further up the hit
                    // member is used instead, and it must supply at least one plate.
                    hitSteelPlane = BaseGussetCommand.CreateParallelPlaneUpBeam(refPoint, gussetDirection, hitSteelMember, hitSteelPlane, out intersectingPlates, false);
                    gussetPlate = intersectingPlates.First();
                }

                hitSteelMember.GetPointAndVector(out _, out _);
            }
            else
            {
                throw new CheqItException(CheqItLocalization.GetString("SyneLinPluginWeldDirectionNotApplicable"));
            }
        }

        /// <summary>
        /// Creates the plane in which the gusset is positioned against the given plate.
        /// </summary>
        /// <param name="beam">The beam the gusset belongs to.</param>
        /// <param name="plate">The plate the gusset is positioned against.</param>
        /// <param name="intersectionKind">The kind of the intersection.</param>
        /// <returns>The position plane, or null if none could be found.</returns>
        internal static Plane3D BuildGussetPlane(IConnectedBeam beam, IPlate plate, IntersectionType intersectionKind)
        {
            var context = new GussetPlaneContext();
            context.Beam = beam;
            context.Plate = plate;
            context.IntersectionKind = intersectionKind;

            var refLine = (StraightLine)context.Beam.RefLine;
            context.Origin = refLine.Point;
            context.Point = context.Beam.ReferencePoint;

            // A plane built directly from the plate and the member's origin and reference point
            // takes precedence over the box-corner search.
            Plane3D positionPlane = BuildGussetPlane(context.Plate, context.Origin, context.Point, context.IntersectionKind);
            if (positionPlane != null)
            {
                return positionPlane;
            }

            var box = context.Beam.CircumscribedBox;
            Point3D localOrigin = context.Beam.LocalCoordinateSystem.TransformToLocal(context.Origin);
            // The anchor keeps the origin's local Y and Z at local X = 0, in the same
            // cross-section plane as the box corners.
            context.Anchor = new Point3D(0d, localOrigin.Y, localOrigin.Z);

            // Cross-section corners of the circumscribed box at local X = 0 are tried in this
            // fixed order, and the first one that yields a plane wins.
            var corners = new[]
            {
                new Point3D(0d, box.MinPoint.Y, box.MinPoint.Z),
                new Point3D(0d, box.MinPoint.Y, box.MaxPoint.Z),
                new Point3D(0d, box.MaxPoint.Y, box.MaxPoint.Z),
                new Point3D(0d, box.MaxPoint.Y, box.MinPoint.Z),
            };

            foreach (var corner in corners)
            {
                positionPlane = context.BuildPlane(corner);
                if (positionPlane != null)
                {
                    return positionPlane;
                }
            }

            // Reaching here means no corner produced a plane, so the result is null.
            return positionPlane;
        }
        #endregion
    }
}
