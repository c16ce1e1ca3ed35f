/*
 * Builds a single aligned dimension for one segment: the segment's normalized direction and a
 * helper axis define a plane, the factory creates the dimension between the segment's end points
 * at DimensionOffset, and text height, arrow size and extension line offset are then copied from
 * the data. Wrong data, an invalid segment, or a segment for which neither helper axis gives a
 * non-zero product all end in an empty draw entity.
 */
namespace GALVENO.PresentationStrategy.Segment
{
    using GALVENO.EyeshotAdapter;
    using GALVENO.Geometry3D;
    using GALVENO.GraphlorlaNex;
    using GALVENO.GraphlorlaNex.GraphicEntities;
    using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;

    /// <summary>
    /// Aligned dimension drawing strategy.
    /// </summary>
    internal class AlignedDimensionStrategy : IDrawStrategy
    {
        /// <summary>
        /// Builds the draw element.
        /// </summary>
        /// <param name="strategyData">The data.</param>
        /// <returns>Drawn element.</returns>
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            IDrawEntity drawEntity = new DrawEntity();

            var data = strategyData as IAlignedDimensionDrawStrategyData;

            if (data == null)
            {
                return drawEntity;
            }

            // Edge segment checking
            Vector3D yAxis = new Vector3D(0, -1, 0);

            ISegment3D edgeSegment = data.DimensionGeometry;

            if (!GeomOperation.IsValid(edgeSegment))
            {
                return drawEntity;
            }

            // Start-to-end direction, normalized; it becomes the plane's first axis, so the
            // dimension's orientation follows the segment's direction.
            Vector3D eyeDir = GeomOperation.Subtract(edgeSegment.EndPoint, edgeSegment.StartPoint);
            eyeDir = eyeDir.Normalize;

            var xAxis = yAxis * eyeDir;

            // when parallel use different axis
            if (GeomOperation.IsZeroVector(xAxis, 0.0001))
            {
                // Fallback helper axis; if its product with the direction is zero as well, the
                // method gives up, so at most two axes are ever tried.
                yAxis = new Vector3D(-1, 0, 0);
                xAxis = yAxis * eyeDir;

                if (GeomOperation.IsZeroVector(xAxis, 0.0001))
                {
                    return drawEntity;
                }
            }

            var plane = GraphlorlaNexFactory.CreatePlane(new Point3D(), eyeDir, xAxis);

            IDimension dimension = GraphlorlaNexFactory.CreateDimension(plane, edgeSegment.StartPoint, edgeSegment.EndPoint, data.DimensionOffset);

            dimension.Height = data.TextHeight;
            // Arrow size follows the text height, narrowed from double to float.
            dimension.ArrowSize = (float)data.TextHeight;
            dimension.ExtensionLineOffset = data.ExtensionLineOffset;

            drawEntity.Entities.Add(dimension);

            return drawEntity;
        }
    }
}
