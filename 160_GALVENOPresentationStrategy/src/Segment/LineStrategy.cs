/*
 * Turns one edge segment into line entities: a segment flagged as a circle becomes one circular
 * entity, any other segment is split by PolylineBase into a list, and each resulting entity then
 * gets the data's color and thickness and a link back to the returned draw element. Wrong data, a
 * null segment or a null circular entity give an empty element.
 */
namespace GALVENO.PresentationStrategy.Segment
{
    using GALVENO.EyeshotAdapter;
    using GALVENO.Geometry3D;
    using GALVENO.GraphlorlaNex;
    using GALVENO.GraphlorlaNex.GraphicEntities;
    using GALVENO.GraphlorlaNex.Strategy;
    using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;
    using GALVENO.PresentationStrategy.Polyline;
    using System.Collections.Generic;

    /// <summary>
    /// Line drawing strategy.
    /// </summary>
    internal class LineStrategy : IDrawStrategy
    {
        /// <summary>
        /// Builds the draw element.
        /// </summary>
        /// <param name="strategyData">The data.</param>
        /// <returns>Drawn element.</returns>
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            IDrawEntity drawElement = new DrawEntity();
            var data = strategyData as ISegmentDrawStrategyData;
            if (data == null)
            {
                return drawElement;
            }

            var geometry = data.EdgeSegment;
            if (geometry == null)
            {
                return drawElement;
            }

            // Color.
            var color = System.Windows.Media.Color.FromRgb(data.Color.R, data.Color.G, data.Color.B);

            // For circle segments do not split into polyline segments
            IList<IEntity> entityList;
            // IsCircle selects the single-entity path, which reads the segment as an arc; a null
            // result stops the method before any entity is added.
            if (data.IsCircle)
            {
                var entity = PolylineBase.GetCircularEntity((geometry as IArcSegment3D), data.LineStyle, data.IsHighlightLine);

                if (entity == null)
                {
                    return drawElement;
                }

                entityList = new List<IEntity> { entity };
            }
            else
            {
                // The four middle arguments are passed as their default values; only the line
                // style and the highlight flag come from the data.
                entityList = PolylineBase.GetEntityFromSegment(geometry, default, default, default, default, data.LineStyle, data.IsHighlightLine);
            }

            // A null list is tolerated: the element is then returned with no entities.
            if (entityList != null)
            {
                foreach (var entity in entityList)
                {
                    // FromRgb builds a fully opaque color, so any alpha in data.Color is not
                    // carried over to the entities.
                    entity.Color = color;
                    entity.LineWeight = data.LineThickness;
                    // EntityData points each entity back to the draw element that owns it.
                    entity.EntityData = drawElement;
                }

                drawElement.Entities.AddRange(entityList);
            }

            return drawElement;
        }
    }
}
