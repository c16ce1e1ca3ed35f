/*
 * Builds one stationing dimension per stationing index: each segment and its stationing value come
 * from the data, a plane is formed from the segment direction and a fixed helper axis, and the
 * dimension is labeled with the stationing value. Invalid segments and segments that give a zero
 * helper product are skipped, so the result can hold fewer dimensions than StationingCount, or
 * none at all.
 */
namespace GALVENO.PresentationStrategy.Segment
{
    using GALVENO.EyeshotAdapter;
    using GALVENO.Geometry3D;
    using GALVENO.GraphlorlaNex;
    using GALVENO.GraphlorlaNex.GraphicEntities;
    using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;

    /// <summary>
    /// Stationing drawing strategy.
    /// </summary>
    internal class StationingStrategy : IDrawStrategy
    {
        /// <summary>
        /// Builds the draw element.
        /// </summary>
        /// <param name="strategyData">The data.</param>
        /// <returns>Drawn element.</returns>
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            IDrawEntity drawEntity = new DrawEntity();

            var data = strategyData as IStationingDrawStrategyData;

            if (data == null)
            {
                return drawEntity;
            }

            // Edge segment checking
            Vector3D yAxis = new Vector3D(0, -1, 0);

            for (int stationingIndex = 0; stationingIndex < data.StationingCount; stationingIndex++)
            {
                // Reset on each pass so the ref argument starts at 0 instead of the value left by
                // the previous index.
                double stationing = 0;
                ISegment3D edgeSegment = data.GetStationingSegmentData(stationingIndex, ref stationing);

                if (!GeomOperation.IsValid(edgeSegment))
                {
                    continue;
                }

                Vector3D eyeDir = GeomOperation.Subtract(edgeSegment.EndPoint, edgeSegment.StartPoint);
                eyeDir = eyeDir.Normalize;

                Vector3D xAxis = yAxis * eyeDir;

                // when parallel skip the segment
                if (GeomOperation.IsZeroVector(xAxis, 0.0001))
                {
                    // Unlike the aligned dimension, no fallback axis is tried here; the segment is
                    // just left out.
                    continue;
                }

                var plane = GraphlorlaNexFactory.CreatePlane(new Point3D(), eyeDir, xAxis);

                IStationingDimension stationingDimension = GraphlorlaNexFactory.CreateStationingDimension(plane, edgeSegment.StartPoint, edgeSegment.EndPoint, data.DimensionOffset);

                // Two decimals in the current culture, e.g. 12.5 becomes "12.50" and 3 becomes
                // "3.00".
                stationingDimension.TextString = string.Format("{0:0.00}", stationing);
                stationingDimension.ExtensionLineOffset = data.ExtensionLineOffset;
                stationingDimension.ArrowSize = (float)data.TextHeight;
                stationingDimension.Height = data.TextHeight;
                // Only the dimension built at index 0 gets a start arrow; if that segment is
                // skipped, none of the dimensions has one.
                stationingDimension.HasStartArrow = stationingIndex == 0 ? true : false;

                drawEntity.Entities.Add(stationingDimension);
            }

            return drawEntity;
        }
    }
}
