/*
 * Builds stiffener plates on a connected beam from a stiffener parameter object and returns them
 * as an array. Execute checks the input and may reverse the beam's geometry. It checks the
 * cross-section type against a supported list unless one of three exceptions applies. It then
 * picks stiffener positions in one of three ways: from the circumscribed box of a reference beam,
 * from the outline of a reference plate, or from the beam's own connection point. Positions go to
 * CreateStiffeners or ApplyConnectionPoints together with the shared ExecutionState, and the
 * collected plates are then extended, named and optionally prefixed with a group name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace SyneLin.Connections.Commands
{
    [Guid("6DCB734A-A964-4A82-94B7-1E80B7431D46")]
    public sealed partial class StiffenerCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Order in which sides are tried against the requested PlateSide flags; a combined flag
        /// value yields one stiffener plane per contained side, Center first.
        /// </summary>
        private static readonly PlateSideCode[] SideCodes =
        {
            PlateSideCode.Center,
            PlateSideCode.LowerSide,
            PlateSideCode.UpperSide
        };

        /// <summary>
        /// Cross-section types accepted for ordinary stiffeners; the check is skipped for pitched
        /// rafters, for built-up members with owner-shaped base plates and for custom stiffener
        /// positions.
        /// </summary>
        internal static readonly List<CrossSectionType> CrossSectionTypes = new List<CrossSectionType>
        {
            CrossSectionType.AngleUnequal,
            CrossSectionType.RectangleHollow,
            CrossSectionType.Rectangle,
            CrossSectionType.IBeamHaunched,
            CrossSectionType.IBeamNonStandard,
            CrossSectionType.IBeamWelded,
            CrossSectionType.IBeamHot,
            CrossSectionType.ChannelHot,
            CrossSectionType.CircleHollow,
            CrossSectionType.Circle,
            CrossSectionType.Telegraph
        };

        /// <summary>
        /// Forwards to the static Execute, so the result is a plate array, or null when the beam
        /// has no cross-section.
        /// </summary>
        public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            return Execute(context, param, model);
        }

        public static IPlate[] Execute(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // ExecutionState gathers the values every branch below reads or updates, so they can
            // be passed on as one unit.
            ExecutionState state = default;
            state.Context2 = context;
            state.Model2 = model;
            state.Parameters2 = param as IStiffenerParam;
            // Any parameter that does not implement IStiffenerParam, including null, is rejected
            // here.
            if (state.Parameters2 == null)
            {
                throw new ArgumentException("StiffenerParam: Connection command StiffenerCommand cannot find input param of type StiffenerParam.");
            }

            state.Beam = state.Parameters2.ConnectedBeam;
            if (state.Beam.CrossSection == null)
            {
                // Returns null rather than an empty array, so callers must handle both.
                return null;
            }

            // ReferenceElement is tried as a beam and as a plate; the beam branch below is checked
            // first, and neither match falls through to the connection-point branch.
            IConnectedBeam releasableBeam = state.Parameters2.ReferenceElement as IConnectedBeam;
            IPlate existingStiffener = state.Parameters2.ReferenceElement as IPlate;

            ConnectedBeamTools.ValidateUniqueBeams(new IConnectedBeam[] { state.Beam, releasableBeam });

            // Reversal happens only when the tools ask for it and the stiffener sits at the Begin
            // position; the reversed beam replaces state.Beam, so all later geometry uses it.
            if (ConnectedBeamTools.CheckWhetherReversingNeeded(state.Beam))
            {
                if (state.Parameters2.Position == AddedMemberPartCode.Begin)
                    state.Beam = ConnectedBeamTools.ReverseOpenGeometry(state.Beam);
            }

            // The cross-section is read after any reversal so it matches the beam actually used.
            state.CrossSection = state.Beam.CrossSection;

            bool isPitchedRafter = ConnectedBeamTools.IsPitchedRafter(state.Beam);
            bool isBuilUpMember = ConnectedBeamTools.IsBuiltUpMember(state.Beam);
            bool baseOnBeam = state.Parameters2.BasePlateShape == PlateShapeCode.OwnerShape;
            bool customPositionStiffener = state.Parameters2.StiffenerPosition == PositionCode.Custom;

            // Only when none of the three exceptions holds must the section type be in
            // CrossSectionTypes; otherwise the section name is reported.
            if (!isPitchedRafter && !(isBuilUpMember && baseOnBeam) && !customPositionStiffener)
            {
                if (CrossSectionTypes.IndexOf(state.CrossSection.CrossSectionType) < 0)
                {
                    throw new ConnectionException(string.Format(Resources.StiffenerCommand_UnsupportedCrossSection, state.CrossSection.Name));
                }
            }

            state.Bounds = state.CrossSection.Bounds;
            state.Plates = new List<IPlate>();

            ConnectedBeamTools.GetBeamAxis(state.Beam, out state.Origin, out state.Direction);

            // When the connection is not at the beam's begin, only Direction is flipped and Origin
            // stays as returned.
            if (!ConnectedBeamTools.IsBeamBegin(state.Beam))
            {
                state.Direction.Negate();
            }

            // The member's first plate supplies the default material and is also handed to
            // CreateStiffeners.
            state.Plate = state.Beam.Member.Plates.First();

            // A blank material name falls back to that plate's material; otherwise the name is
            // looked up in the context.
            if (state.Parameters2.Material.IsNullOrEmptyOrWhiteSpace())
            {
                state.Material2 = state.Plate.Material;
            }
            else
            {
                state.Material2 = state.Context2.GetMaterial(state.Parameters2.Material);
            }

            Point3D stiffenerPosition;
            if (releasableBeam != null)
            {
                ICircumscribedBox circumscribedBox = releasableBeam.CircumscribedBox;

                foreach (PlateSideCode side in SideCodes)
                {
                    // Skips sides not fully contained in PlateSide; with PlateSide set to
                    // LowerSide alone, Center and UpperSide are both skipped.
                    if ((side & state.Parameters2.PlateSide) != side) continue;

                    Plane3D stiffenerPlane = null;
                    if ((side & PlateSideCode.Center) == PlateSideCode.Center)
                    {
                        // The center plane passes through the box's Y/Z midpoint at local X = 0,
                        // for example MinPoint.Y = -100 and MaxPoint.Y = 300 give yPos = 100, and
                        // is then moved from the reference beam's local system to global
                        // coordinates.
                        double yPos = 0.5 * (circumscribedBox.MinPoint.Y + circumscribedBox.MaxPoint.Y);
                        double zPos = 0.5 * (circumscribedBox.MinPoint.Z + circumscribedBox.MaxPoint.Z);
                        stiffenerPlane = new Plane3D(new Point3D(0, yPos, zPos), circumscribedBox.UpperSurface.Normal);
                        stiffenerPlane.Normal = releasableBeam.LocalCoordinateSystem.VectorToGlobal(stiffenerPlane.Normal);
                        stiffenerPlane.PointOnPlane = releasableBeam.LocalCoordinateSystem.PointToGlobal(stiffenerPlane.PointOnPlane);
                    }
                    else
                    {
                        IVirtualSurface virtualSurface = (side & PlateSideCode.LowerSide) == PlateSideCode.LowerSide ? circumscribedBox.LowerSurface : circumscribedBox.UpperSurface;
                        // The first surface profile's plane is used as is, while the plain surface
                        // plane is converted from local to global coordinates first.
                        if (virtualSurface.SurfaceProfiles != null && virtualSurface.SurfaceProfiles.Length > 0)
                        {
                            stiffenerPlane = virtualSurface.SurfaceProfiles[0].Plane;
                        }
                        else
                        {
                            stiffenerPlane = virtualSurface.Plane;
                            stiffenerPlane.Normal = releasableBeam.LocalCoordinateSystem.VectorToGlobal(stiffenerPlane.Normal);
                            stiffenerPlane.PointOnPlane = releasableBeam.LocalCoordinateSystem.PointToGlobal(stiffenerPlane.PointOnPlane);
                        }
                    }

                    // The stiffener sits where the chosen plane meets the beam's first
                    // longitudinal segment; when they do not meet, the command fails.
                    stiffenerPosition = stiffenerPlane.Intersect(state.Beam.LongitudinalSegments[0] as ILineSegment3D);
                    if (stiffenerPosition.IsUndefined())
                    {
                        throw new ConnectionException(Resources.StiffenerCommand_PositionNotFound);
                    }

                    // One call per matched side, with Bounds, Origin and Direction passed by
                    // reference so any changes carry into the next side.
                    CreateStiffeners(state.Context2, state.Model2, state.Parameters2, state.Beam, state.CrossSection, ref state.Bounds, state.Plates,
                        ref state.Origin, ref state.Direction, state.Plate, state.Material2, ref stiffenerPosition, stiffenerPlane);
                }
            }
            else if (existingStiffener != null)
            {
                // Distinct outline points of the existing plate, each of which becomes a candidate
                // plane perpendicular to the beam baseline.
                List<IPoint3D> surfacePoints = existingStiffener.Region.Outline.Segments
                    .SelectMany(DelegateCache.Instance.GetSegmentPoints).Distinct().ToList();

                double minDistance = double.PositiveInfinity;
                Plane3D zMinPlane = null;
                Point3D zMinPosition = new Point3D();
                double maxDistance = double.NegativeInfinity;
                Plane3D zMaxPlane = null;
                Point3D zMaxPosition = new Point3D();
                IPoint3D centroid = state.Beam.LocalCoordinateSystem.Origin;

                for (int i = 0; i < surfacePoints.Count; i++)
                {
                    Point3D surfacePoint = surfacePoints[i].ToMediaPoint();

                    StraightLine referenceLine = state.Beam.Baseline();
                    Plane3D surfacePosition = new Plane3D(surfacePoint, referenceLine.Direction);
                    var intersectionPoint = surfacePosition.Intersect(state.Beam.LongitudinalSegments[0] as ILineSegment3D);
                    double distance = surfacePosition.DistanceTo(centroid);

                    // The 1e-10 tolerance means a point that ties the current minimum or maximum
                    // does not replace it, so the first such point wins.
                    if (distance.IsLesser(minDistance, 1e-10))
                    {
                        minDistance = distance;
                        zMinPlane = surfacePosition;
                        zMinPosition = intersectionPoint;
                    }

                    if (distance.IsGreater(maxDistance, 1e-10))
                    {
                        maxDistance = distance;
                        zMaxPlane = surfacePosition;
                        zMaxPosition = intersectionPoint;
                    }
                }

                List<(Point3D location, Plane3D normal)> planePositions = new List<(Point3D location, Plane3D normal)>();
                // UpperSide takes the plane nearest the beam's local origin, LowerSide the
                // farthest, and BothSides both of them.
                switch (state.Parameters2.PlateSide)
                {
                    case PlateSideCode.UpperSide:
                        planePositions.Add((zMinPosition, zMinPlane));
                        break;
                    case PlateSideCode.LowerSide:
                        planePositions.Add((zMaxPosition, zMaxPlane));
                        break;
                    case PlateSideCode.BothSides:
                        planePositions.Add((zMinPosition, zMinPlane));
                        planePositions.Add((zMaxPosition, zMaxPlane));
                        break;
                    case PlateSideCode.Center:
                        // Center lies halfway between the two intersection points; zMin at
                        // (0,0,100) and zMax at (0,0,300) give a half vector of (0,0,100) and a
                        // center of (0,0,200).
                        Vector3D minMaxVector = (zMaxPosition.ToGeometryPoint() - zMinPosition.ToGeometryPoint()) * 0.5;
                        Point3D centerPosition = (zMinPosition.ToGeometryPoint() + minMaxVector).ToMediaPoint();
                        Plane3D centerStiffenerPlane = new Plane3D(centerPosition, state.Beam.Baseline().Direction);
                        planePositions.Add((centerPosition, centerStiffenerPlane));
                        break;
                    default:
                        throw new ConnectionException(Resources.StiffenerCommand_WrongPlateSide);
                }

                // The collected location and plane pairs are passed with the state by reference.
                ApplyConnectionPoints(planePositions, ref state);
            }
            else
            {
                // At either beam end, with AxisPosition 0 or 1 within 1e-10, the connection point
                // is projected onto the cross-section plane along its normal; elsewhere it is used
                // directly, and no plane is passed on.
                if (state.Beam.AxisPosition.IsEqual(0d, 1e-10) ||
                    state.Beam.AxisPosition.IsEqual(1d, 1e-10))
                {
                    Point3D beamPoint = state.Beam.ConnectionPoint.ToMediaPoint();
                    Plane3D crossSectionPlane = ConnectedBeamTools.GetCrossSectionPlane(state.Beam, beamPoint);
                    stiffenerPosition = crossSectionPlane.Project(beamPoint, crossSectionPlane.Normal);
                }
                else
                {
                    stiffenerPosition = state.Beam.ConnectionPoint.ToMediaPoint();
                }

                CreateStiffeners(state.Context2, state.Model2, state.Parameters2, state.Beam, state.CrossSection, ref state.Bounds, state.Plates,
                    ref state.Origin, ref state.Direction, state.Plate, state.Material2, ref stiffenerPosition, null);
            }

            // Every collected plate is extended before SetUniqueNames runs, so naming sees the
            // final plates.
            state.Plates.ForEach(DelegateCache.Instance.ExtendPlate);
            PlateExtensions.SetUniqueNames(state.Plates, null);

            if (state.Parameters2 is IMemberTransversalStiffenerParam)
            {
                if (!(state.Parameters2 as IMemberTransversalStiffenerParam).GroupName.IsNullOrEmptyOrWhiteSpace())
                {
                    foreach (var plate in state.Plates)
                    {
                        // A group name "Stiff" with plate name "P1" gives "Stiff_P1"; a blank
                        // plate name gives just "Stiff".
                        plate.Name = (state.Parameters2 as IMemberTransversalStiffenerParam).GroupName + (plate.Name.IsNullOrEmptyOrWhiteSpace() ? string.Empty : "_" + plate.Name);
                    }
                }
            }

            // The array is empty when no side matched in the reference-beam branch.
            return state.Plates.ToArray();
        }
    }
}
