namespace GALVENO.PresentationStrategy.Region
{
    using GALVENO.EyeshotAdapter;
    using GALVENO.Geometry3D;
    using GALVENO.GraphlorlaNex;
    using GALVENO.GraphlorlaNex.GraphicEntities;
    using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
    using GALVENO.PresentationStrategy.Polyline;
    using System.Collections.Generic;

    /// <summary>
    /// Draw strategy for a bay with its secondary and tertiary beams.
    /// </summary>
    internal class BayGenStrategy : IDrawStrategy
    {
        /// <summary>
        /// Builds the draw element.
        /// </summary>
        /// <param name="strategyData">The data.</param>
        /// <returns>Drawn element.</returns>
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            IDrawEntity drawElement = new DrawEntity();

            // Check if data has the correct type.
            var data = strategyData as IBayGenDrawStrategyData;
            if (data == null)
            {
                return drawElement;
            }

            // Geometry
            var region = new Region3D(data.Region);

            // Create region from region which has been send.
            if (region == null)
            {
                return drawElement;
            }

            var regionColor = System.Windows.Media.Color.FromRgb(0, 0, 0);

            var entities = new List<IEntity>();

            // The outline entities are added to the shared list; the list is reused for openings
            // below.
            PolylineBase.GetEntitiesFromPolygon(entities, region.Outline, LinePattern.Solid, false);
            // adds corresponding entities to original entity (MCF values - picking)
            drawElement.Entities.AddRange(entities);
            // Links the entities to the draw element so picking resolves to the bay.
            PolylineBase.AssociateEntityList(drawElement, entities);

            // for region openings
            foreach (var opening in region.Openings)
            {
                // The same list grows with each opening; only the entities of this opening are
                // added to the draw element.
                int start = entities.Count;
                PolylineBase.GetEntitiesFromPolygon(entities, opening, LinePattern.Solid, false);
                var openingEntities = entities.GetRange(start, entities.Count - start);
                drawElement.Entities.AddRange(openingEntities);
                PolylineBase.AssociateEntityList(drawElement, openingEntities);
            }

            // Set color and minWeight to entities.
            PolylineBase.AssignEntityProperties(entities, regionColor, 2.0f);

            // Draw secondary entities.
            foreach (var secondaryBeam in data.SecondaryBeams)
            {
                // The cast gives null for beams that are not line segments.
                var entity = GraphlorlaNexFactory.CreateLine(secondaryBeam as ILineSegment3D);

                entity.LineStyle = LinePattern.Solid;
                drawElement.Entities.Add(entity);
                // Beam lines point back to the bay draw element for picking.
                entity.EntityData = drawElement;
            }

            // Draw tertiary entities.
            foreach (var tertiaryBeam in data.TertiaryBeams)
            {
                var entity = GraphlorlaNexFactory.CreateLine(tertiaryBeam as ILineSegment3D);

                entity.LineStyle = LinePattern.Solid;
                drawElement.Entities.Add(entity);
                entity.EntityData = drawElement;
            }

            return drawElement;
        }
    }
}
