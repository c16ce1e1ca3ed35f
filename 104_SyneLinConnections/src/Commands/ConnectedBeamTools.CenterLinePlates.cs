/*
 * Builds connection plates along a cross-section's centre line and supplies the orientation and
 * numbering data those plates need. TryOffsetCenterLinks reverses chosen segments of an asymmetric
 * centre line and mirrors the link positions on those segments. AddPlatesAlongCenterLine then
 * turns each line segment, or each chord of a discretized arc, into one plate scaled by the beam
 * length and Y offset. CalculateDirection derives the beam orientation matrix from one of three
 * placement rules. SelectPlateAtPosition and AssignPlateNumbers pick and number plates within
 * chamfered groups.
 */
namespace SyneLin.Connections.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;

    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Libraries.Material;

    using SyneLin.Connections.Data;
    using SyneLin.Connections.Model;

    using Matrix = System.Windows.Media.Matrix;
    using Point3D = System.Windows.Media.Media3D.Point3D;
    using Vector3D = GALVENO.Geometry3D.Vector3D;

    public static partial class ConnectedBeamTools
    {
        /// <summary>
        /// Returns false and changes nothing when the section is symmetric about the axis;
        /// otherwise every segment's curve is written back through the matrix transform, and the
        /// method returns true.
        /// </summary>
        private static bool TryOffsetCenterLinks(ICssCenterLine line, ICrossSection sec, Axis axis)
        {
            if (!IsSymetricCrossSection(sec, axis))
            {
                Matrix currentDirection = new Matrix();
                // The column that is negated follows the axis: 'z' for Axis.Z and 'y' for every
                // other axis.
                currentDirection = MatrixExt.NegateColumnsMatrix(currentDirection, axis == Axis.Z ? 'z' : 'y');
                foreach (ICssCenterLineSegment item in line.GetSegments())
                {
                    IPolyLine2D curve = item.CreateLineArc2D().ToWindowsMatrix(ref currentDirection);
                    // For Axis.Z, segments that IsVerticalLineSegment accepts are reversed; for
                    // any other axis, the segments it rejects are reversed.
                    if (axis == Axis.Z ? IsVerticalLineSegment(curve) : !IsVerticalLineSegment(curve))
                    {
                        curve.Reverse();
                        // Reversing a segment swaps its ends, so a link at relative position 0.3
                        // on it must move to 0.7 to stay at the same physical point.
                        var shortedLinks = line.Links.Where((ICssCenterLineLink l) => l.StartSegment == item);
                        foreach (var start in shortedLinks)
                        {
                            start.StartPosition = (1.0 - start.StartPosition);
                        }

                        var endedLinks = line.Links.Where((ICssCenterLineLink l) => l.EndSegment == item);
                        foreach (var end in endedLinks)
                        {
                            end.EndPosition = (1.0 - end.EndPosition);
                        }
                    }

                    // Runs for every segment, reversed or not, so the transformed curve always
                    // replaces the original.
                    item.SetLineArc2D(curve);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false only for a single straight segment whose start X differs from the
        /// segment's MinX by more than 0.001. Curves with several items, and single arcs, always
        /// return true.
        /// </summary>
        private static bool IsVerticalLineSegment(IPolyLine2D curve)
        {
            if (curve.Count() == 1)
            {
                LineSegment2D firstSegment = curve.Item(0) as LineSegment2D;
                if (firstSegment != null)
                {
                    IdaComPoint2D idaComPoint2D = curve.StartPoint();
                    if (!NumberExt.AreTheSame(idaComPoint2D.X, firstSegment.MinX, 0.001))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when the orientation rule is none of RotationsOfX, DirectionVector or Lcs.
        /// Rotations equal to zero are skipped.
        /// </summary>
        public static Matrix44 CalculateDirection(IBeamProperties beamProperties)
        {
            Matrix44 matrix = null;
            if (beamProperties.OrientationRules() == PlacementDefinitionType.RotationsOfX)
            {
                matrix = new Matrix44();
                if (!beamProperties.Rotations().AreEqual(0.0))
                {
                    // The roll about the current Right axis is applied before the fixed Y and Z
                    // rotations.
                    matrix.Rotate(beamProperties.Rotations(), matrix.Right);
                }

                if (!beamProperties.RotationAroundY().AreEqual(0.0))
                {
                    matrix.Rotate(beamProperties.RotationAroundY(), new Vector3D(0.0, 1.0, 0.0));
                }

                if (!beamProperties.RotationAroundZ().AreEqual(0.0))
                {
                    matrix.Rotate(beamProperties.RotationAroundZ(), new Vector3D(0.0, 0.0, 1.0));
                }

                // Normalises the stored angles by writing back angles read from the final Right
                // vector. The next two angles are then read from that same vector, since the
                // matrix does not change in between.
                Vector3D right = matrix.Right;
                beamProperties.RotationAroundY(right.Z.GetAngle(right.X));
                right = matrix.Right;
                beamProperties.RotationAroundZ(right.GetAngle(Axis.Z));
                right = matrix.Right;
                beamProperties.Rotations(right.GetAngle(Axis.X));
            }
            else if (beamProperties.OrientationRules() == PlacementDefinitionType.DirectionVector)
            {
                // The orientation comes from the stored direction vector alone, and only the roll
                // about Right is added afterwards.
                matrix = Matrix44.ToOrientationCssc(new Point3D(), beamProperties.Direction());
                if (!beamProperties.Rotations().AreEqual(0.0))
                {
                    matrix.Rotate(beamProperties.Rotations(), matrix.Right);
                }
            }
            else if (beamProperties.OrientationRules() == PlacementDefinitionType.Lcs)
            {
                Point3D dummy = default(Point3D);
                // Right and up are normalized first, so the basis does not depend on the
                // magnitudes the user entered.
                Vector3D other = new Vector3D(beamProperties.RightX(), beamProperties.RightY(), beamProperties.RightZ()).Normalize();
                Vector3D other2 = new Vector3D(beamProperties.UpX(), beamProperties.UpY(), beamProperties.UpZ()).Normalize();
                Vector3D other3 = Vector3D.CrossProduct(other, other2);
                // The cross product of the right and up vectors is normalized and passed as the third basis vector.
                matrix = Matrix44.FromVectors(dummy, other, other2, other3.Normalize());
                if (!beamProperties.Rotations().AreEqual(0.0))
                {
                    matrix.Rotate(beamProperties.Rotations(), matrix.Right);
                }
            }

            return matrix;
        }

        /// <summary>
        /// Maps a relative position in [0,1] to one plate of the group by splitting that range into
        /// equal slices, one slice per plate, and expects at least one plate. The segment argument
        /// is not used.
        /// </summary>
        private static IPlate SelectPlateAtPosition(ICssCenterLineSegment segment, Plates chamPlates, double gap)
        {
            if (chamPlates.Count == 1 || gap.AreTheSame(0.0, 1E-10))
            {
                return chamPlates[0];
            }

            // Needs its own case because Floor(1.0 / slice) would equal Count, one past the last
            // index.
            if (gap.AreTheSame(1.0, 1E-10))
            {
                return chamPlates.Last();
            }

            double slice = 1.0 / (double)chamPlates.Count;
            // With 4 plates the slice is 0.25, so a gap of 0.6 gives Floor(2.4) = 2, the third
            // plate.
            int plateIndex = (int)Math.Floor(gap / slice);
            return chamPlates[plateIndex];
        }

        /// <summary>
        /// Numbers plates from 1 within each connection part type, in the order that
        /// ChamferedPlates enumerates them. For example, the types A, B, A get the numbers 1, 1, 2.
        /// </summary>
        internal static void AssignPlateNumbers(ICompoundConnectionPart parent)
        {
            Dictionary<ConnectionPartType, int> dictionary = new Dictionary<ConnectionPartType, int>();
            foreach (IPlate item in parent.Plates.ChamferedPlates())
            {
                if (dictionary.ContainsKey(item.ConnectionPartType()))
                {
                    dictionary[item.ConnectionPartType()]++;
                }
                else
                {
                    dictionary.Add(item.ConnectionPartType(), 1);
                }

                item.NumberInChamferSection = dictionary[item.ConnectionPartType()];
            }
        }

        /// <summary>
        /// Each segment must hold exactly one line or arc, otherwise NotSupportedException is
        /// thrown. X coordinates are scaled by length and Y coordinates by offsetY. With a length
        /// of 2000 and a start X of 0.25, the plate starts at 500. A segment's own material takes
        /// precedence over the material argument.
        /// </summary>
        private static void AddPlatesAlongCenterLine(IScriptExecutionContext context, ICssCenterLine line, IBeamProperties location, ICrossSection sec, IConnectedBeam connectedBeam, IMaterial material, Matrix44 direction, double offsetX, bool withChamfers, bool withoutThickPlates, Dictionary<ICssCenterLineSegment, Plates> chamferedPlates, double offsetY, double length)
        {
            foreach (ICssCenterLineSegment item in line.GetSegments())
            {
                if (item.CreateLineArc2D().Count() != 1)
                {
                    throw new NotSupportedException("No support for more arcs in transitions.");
                }

                // A straight segment produces exactly one plate, from its scaled start point to
                // its scaled end point.
                if (item.CreateLineArc2D().Item(0) is LineSegment2D)
                {
                    double z = length;
                    IdaComPoint2D idaComPoint2D = item.CreateLineArc2D().StartPoint();
                    double z2 = z * idaComPoint2D.X;
                    double z3 = offsetY;
                    IdaComPoint2D idaComPoint2D2 = item.CreateLineArc2D().StartPoint();
                    double offsetY2 = z3 * idaComPoint2D2.Y;
                    double z4 = length;
                    IdaComPoint2D idaComPoint2D3 = (item.CreateLineArc2D().Item(0) as LineSegment2D).EndPoint();
                    double z5 = z4 * idaComPoint2D3.X;
                    double z6 = offsetY * (item.CreateLineArc2D().Item(0) as LineSegment2D).EndPoint().Y;
                    CreateBeamConnectionPlate(location, connectedBeam, item.Material ?? material, direction, offsetX, withChamfers, withoutThickPlates, chamferedPlates, item, z2, offsetY2, z5, z6);
                    continue;
                }

                CircularArcSegment2D circularArcSegment2D = item.CreateLineArc2D().Item(0) as CircularArcSegment2D;
                System.Windows.Point start = item.CreateLineArc2D().StartPoint().ToWindows();
                // The start point is passed by reference before discretization, so the value
                // handed to the discretizer is whatever Validate leaves in it.
                circularArcSegment2D.Validate(ref start);
                Polygon2D polygon2D = new Polygon2D();
                CircArc2DDiscretizator circArc2DDiscretizator = new CircArc2DDiscretizator();
                circArc2DDiscretizator.Tolerance = 91.0;
                // The context and section are used only to give the discretizer its units and
                // scale.
                circArc2DDiscretizator.CenterUnitsAndScale = GetCenterUnitsAndScale(context, sec, item);
                circArc2DDiscretizator.Discretizate(start, circularArcSegment2D, polygon2D);
                for (int i = 0; i < polygon2D.Count; i++)
                {
                    System.Windows.Point point = polygon2D[i];
                    // Each polygon point closes a chord that starts at the previous point; the
                    // first chord starts at the arc's start point.
                    CreateBeamConnectionPlate(location, connectedBeam, item.Material ?? material, direction, offsetX, withChamfers, withoutThickPlates, chamferedPlates, item, length * start.X, offsetY * start.Y, length * point.X, offsetY * point.Y);
                    start = point;
                }
            }
        }
    }
}
