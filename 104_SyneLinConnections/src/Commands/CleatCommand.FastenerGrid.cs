/*
 * Builds the bolt grid for one cleat plate by first deriving a placement matrix, then handing that
 * matrix to a grid factory. The plate at index 0 sets a local origin: from its connected beam's
 * box and outline when such a beam exists, otherwise from the plate outline alone. A matrix is
 * built from that origin and the plate axes, then optionally flipped by reverseZ and turned by a
 * custom anchoring value. For top-of-steel fastenings it is then re-placed against the reference
 * beam, with the path chosen by the class flags isDirty and isUpdateRequired and by the position
 * code. The finished matrix feeds one of two grid factories, depending on whether a fastening is
 * given.
 */
namespace SyneLin.Connections.Commands
{
    using GALVENO.Geometry3D;
    using GALVENO.StructModel.Libraries.CrossSection;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Model;
    using Singletons;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Media3D = System.Windows.Media.Media3D;

    public partial class CleatCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Returns the fastener grid for plates[0]; plates[1] must exist, and connectionModel
        /// supplies both the existing grids and the grid factory input. positionCode only matters
        /// on the top-of-steel isDirty path, and there it must be LeftSide or RightSide. reverseZ
        /// is ignored for top-of-steel fastenings. invertSide only affects the top-of-steel
        /// branches that reverse a matrix axis or call ComputeCleatMatrix. Several paths throw
        /// instead of returning a grid, as noted at each throw.
        /// </summary>
        private static IFastenerGrid CreateCleatFastenerGrid(
            PositionCode positionCode,
            IScriptExecutionContext context,
            ICleatParam cleatParam,
            IConnectionModel connectionModel,
            IPlate[] plates,
            IAnchoring anchoring,
            IFastening fastening,
            bool reverseZ = false,
            bool invertSide = false)
        {
            // The filter carries the cleat parameters and the plate being gridded. Its
            // MatchesCleatType and HasMatchingGridPart methods later select existing grids of the
            // model, so both properties must be set before that query runs.
            var gridFilter = new CleatGridFilter();
            gridFilter.CleatParam = cleatParam;
            gridFilter.Plate = plates[0];
            // The discard keeps only the bounds check: an array with fewer than two plates throws
            // IndexOutOfRangeException here, before any geometry work starts.
            _ = plates[1];
            // The plate outline is read once here. Its vertices at index 1, or at 0 and 2, feed
            // the origin computation below.
            IPolyLine3D outline = InstanceHolder0228.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1108.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate));
            IPoint3D origin;
            // The as-cast leaves connectedBeam null when the plate's owner is not an
            // IConnectedBeam. That choice selects the origin branch below, and on the isDirty path
            // the reference beam replaces it.
            IConnectedBeam connectedBeam = InstanceHolder0523.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate) as IConnectedBeam;
            ICircumscribedBox circumscribedBox = null;
            Matrix44 matrix;
            bool isTopOfSteel;
            IConnectedBeam referenceBeam;
            IFastenerGrid grid;
            if (connectedBeam != null)
            {
                circumscribedBox = InstanceHolder00610.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam);
                // The starting corner is built from 0, a negated box value and a second box value.
                // It is then mapped through the beam, projected with the plate and mapped back, so
                // that basePoint is expressed relative to the plate.
                IPoint3D corner = Sentinel012.c949c1f9717b25ab294829b24496140f0(0d, DoubleNegate.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder24.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox)), SingletonHolder068.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder24.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox)));
                corner = SingletonHolder105.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam), corner);
                IPoint3D projectedCorner = SingletonHolder0064.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate), corner);
                corner = SingletonHolder105.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate), projectedCorner);
                IPoint3D basePoint = corner;
                Vector3D direction = SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate));
                // shift starts from the plate's axis taken by ref, and the blocks below only
                // rescale it. It keeps one direction and differs only by sign and length in each
                // case.
                Vector3D shift = SingletonHolder1165.c949c1f9717b25ab294829b24496140f0(ref direction);
                // On rectangular sections, the first plate in the beam's plate list has its shift
                // reversed with factor -1. This runs before the length scaling below, so that
                // plate ends up shifted the same distance the other way.
                if (SingletonHolder0758.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder0087.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam)) == CrossSectionType.Rectangular)
                {
                    if (gridFilter.Plate == InstanceHolder0175.c4b4a9b57e2cf43911d0d352e2916ab93(StaticSelfHolder112.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam)).First())
                    {
                        shift = Holder108.c949c1f9717b25ab294829b24496140f0(shift, -1d);
                    }
                }

                // The plate's membership in the box's plate collections picks the shift length.
                // The first pair of collections uses the InstanceHolder0488 dimension, the second
                // pair uses the Slot099 dimension, and the first match wins.
                if (SharedHolder087.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder0149.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox)).Contains(gridFilter.Plate)
                    || SharedHolder087.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1386.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox)).Contains(gridFilter.Plate))
                {
                    shift = Holder108.c949c1f9717b25ab294829b24496140f0(shift, InstanceHolder0488.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox));
                }
                else if (SharedHolder087.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder031.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox)).Contains(gridFilter.Plate)
                    || SharedHolder087.c4b4a9b57e2cf43911d0d352e2916ab93(c0070dd332bf4f67e1d4b7145f78a1c43.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox)).Contains(gridFilter.Plate))
                {
                    shift = Holder108.c949c1f9717b25ab294829b24496140f0(shift, Slot099.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox));
                }
                else
                {
                    // No collection matched, so only C and U sections are shifted, using the same
                    // dimension as the first pair. Every other section type keeps shift as an
                    // unscaled plate axis.
                    switch (SingletonHolder0758.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder0087.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam)))
                    {
                        case CrossSectionType.CShape:
                        case CrossSectionType.UShape:
                            shift = Holder108.c949c1f9717b25ab294829b24496140f0(shift, InstanceHolder0488.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox));
                            break;
                    }
                }

                // start and end are separate copies made from the same basePoint. Each is moved by
                // its own offset, so moving one does not affect the other.
                IPoint3D start = cdfcd660843893ed42b9b20366bf6adc4.c949c1f9717b25ab294829b24496140f0(basePoint);
                SharedHolder031.c949c1f9717b25ab294829b24496140f0(start, shift);
                Point3D end = cdfcd660843893ed42b9b20366bf6adc4.c949c1f9717b25ab294829b24496140f0(basePoint);
                // direction and shift are reused here for the end offset. This time they come from
                // a different plate axis, scaled by the length of outline segment 1.
                direction = InstanceHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate));
                shift = SingletonHolder1165.c949c1f9717b25ab294829b24496140f0(ref direction);
                direction = SingletonHolder113.c949c1f9717b25ab294829b24496140f0(InstanceHolder1128.c4b4a9b57e2cf43911d0d352e2916ab93(StaticHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(outline, 1)), AmberDial.c4b4a9b57e2cf43911d0d352e2916ab93(StaticHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(outline, 1)));
                // segmentLength is the length of the vector between the two points of outline
                // segment 1. end is therefore moved along the second plate axis by exactly that
                // edge length.
                double segmentLength = InstanceHolder13510.c949c1f9717b25ab294829b24496140f0(c01c42a6b8f21f3735964e8dacfb7dc31.c949c1f9717b25ab294829b24496140f0(ref direction));
                shift = Holder108.c949c1f9717b25ab294829b24496140f0(shift, segmentLength);
                SharedHolder031.c949c1f9717b25ab294829b24496140f0(end, shift);
                // diagonal runs between end and start. It is re-formed from its own axis and
                // length and then halved with the factor 0.5, so center is start moved by half of
                // it. With a diagonal length of 10, the applied vector carries the length 10 times
                // 0.5, which is 5.
                Vector3D diagonal = SingletonHolder113.c949c1f9717b25ab294829b24496140f0(end, start);
                double diagonalLength = c01c42a6b8f21f3735964e8dacfb7dc31.c949c1f9717b25ab294829b24496140f0(ref diagonal);
                diagonal = Holder108.c949c1f9717b25ab294829b24496140f0(Holder108.c949c1f9717b25ab294829b24496140f0(SingletonHolder1165.c949c1f9717b25ab294829b24496140f0(ref diagonal), diagonalLength), 0.5);
                IPoint3D center = cdfcd660843893ed42b9b20366bf6adc4.c949c1f9717b25ab294829b24496140f0(start);
                SharedHolder031.c949c1f9717b25ab294829b24496140f0(center, diagonal);
                // planeDistance is measured from the plate geometry to center. The plate normal is
                // then applied with factor planeDistance * -1, so a distance of 4 moves center by
                // the normal scaled by -4.
                double planeDistance = SingletonHolder0604.c949c1f9717b25ab294829b24496140f0(PlateGeometryProvider.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate), center);
                Vector3D normal = VectorCloner.c949c1f9717b25ab294829b24496140f0(SingletonHolder10910.c4b4a9b57e2cf43911d0d352e2916ab93(PlateGeometryProvider.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate)));
                normal = Holder108.c949c1f9717b25ab294829b24496140f0(normal, planeDistance * -1d);
                SharedHolder031.c949c1f9717b25ab294829b24496140f0(center, normal);
                // For plates on a connected beam, the grid origin is this adjusted center. The
                // other branch uses the outline only.
                origin = center;
            }
            else
            {
                // Without a connected beam, origin comes only from the outline vertices at index 0
                // and 2 and the factor 2d. The beam box, shift and plate-normal steps above are
                // skipped.
                origin = InstanceHolder0296.c949c1f9717b25ab294829b24496140f0(
                    AmberDial.c4b4a9b57e2cf43911d0d352e2916ab93(StaticHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(outline, 0)),
                    SingletonHolder0988.c949c1f9717b25ab294829b24496140f0(SingletonHolder113.c949c1f9717b25ab294829b24496140f0(AmberDial.c4b4a9b57e2cf43911d0d352e2916ab93(StaticHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(outline, 2)), AmberDial.c4b4a9b57e2cf43911d0d352e2916ab93(StaticHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(outline, 0))), 2d));
            }

            // This base frame combines origin with three axes of the plate geometry. Every later
            // step, including the top-of-steel re-placement, edits or replaces this same matrix.
            matrix = SingletonHolder0305.c949c1f9717b25ab294829b24496140f0(origin, InstanceHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate)), SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate)), EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate)));
            // isTopOfSteel is only true when a fastening exists and its type is TopOfSteelCleat. A
            // null fastening always counts as not top-of-steel.
            isTopOfSteel = fastening != null && SingletonHolder037.c4b4a9b57e2cf43911d0d352e2916ab93(fastening) == UniqueType.TopOfSteelCleat;
            if (reverseZ && !isTopOfSteel)
            {
                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, InstanceHolder0273.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), -1d));
            }

            // A rotation about Axis.Z is applied only when the anchoring position is Custom and
            // its value fails the comparison against 1e-09. Anchorings at other positions never
            // turn the grid here.
            if (Sentinel058.c4b4a9b57e2cf43911d0d352e2916ab93(anchoring) == PositionCode.Custom && !DoubleComparer.c949c1f9717b25ab294829b24496140f0(InstanceHolder1309.c4b4a9b57e2cf43911d0d352e2916ab93(anchoring), 1e-09))
            {
                InstanceHolder1358.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, InstanceHolder1309.c4b4a9b57e2cf43911d0d352e2916ab93(anchoring), Axis.Z);
            }

            // referenceBeam comes from the cleat parameters, independent of the plate's owner. It
            // is the beam every top-of-steel path below aligns to.
            referenceBeam = c4f0d8ba805264b963a37b126df0cd7e1.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam);
            // This repeats the isTopOfSteel test, so the whole re-placement block runs only for
            // TopOfSteelCleat fastenings.
            if (fastening != null && SingletonHolder037.c4b4a9b57e2cf43911d0d352e2916ab93(fastening) == UniqueType.TopOfSteelCleat)
            {
                // The isDirty flag splits two placement strategies. One projects the existing
                // origin onto a beam plane and picks a side by code. The other rebuilds the
                // placement from the reference beam's box corner.
                if (isDirty)
                {
                    // A plate with no connected beam falls back to referenceBeam here, so the beam
                    // axis and plane below always have a beam to read from.
                    connectedBeam = connectedBeam ?? referenceBeam;
                    Vector3D beamAxis = InstanceHolder039.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam));
                    // plane is built from a point of the beam's geometry and the beam axis. It is
                    // then used with the plate outline and Tolerance to obtain lineSegment3D,
                    // through an as-cast.
                    Plane3D plane = SingletonHolder1112.c949c1f9717b25ab294829b24496140f0(Slot036.c949c1f9717b25ab294829b24496140f0(Holder49.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(connectedBeam))), StaticHolder105.c949c1f9717b25ab294829b24496140f0(beamAxis));
                    ILineSegment3D lineSegment3D = SingletonHolder09910.c949c1f9717b25ab294829b24496140f0(SingletonHolder1394.c949c1f9717b25ab294829b24496140f0(SingletonHolder0089.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder0228.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder1108.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate))), plane, Tolerance), plane) as ILineSegment3D;
                    InstanceHolder0927.c4b4a9b57e2cf43911d0d352e2916ab93(plane, Slot036.c949c1f9717b25ab294829b24496140f0(AmberDial.c4b4a9b57e2cf43911d0d352e2916ab93(lineSegment3D)));
                    // plane is first reset through the segment's point. The matrix point and
                    // matrix axis then give projectedOrigin, which becomes the new matrix origin
                    // before the side is chosen.
                    Media3D.Point3D projectedOrigin = StaticSelfHolder120.c949c1f9717b25ab294829b24496140f0(plane, Slot036.c949c1f9717b25ab294829b24496140f0(StaticHolder014.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)), StaticHolder105.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                    SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, InstanceHolder1168.c949c1f9717b25ab294829b24496140f0(projectedOrigin));
                    if (positionCode == PositionCode.LeftSide)
                    {
                        if (c4fc0d58392b93dbd4f5fae56a0c69ff3.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam))
                        {
                            matrix = PositionCleatByCode(matrix, gridFilter.Plate, PositionCode.RightSide);
                        }
                        else
                        {
                            matrix = PositionCleatByCode(matrix, gridFilter.Plate, PositionCode.LeftSide);
                        }
                    }
                    else
                    {
                        if (positionCode != PositionCode.RightSide)
                        {
                            // On the isDirty path, any position code other than LeftSide or
                            // RightSide throws. No matrix is produced for it.
                            throw SingletonHolder0024.c949c1f9717b25ab294829b24496140f0(ErrorMessageProvider.c949c1f9717b25ab294829b24496140f0());
                        }

                        if (c4fc0d58392b93dbd4f5fae56a0c69ff3.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam))
                        {
                            matrix = PositionCleatByCode(matrix, gridFilter.Plate, PositionCode.LeftSide);
                        }
                        else
                        {
                            matrix = PositionCleatByCode(matrix, gridFilter.Plate, PositionCode.RightSide);
                        }
                    }
                }
                else
                {
                    // This rebuild path uses the plate's bounding box, the reference beam's line
                    // and its box. The point cleatPoint is what PositionCleatOnBeam anchors to.
                    BoundingBox3D plateBoundingBox = SharedHolder046.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate);
                    StraightLine beamLine = InstanceHolder0776.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam);
                    Plane3D beamPlane = SingletonHolder1112.c949c1f9717b25ab294829b24496140f0(beamLine.Point, beamLine.Direction);
                    ICircumscribedBox beamBox = InstanceHolder00610.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam);
                    Media3D.Point3D boxCorner = InstanceHolder00211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam), new Media3D.Point3D(0d, DoubleNegate.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder12611.c4b4a9b57e2cf43911d0d352e2916ab93(beamBox)), SingletonHolder068.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder12611.c4b4a9b57e2cf43911d0d352e2916ab93(beamBox))));
                    Media3D.Point3D cleatPoint = StaticSelfHolder120.c949c1f9717b25ab294829b24496140f0(beamPlane, boxCorner, beamLine.Direction);
                    // The isUpdateRequired flag picks how elementLength is formed and which plate
                    // supplies the orientation axis. It also decides whether existing model grids
                    // influence the orientation.
                    if (isUpdateRequired)
                    {
                        // In this branch the support must be an IPlate; anything else throws. The
                        // other branch instead falls back through ?? to a second accessor.
                        IPlate supportPlate = Sentinel121.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam) as IPlate;
                        if (supportPlate == null)
                        {
                            throw SingletonHolder0024.c949c1f9717b25ab294829b24496140f0(ErrorMessageProvider.c949c1f9717b25ab294829b24496140f0());
                        }

                        InstanceHolder1012.c4b4a9b57e2cf43911d0d352e2916ab93(plateBoundingBox);
                        // elementLength comes from the connected beam's box when the plate had
                        // one. Otherwise it comes from the plate bounding box.
                        double elementLength = circumscribedBox != null ? InstanceHolder0488.c4b4a9b57e2cf43911d0d352e2916ab93(circumscribedBox) : SingletonHolder0592.c4b4a9b57e2cf43911d0d352e2916ab93(plateBoundingBox);
                        // The two projection values relate the reference beam's two axes to one
                        // axis of the support plate. Whichever equals 1 within 1e-10 picks the
                        // primary or secondary face.
                        double primaryProjection = InstanceHolder13510.c949c1f9717b25ab294829b24496140f0(Holder088.c949c1f9717b25ab294829b24496140f0(EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(supportPlate))));
                        double secondaryProjection = InstanceHolder13510.c949c1f9717b25ab294829b24496140f0(Holder088.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(supportPlate))));
                        if (SingletonHolder1163.c949c1f9717b25ab294829b24496140f0(primaryProjection, 1d, 1e-10))
                        {
                            matrix = PositionCleatOnBeam(matrix, cleatPoint, referenceBeam, gridFilter.Plate, CleatFace.Primary);
                            // Plates of type Cleat get their axes reset from the negated beam
                            // direction and an optional invertSide flip. The origin is then moved
                            // by (-elementLength/2, 0, 0) in the matrix frame.
                            if (SingletonHolder0224.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate) == ConnectionPartType.Cleat)
                            {
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(VectorCloner.c949c1f9717b25ab294829b24496140f0(beamLine.Direction), -1d));
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, invertSide ? Holder108.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), -1d) : c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                                // With elementLength 240, the local point is (-120, 0, 0). It is
                                // transformed by matrix and set as the new origin, moving the
                                // origin back by half the length.
                                IPoint3D c12 = Sentinel012.c949c1f9717b25ab294829b24496140f0(-elementLength / 2d, 0d, 0d);
                                c12 = StaticSelfHolder042.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c12);
                                SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c12);
                            }
                            else if (invertSide)
                            {
                                // Non-cleat plates with invertSide delegate the whole orientation
                                // to ComputeCleatMatrix, which receives the model and cleat
                                // parameters.
                                matrix = ComputeCleatMatrix(matrix, gridFilter.Plate, connectionModel, gridFilter.CleatParam);
                            }
                            else
                            {
                                // For non-cleat plates without invertSide, only the axes are reset
                                // from the negated beam axis. The third axis is derived from the
                                // other two, and the origin stays where PositionCleatOnBeam put
                                // it.
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                            }
                        }
                        else if (SingletonHolder1163.c949c1f9717b25ab294829b24496140f0(secondaryProjection, 1d, 1e-10))
                        {
                            // This mirrors the primary-face block, using CleatFace.Secondary and
                            // the other beam axis. The origin shift uses the same
                            // -elementLength/2.
                            matrix = PositionCleatOnBeam(matrix, cleatPoint, referenceBeam, gridFilter.Plate, CleatFace.Secondary);
                            if (SingletonHolder0224.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate) == ConnectionPartType.Cleat)
                            {
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(VectorCloner.c949c1f9717b25ab294829b24496140f0(beamLine.Direction), -1d));
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, invertSide ? Holder108.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), -1d) : c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                                IPoint3D c13 = Sentinel012.c949c1f9717b25ab294829b24496140f0(-elementLength / 2d, 0d, 0d);
                                c13 = StaticSelfHolder042.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c13);
                                SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c13);
                            }
                            else if (invertSide)
                            {
                                matrix = ComputeCleatMatrix(matrix, gridFilter.Plate, connectionModel, gridFilter.CleatParam);
                            }
                            else
                            {
                                // On the secondary face, a non-cleat plate without invertSide
                                // takes the beam axis unnegated here. The primary face uses the
                                // other axis with -1.
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                            }
                        }
                        else
                        {
                            // A support plate aligned with neither beam axis within 1e-10 throws.
                            // No grid is produced.
                            throw SingletonHolder0024.c949c1f9717b25ab294829b24496140f0(ErrorMessageProvider.c949c1f9717b25ab294829b24496140f0());
                        }
                    }
                    else
                    {
                        // Here elementLength adds half of a plate value to the bounding-box value.
                        // For example, 180 + 12 * 0.5 = 186, which later gives an origin shift of
                        // -93.
                        double elementLength = SingletonHolder0592.c4b4a9b57e2cf43911d0d352e2916ab93(plateBoundingBox) + CalmKettle.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate) * 0.5;
                        InstanceHolder1012.c4b4a9b57e2cf43911d0d352e2916ab93(plateBoundingBox);
                        IPlate plate;
                        plate = Sentinel121.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam) as IPlate ?? Holder19.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam);
                        double primaryProjection = InstanceHolder13510.c949c1f9717b25ab294829b24496140f0(Holder088.c949c1f9717b25ab294829b24496140f0(EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(plate))));
                        double secondaryProjection = InstanceHolder13510.c949c1f9717b25ab294829b24496140f0(Holder088.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(plate))));
                        // The existing grids of the connection model are filtered lazily by the
                        // plate's cleat type and grid part. Enumeration happens only when Any() is
                        // called in a face branch.
                        IEnumerable<IFastenerGrid> fastenerGrids = InstanceHolder0367.c4b4a9b57e2cf43911d0d352e2916ab93(cea8d39739c83792e48d4fd23b4acca8e.c4b4a9b57e2cf43911d0d352e2916ab93(connectionModel));
                        var enumerable = fastenerGrids.Where(gridFilter.MatchesCleatType).Where(gridFilter.HasMatchingGridPart);
                        if (SingletonHolder1163.c949c1f9717b25ab294829b24496140f0(primaryProjection, 1d, 1e-10))
                        {
                            matrix = PositionCleatOnBeam(matrix, cleatPoint, referenceBeam, gridFilter.Plate, CleatFace.Primary);
                            // If a matching grid already exists, or the cleat is welded to the
                            // connected member, the orientation follows the support plate. The
                            // flip is chosen by RightSide instead of invertSide.
                            if (enumerable.Any() || Holder96.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam) == CleatConnectionType.WeldedToConnectedMember)
                            {
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(plate)));
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, positionCode == PositionCode.RightSide ? Holder108.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), -1d) : c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                                // Each face block ends with the same origin move,
                                // (-elementLength/2, 0, 0), transformed through the current
                                // matrix.
                                IPoint3D c19 = Sentinel012.c949c1f9717b25ab294829b24496140f0(-elementLength / 2d, 0d, 0d);
                                c19 = StaticSelfHolder042.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c19);
                                SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c19);
                            }
                            else
                            {
                                // With no matching grid and no weld, the orientation follows the
                                // negated beam line direction. The flip comes from invertSide, as
                                // in the Cleat-type blocks of the update-required path.
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(VectorCloner.c949c1f9717b25ab294829b24496140f0(beamLine.Direction), -1d));
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, invertSide ? Holder108.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), -1d) : c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(EmptyMarker.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                                IPoint3D c20 = Sentinel012.c949c1f9717b25ab294829b24496140f0(-elementLength / 2d, 0d, 0d);
                                c20 = StaticSelfHolder042.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c20);
                                SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c20);
                            }
                        }
                        else if (SingletonHolder1163.c949c1f9717b25ab294829b24496140f0(secondaryProjection, 1d, 1e-10))
                        {
                            matrix = PositionCleatOnBeam(matrix, cleatPoint, referenceBeam, gridFilter.Plate, CleatFace.Secondary);
                            if (enumerable.Any() || Holder96.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.CleatParam) == CleatConnectionType.WeldedToConnectedMember)
                            {
                                // On the secondary face, this block takes its axis from
                                // gridFilter.Plate instead of the support plate, and it applies no
                                // side flip.
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(SingletonHolder1265.c4b4a9b57e2cf43911d0d352e2916ab93(gridFilter.Plate)));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                                IPoint3D c21 = Sentinel012.c949c1f9717b25ab294829b24496140f0(-elementLength / 2d, 0d, 0d);
                                c21 = StaticSelfHolder042.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c21);
                                SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c21);
                            }
                            else
                            {
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(VectorCloner.c949c1f9717b25ab294829b24496140f0(beamLine.Direction), -1d));
                                InstanceHolder00510.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, invertSide ? Holder108.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), -1d) : c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix));
                                SingletonHolder1154.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, Holder108.c949c1f9717b25ab294829b24496140f0(SingletonHolder11211.c4b4a9b57e2cf43911d0d352e2916ab93(InstanceHolder08410.c4b4a9b57e2cf43911d0d352e2916ab93(referenceBeam)), -1d));
                                SharedHolder118.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, SingletonHolder1173.c949c1f9717b25ab294829b24496140f0(c50563bb8258bcefc4ae8b45cd4eae5fb.c4b4a9b57e2cf43911d0d352e2916ab93(matrix), InstanceHolder04711.c4b4a9b57e2cf43911d0d352e2916ab93(matrix)));
                                IPoint3D c22 = Sentinel012.c949c1f9717b25ab294829b24496140f0(-elementLength / 2d, 0d, 0d);
                                c22 = StaticSelfHolder042.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c22);
                                SingletonHolder11410.c4b4a9b57e2cf43911d0d352e2916ab93(matrix, c22);
                            }
                        }
                        else
                        {
                            throw SingletonHolder0024.c949c1f9717b25ab294829b24496140f0(ErrorMessageProvider.c949c1f9717b25ab294829b24496140f0());
                        }
                    }
                }
            }

            // A given fastening takes the bolt-specific route, where the matrix is adjusted once
            // more and the grid parameters come from the fastening. Without one, the parameters
            // come from the anchoring.
            if (fastening != null)
            {
                // The matrix is adjusted against all plates and the gridded plate before grid
                // creation. The result goes through an as-cast back to Matrix44.
                matrix = c089e5d51a6fba2a441cbe674ff4bfa2c.c188f86b6bc57bd2b2cbddde3edd59f97(fastening, Fastener.Bolt, plates, gridFilter.Plate, matrix) as Matrix44;
                ConnectorGridParam connectorGridParam = IdleAnchor.c949c1f9717b25ab294829b24496140f0(plates, fastening);
                grid = InstanceHolder06211.c4b4a9b57e2cf43911d0d352e2916ab93(ceae08a518b08ce0598776972364ddc43.c4b4a9b57e2cf43911d0d352e2916ab93(connectionModel), context, connectorGridParam, matrix, Fastener.Bolt, default(Rect));
            }
            else
            {
                // With no fastening, the grid parameters come from the anchoring. The factory
                // receives the plate directly, the false flag and Fastener.Bolt.
                ConnectorGridParam cs = StaticHolder113.c949c1f9717b25ab294829b24496140f0(plates, anchoring);
                grid = DuskyFlask.c4b4a9b57e2cf43911d0d352e2916ab93(ceae08a518b08ce0598776972364ddc43.c4b4a9b57e2cf43911d0d352e2916ab93(connectionModel), context, gridFilter.Plate, cs, matrix, false, Fastener.Bolt);
            }

            // Every path that does not throw assigns grid in one of the two branches above.
            return grid;
        }
    }
}
