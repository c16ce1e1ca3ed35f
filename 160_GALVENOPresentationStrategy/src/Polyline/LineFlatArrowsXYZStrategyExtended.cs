/*
 * Draws 3D arrows for line loads along polylines. Each arrow's load vector is interpolated between
 * a start impulse and an end impulse, and its size is scaled against the largest impulse magnitude
 * in the data. BuildDrawElement hands the data to BuildLineArrows, which validates it, splits the
 * arrows across segments and works out each arrow's amplitude, position and local frame.
 * BuildOneArrowBlock then adds the arrow block and an optional label. After each segment, two thin
 * cylinders are added: one along the segment and one joining the first and last arrow points
 * recorded for it. Everything goes into one DrawEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy.Point;
using GALVENO.StructModel.Loading;
using GALVENO.Geometry2D;
using GALVENO.EyeshotAdapter;


namespace GALVENO.PresentationStrategy.Polyline
{
    internal class LineFlatArrowsXYZStrategyExtended : ArrowBase, IDrawStrategy
    {
        /// <summary>
        /// Passed to CreateSolidCylinder as the smoothness argument for every base line.
        /// </summary>
        private const int SMOOTHNESS = 10; 

        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            var drawEntity = new DrawEntity();

            // Callers must pass data that implements both interfaces, because later steps read
            // members of each result of these casts.
            var data = strategyData as ILineArrowsXYZDrawStrategyDataExtended;
            var pArrowData = strategyData as IPointArrowsXYZDrawStrategyData;
            BuildLineArrows(drawEntity, data, pArrowData);

            return drawEntity;
        }

        private void BuildLineArrows(IDrawEntity drawEntity,
            ILineArrowsXYZDrawStrategyDataExtended data,
            IPointArrowsXYZDrawStrategyData pArrowData )
        {
            if(!IsDataValid(data))
            {
                return;
            }
            // This is the largest magnitude among all start and end impulses, and every arrow
            // height is scaled against it. Zero means every impulse is zero, and returning here
            // also keeps GetArrowHeight from dividing by zero.
            var amplitudeMaxLocal = GetLocalMaxAmplitude(data);
            if (amplitudeMaxLocal.IsZero())
                return;

            for (int i = 0; i < data.Polyline.Count; i++)
            {
                var polyline = data.Polyline[i];
                var loadImpulse1 = data.BegImp[i];
                var loadImpulse2 = data.EndImp[i];

                var length = data.PolylineLength[i];

                // A zero-length polyline ends the whole method, not just this iteration. Length is
                // also a divisor in the per-segment impulse step and in the arrow distribution.
                if (length.IsZero())
                {
                    return;
                }

                var impulseBegVector = GetVectorFromImpulse(loadImpulse1, data.SwitchYZ);
                var impulseEndVector = GetVectorFromImpulse(loadImpulse2, data.SwitchYZ);

                if (impulseBegVector.Magnitude.IsZero() && impulseEndVector.Magnitude.IsZero())
                {
                    continue;
                }

                var noSegArrows = GetNumberOfArrowsOnSegments(data, polyline, length);
                var noOfArrows = noSegArrows.Sum();

                // The index of the arrow after which arrows face the other way, taken from the
                // start magnitude's share of the total. For example, a start magnitude of 3, an
                // end magnitude of 1 and 8 arrows give ceil(0.75*8) = 6, so arrows 7 onward are
                // flipped by pi in GetLCSMatrix.
                var impulseChangeDirNo = Math.Max(1, Convert.ToInt32(Math.Ceiling(impulseBegVector.Magnitude / (impulseBegVector.Magnitude + impulseEndVector.Magnitude) * noOfArrows)));
                if (GeomOperation.GetAngle(impulseBegVector, impulseEndVector).IsZero())
                {
                    // When both vectors point the same way, the index is pushed past the last
                    // arrow. Because it is also bumped once per later segment, it grows in step
                    // with arrowsUsed, so no arrow is flipped.
                    impulseChangeDirNo = noOfArrows + 1;
                }

                var arrowsUsed = 0;

                var first = new Point3D();
                var last = new Point3D();
                var segmentImpulseBegVector = impulseBegVector;

                for (int segmentNo = 0; segmentNo < polyline.Segments.Count(); segmentNo++)
                {
                    var segment = polyline.Segments.ElementAt(segmentNo);
                    var segmentLength = GeomOperation.GetLength(segment);
                    var noOfSegArrows = noSegArrows[segmentNo];

                    // Despite its name, this is the change in impulse across this segment, in
                    // proportion to its share of the length. Adding it to the running start vector
                    // after the segment walks that vector linearly from the start impulse to the
                    // end impulse. For example, (0,0,10) to (0,0,2) over a quarter of the length
                    // gives (0,0,-2).
                    var segmentImpulseEndVector = (impulseEndVector - impulseBegVector) * (segmentLength / length);

                    // The bound is inclusive, so noOfSegArrows+1 positions are visited, covering
                    // both segment endpoints.
                    for (int i_segmentArrow = 0; i_segmentArrow <= noOfSegArrows; i_segmentArrow++)
                    {
                        arrowsUsed++;

                        // The first arrow of a later segment sits on the previous segment's end
                        // point. arrowsUsed still counts it, so the flip index is bumped to stay
                        // aligned. Outside LCS mode the arrow is skipped as a duplicate, and first
                        // keeps the previous segment's last point, so the tip lines join up.
                        if (i_segmentArrow == 0 && segmentNo > 0)
                        {
                            impulseChangeDirNo++;
                            if (!data.InLCS)
                                continue;
                        }

                        // Linear interpolation within the segment, from the running start vector
                        // at fraction 0 to start plus change at fraction 1.
                        var amplitude = (segmentImpulseBegVector + segmentImpulseEndVector * ((double) i_segmentArrow / noOfSegArrows)).Magnitude;
                        var position = GetArrowPosition(segment, noOfSegArrows, i_segmentArrow);
                        var lcs = GetLCSMatrix(data.InLCS, impulseEndVector, segmentImpulseBegVector, impulseChangeDirNo, arrowsUsed, segment, position);

                        // Labels go on the last arrow of each segment and on the first arrow of
                        // the first segment, or on the first arrow of every segment in LCS mode.
                        bool displayLabel = (i_segmentArrow == 0 && (segmentNo == 0 || data.InLCS)) || i_segmentArrow == noOfSegArrows;

                        // Stays the base position when the amplitude is zero; otherwise it is
                        // replaced by the point BuildOneArrowBlock reports.
                        IPoint3D point = position;

                        if (!amplitude.IsZero())
                        {
                            BuildOneArrowBlock(drawEntity, data, pArrowData, Axis.X, amplitude, amplitudeMaxLocal, lcs, displayLabel, pArrowData.ForceUnitConverter, out point);
                        }

                        if (i_segmentArrow == 0)
                        {
                            first = new Point3D(point);
                        }
                        if (i_segmentArrow == noOfSegArrows)
                        {
                            last = new Point3D(point);
                        }
                    }
                    segmentImpulseBegVector += segmentImpulseEndVector;

                    // The cylinder size is 0.75% of the largest arrow length, so base lines scale
                    // with the arrows.
                    var baseSize = data.LargestArrowLength * 0.0075;
                    this.AddBaseLine(segment.StartPoint, segment.EndPoint, baseSize, data.Color, drawEntity);
                    this.AddBaseLine(first, last, baseSize, data.Color, drawEntity);
                    first = new Point3D(last);
                }
            }
        }

        /// <summary>
        /// Builds the arrow frame at the given position. Up is fixed to global Y. Right is the
        /// normalised segment start impulse, or the end impulse when the start is zero. In LCS mode
        /// right is turned about Y by the segment's clockwise angle from global X. Right is turned
        /// by pi once arrowsUsed passes the change index, unless the start vector is zero. Facing
        /// is right turned a quarter turn about up.
        /// </summary>
        private static Matrix44 GetLCSMatrix(bool inLCS, Vector3D impulseEndVec,
            Vector3D segmentImpulseBegVector, int changeDirNo, int arrowsUsed,
            ISegment3D segment,
            IPoint3D position)
        {

            Vector3D up = new Vector3D(0, 1.0, 0);
            Vector3D right = new Vector3D(segmentImpulseBegVector).Normalize;
            if (segmentImpulseBegVector.Magnitude.IsZero())
            {
                right = new Vector3D(impulseEndVec).Normalize;
            }

            if (inLCS)
            {
                double angle = GeomOperation.GetClockwiseAngle(GeomOperation.ToIndoVector3D(GeomOperation.GetDirection(segment)), new Vector3D(1, 0, 0), up);
                right = right.Rotate(up, -angle);
            }

            if (arrowsUsed > changeDirNo && !segmentImpulseBegVector.Magnitude.IsZero())
            {
                right = right.Rotate(up, Math.PI);
            }

            var facing = right.Rotate(up, Math.PI / 2);


            var lcs = new Matrix44(position, right, up, facing);
            return lcs;
        }

        /// <summary>
        /// Interpolates linearly from start (fraction 0) to end (fraction 1). For example, start x
        /// 2, end x 6 and arrow 1 of 4 give x = 2 - (-4)*0.25 = 3.
        /// </summary>
        private static IPoint3D GetArrowPosition(ISegment3D segment, int noOfSegArrows, int i_segmentArrow)
        {
            var precent = (double)i_segmentArrow / noOfSegArrows;
            var x = segment.StartPoint.X - (segment.StartPoint.X - segment.EndPoint.X) * precent;
            var y = segment.StartPoint.Y - (segment.StartPoint.Y - segment.EndPoint.Y) * precent;
            var z = segment.StartPoint.Z - (segment.StartPoint.Z - segment.EndPoint.Z) * precent;

            return new Point3D(x, y, z);
        }

        /// <summary>
        /// With switchYZ the impulse's Y and Z are swapped, so Z becomes the vertical axis of the
        /// drawing.
        /// </summary>
        private static Vector3D GetVectorFromImpulse(LoadImpulse imp, bool switchYZ)
        {
            if (switchYZ)
            {
                return new Vector3D(imp.X, imp.Z, imp.Y);
            }
            else
            {
                return new Vector3D(imp.X, imp.Y, imp.Z);
            }
        }
        /// <summary>
        /// Scales linearly, so the largest amplitude gets LargestArrowLength and half of it gets
        /// half the length.
        /// </summary>
        private static double GetArrowHeight(double amplitude, double amplitudeMaxLocal, double largestArrowLength)
        {
            return amplitude / amplitudeMaxLocal * largestArrowLength;
        }

        /// <summary>
        /// The total is ceil(length/spacing)+1, or 2 when the spacing is not positive. Each segment
        /// then gets its length share of that total, rounded up, so the per-segment counts can add
        /// up to more than the total. For example, length 10 and spacing 3 give 5 arrows, and
        /// segments of 4 and 6 get 2 and 3.
        /// </summary>
        private static IList<int> GetNumberOfArrowsOnSegments(ILineArrowsXYZDrawStrategyDataExtended data, IPolyLine3D polyline, double length)
        {
            int noOfArrows;
            if (data.ArrowSpacing.IsGreater(0))
            {
                noOfArrows = Convert.ToInt32(Math.Ceiling(length / data.ArrowSpacing)) + 1;
            }
            else
            {
                noOfArrows = 2;
            }

            var sum = 0;
            var result = new List<int>();

            foreach (var segment in polyline.Segments)
            {
                var n = Convert.ToInt32(Math.Ceiling(segment.GetLength() / length * noOfArrows));
                result.Add(n);
                sum += n;
            }

            return result;
        }

        /// <summary>
        /// Starts at negative infinity. IsDataValid has already checked that both lists are
        /// non-empty, so the result is a real, non-negative magnitude.
        /// </summary>
        private static double GetLocalMaxAmplitude(ILineArrowsXYZDrawStrategyDataExtended data)
        {
            double maxAmplitude = double.NegativeInfinity;

            foreach (var imp in data.BegImp)
            {
                Vector3D vec = GetVectorFromImpulse(imp, data.SwitchYZ);
                maxAmplitude = Math.Max(vec.Magnitude, maxAmplitude);
            }

            foreach (var imp in data.EndImp)
            {
                maxAmplitude = Math.Max(GetVectorFromImpulse(imp, data.SwitchYZ).Magnitude, maxAmplitude);
            }

            return maxAmplitude;
        }


        /// <summary>
        /// Adds one arrow block scaled to the value, plus an optional label, and reports the
        /// arrow's end point in global coordinates. Values where |value*10000| is below MaxValue
        /// draw nothing, and the reported point is then a default Point3D.
        /// </summary>
        private void BuildOneArrowBlock(IDrawEntity drawEntity,
            ILineArrowsXYZDrawStrategyDataExtended data,
            IPointArrowsXYZDrawStrategyData pArrowData,
            Axis axis,
            double valueXYZ,
            double maxForceToCompare,
            Matrix44 matrixLCS,
            bool displayLabel,
            System.Windows.Data.IValueConverter unitConverter,
            out IPoint3D arrowEndPoint)
        {
            if (Math.Abs(valueXYZ * 10000).IsLesser(data.MaxValue))
            {
                arrowEndPoint = new Point3D();
                return;
            }

            var arrowHeight = GetArrowHeight(valueXYZ, maxForceToCompare, data.LargestArrowLength);

            // The inverted style turns the frame by pi about its own X and Y axes. Later steps use
            // only the absolute height.
            if (pArrowData.InvertedPresentation)
            {
                matrixLCS.Rotate(Math.PI, matrixLCS.AxisX);
                matrixLCS.Rotate(Math.PI, matrixLCS.AxisY);
                arrowHeight *= -1;
            }

            // The arrow block resource is picked by colour type; any type not listed uses the
            // regular arrow.
            var resourceKeyArrow = "";
            switch (data.ColorType)
            {
                case ColorType.Forces:
                    {
                        resourceKeyArrow = "forceArrowEndForces";
                        break;
                    }
                case ColorType.CurrentPoint:
                    {
                        resourceKeyArrow = "forceArrowCurrent";
                        break;
                    }
                case ColorType.UnselectedPoint:
                    {
                        resourceKeyArrow = "forceArrowUnselected";
                        break;
                    }
                default:
                    {
                        resourceKeyArrow = "forceArrowRegular";
                        break;
                    }
            }

            Matrix44 arrowMatrix = new Matrix44();

            // Only Axis.X builds a matrix: a unit frame scaled evenly by the arrow height and then
            // moved into the local frame. Y and Z leave the default matrix, and every call in this
            // class passes Axis.X.
            switch (axis)
            {
                case Axis.X:
                    arrowMatrix = new Matrix44(new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));
                    arrowMatrix.Scale(new Vector3D(Math.Abs(arrowHeight), Math.Abs(arrowHeight), Math.Abs(arrowHeight)));
                    arrowMatrix.Transform(matrixLCS);
                    break;

                case Axis.Y:
                    break;

                case Axis.Z:
                    break;
            }

            var block = GraphlorlaNexFactory.CreateBlockReference(matrixLCS.Origin, arrowMatrix, resourceKeyArrow);
            block.EntityData = drawEntity;

            drawEntity.Entities.Add(block);


            // The label sits along the local X axis at LabelPosition times the arrow length.
            var labelPosition = Math.Abs(arrowHeight) * data.LabelPosition;

            var textPosition = matrixLCS.TransformToGCS(new Point3D(labelPosition, 0, 0));

            if (displayLabel && textPosition != null)
            {
                // The default text is the value times 0.001, with up to three decimals,
                // right-aligned to width 5. For example, 12500 becomes " 12.5".
                string label = string.Format("{0,5:0.###}", valueXYZ * 0.001);

                if (unitConverter != null)
                {
                    // The converter gets the raw value and the current UI culture, and its text
                    // replaces the default when it is not null.
                    object resultOfConversion = unitConverter.Convert(valueXYZ, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentUICulture).ToString();
                    label = resultOfConversion != null ? resultOfConversion.ToString() : label;
                }

                var labelEntity = GraphlorlaNexFactory.CreateLabel(textPosition, label, data.FontFamilyName, data.FontSize, data.LabelColor);
                labelEntity.Fill = data.FillLabelBackGround;
                labelEntity.FillColor = data.LabelBackgroundColor;
                drawEntity.Labels.Add(labelEntity);

            }

            // The point at the arrow's length along local X, which BuildLineArrows uses for the
            // tip line.
            arrowEndPoint = matrixLCS.TransformToGCS(new Point3D(Math.Abs(arrowHeight), 0, 0));
        }

        /// <summary>
        /// Draws a solid cylinder between two points in the given colour; nothing is added when the
        /// factory returns null.
        /// </summary>
        private void AddBaseLine(IPoint3D startPoint, IPoint3D endPoint, double size, Color color, IDrawEntity drawEntity)
        {
            IEntity cylinder = GraphlorlaNexFactory.CreateSolidCylinder(size, startPoint, endPoint, SMOOTHNESS, true);
            if (cylinder is null)
                return;
            cylinder.Color = color;
            drawEntity.Entities.Add(cylinder);
            cylinder.EntityData = drawEntity;
        }

        /// <summary>
        /// Requires a non-zero MaxLineForce and four non-empty lists of equal length, so index i is
        /// valid in each list inside BuildLineArrows.
        /// </summary>
        private bool IsDataValid(ILineArrowsXYZDrawStrategyDataExtended data)
        {
            if (data.MaxLineForce.IsZero())
            {
                return false;
            }
            if (!data.EndImp.Any() ||
                !data.BegImp.Any() ||
                !data.Polyline.Any() ||
                !data.PolylineLength.Any())
            {
                return false;
            }

            var ListCount = new List<int>() { data.EndImp.Count, data.BegImp.Count, data.Polyline.Count, data.PolylineLength.Count };
            var countOfTrue = ListCount.Where(num => num.Equals(data.EndImp.Count))
                                 .Count();

            return countOfTrue == 4;
        }

    }
}
