/*
 * Trims a connected beam back to the faces of a plate, and works out the two lines, parallel to
 * the beam axis, on which a pair of cleats sit. CutPlateFaces finds which side of the plate the
 * beam lies on. It then cuts the beam at the near face and runs a second cut at the far face,
 * pushed out by a gap. CalculateCleatLines takes the cleat spacing from the parameters, or
 * measures it from the plate outline when that spacing is zero. It then places the two lines along
 * the plate axis, measured from the beam axis.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    public partial class CleatCommand : ConnectionCommandBase
    {
        private static void CutPlateFaces(IScriptExecutionContext context, IConnectionModel model, IConnectedBeam beam, IPlate plate, double offset)
        {
            // Each face lies half a thickness from the plate plane, and the far plane is pushed
            // out by offset as well; for example, thickness 10 and offset 5 give shifts of 5 and
            // 10.
            double nearFaceShift = plate.Thickness * 0.5;
            double farFaceShift = plate.Thickness * 0.5 + offset;
            if (beam == null)
            {
                return;
            }
            StraightLine straightLine = beam.StraightLine();
            // This is where the beam line meets the plate plane; with no intersection, the plate
            // cannot be used to cut the beam.
            Point3D? b = Operators.CalculateLinesIntersection(plate.Plane(), straightLine.Point, straightLine.Direction);
            if (b == null)
            {
                throw new Exception(Resources.TheBeamDoesntCrossThePlateNormal);
            }
            Vector3D vectorToPlate = (b.Value - straightLine.Point);
            vectorToPlate.Normalize();
            // When the beam approaches against the plate normal, both shifts are negated so that
            // the cut planes fall on the beam's side of the plate.
            if (Operators.ScalarProduct(vectorToPlate, plate.Plane().Normal) < 0.0)
            {
                nearFaceShift = 0.0 - nearFaceShift;
                farFaceShift = 0.0 - farFaceShift;
            }
            Plane3D plane;
            plane = plate.Plane().Translate(nearFaceShift);
            // The first cut trims the beam at the near face with a cut size of zero.
            CutCommand.CutBeam(context, model, plane, beam, 0.0, null, null, CutOrientation.Parallel, null, 0);
            // The second cut, at the far-face plane, goes through Execute with the beam as
            // GetHoleFrom, and with neither thickness nor position moved.
            var farFacePlane = plate.Plane().Translate(farFaceShift);
            CutCommandParam param = new CutCommandParam();
            param.Plane = farFacePlane;
            param.GetHoleFrom = beam;
            param.FreeCutOrientationType = CutOrientation.Parallel;
            param.CutSize = 0.0;
            param.IsThicknessMoved = false;
            param.IsPositionMoved = false;
            Execute(context, param, model);
        }

        private static IList<StraightLine> CalculateCleatLines(ICleatParam param, IConnectedBeam beam, IPlate horizontalPlate)
        {
            double num;
            // num becomes the spacing between the two cleat lines.
            switch (param.PositionRelatedTo)
            {
                case PositionRelatedTo.Bolt:
                    num = param.LengthToBoltRange;
                    break;
                case PositionRelatedTo.Distance:
                    {
                        var (item, num3) = ((double, double))param.LengthRange;
                        num = num3;
                        // A single cleat keeps the upper bound of LengthRange. Otherwise the upper
                        // bound of WidthRange is used, because when the two agree within 1e-10
                        // they are the same value.
                        if (param.OnlyOneCleat)
                        {
                            break;
                        }
                        var (_, num4) = ((double, double))param.WidthRange;
                        num = (num.EqualsTo(num4, 1E-10) ? num : num4);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(param));
            }

            // A spacing of zero falls back to the plate outline: the Y difference between the
            // start points of the edges farthest from and nearest to the origin.
            if (Math.Abs(num) < 1E-09)
            {
                var plateCirclePolygon = horizontalPlate.Polygon2D.ToPolygon(horizontalPlate.Axis).Edges;
                ISegment2D minSeg = null;
                ISegment2D maxSeg = null;
                plateCirclePolygon.MinMaxByOrDefault((x) => x.DistanceFromPointM(Point2D.Origin), ref minSeg, ref maxSeg);
                var p2d = maxSeg.StartPoint.Y;
                var p2d2 = minSeg.StartPoint.Y;
                num = p2d - p2d2;
            }

            StraightLine axis = beam.StraightLine();

            var direction = horizontalPlate.Axis.Direction;
            Vector3D unitDirection = (Vector3D)direction.Normalize();
            // The first line sits half the spacing plus DistanceFromLeft from the beam axis along
            // the plate axis, and the second sits one full spacing back; for example, spacing 100
            // and DistanceFromLeft 20 give +70 and -30.
            var centerDist = num * 0.5 + param.DistanceFromLeft;
            var commomOffset = unitDirection * centerDist;
            var lines = new StraightLine[2];
            var p = Point3D.Add(axis.Point, commomOffset);
            lines[0] = new StraightLine(ref p, ref axis.Direction);
            commomOffset = unitDirection * -num;
            p = Point3D.Add(p, commomOffset);
            // Both lines reuse the beam axis direction, so they stay parallel to the beam.
            lines[1] = new StraightLine(ref p, ref axis.Direction);
            return lines;
        }
    }
}
