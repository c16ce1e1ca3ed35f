/*
 * Draws hinge symbols at a point. From the data's normalized LocalX and LocalY and a third axis
 * derived from them, it moves the point 0.08 along local X: forward at the begin end, backward
 * otherwise. At that shifted center it adds a pair of parallel lines for each of X, Y and Z whose
 * value is Hinge, and a circle for each of Rx, Ry and Rz that is Hinge. All collected entities
 * then get the owning entity, line weight 2 and the data color. Data of another type yields an
 * empty entity.
 */
using System.Collections.Generic;

using GALVENO.GraphlorlaNex;
using GALVENO.EyeshotAdapter;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.Geometry3D;
using GALVENO.PresentationStrategy.Point;
using GALVENO.BasicTypes;
using GALVENO.StructModel.Structure;

namespace GALVENO.PresentationStrategy.Point
{
     class HingeInPointStrategy : IDrawStrategy
    {
        #region IDrawStrategy


        public IDrawEntity BuildDrawElement(IDrawStrategyData strategy)
        {
            DrawEntity drawEntity = new DrawEntity();
            var hingeStrategy = strategy as IHingeInPointDrawStrategyData;
            if (hingeStrategy == null)
            {
                return drawEntity;
            }

            double slideSize = 0.08;
            Vector3D hingeLocalAxisX = hingeStrategy.LocalX.Normalize;
            Vector3D hingeLocalAxisY = hingeStrategy.LocalY.Normalize;
            Vector3D hingeLocalAxisZ = hingeLocalAxisX * hingeLocalAxisY;
            IPoint3D center = hingeStrategy.Point;

            // IsBegin true gives +0.08 along local X, false gives -0.08.
            int begEnd = hingeStrategy.IsBegin ? 1 : -1;
            var newCenter = center.Add(hingeLocalAxisX * slideSize * begEnd);

            if (IsFullHinge(hingeStrategy.X)) // "Free"
            {
                IEntity[] res = CreateSlide(newCenter, slideSize, hingeLocalAxisX, hingeLocalAxisZ);
                drawEntity.Entities.AddRange(res);
            }

            if (IsFullHinge(hingeStrategy.Y)) // "Free"
            {
                IEntity[] res = CreateSlide(newCenter, slideSize, hingeLocalAxisY, hingeLocalAxisZ);
                drawEntity.Entities.AddRange(res);
            }

            if (IsFullHinge(hingeStrategy.Z)) // "Free"
            {
                // For Z the lines run along local Z and are offset along local Y.
                IEntity[] res = CreateSlide(newCenter, slideSize, hingeLocalAxisZ, hingeLocalAxisY);
                drawEntity.Entities.AddRange(res);
            }

            if (IsFullHinge(hingeStrategy.Rx)) // "Free"
            {
                // Each rotation circle is built from the two axes other than its own: Rx uses Y
                // and Z, Ry uses Z and X, Rz uses X and Y.
                IEntity res = CreateCircle(newCenter, slideSize, hingeLocalAxisY, hingeLocalAxisZ);
                drawEntity.Entities.Add(res);
            }

            if (IsFullHinge(hingeStrategy.Ry)) // "Free"
            {
                IEntity res = CreateCircle(newCenter, slideSize, hingeLocalAxisZ, hingeLocalAxisX);
                drawEntity.Entities.Add(res);
            }

            if (IsFullHinge(hingeStrategy.Rz)) // "Free"
            {
                IEntity res = CreateCircle(newCenter, slideSize, hingeLocalAxisX, hingeLocalAxisY);
                drawEntity.Entities.Add(res);
            }


            // Runs after every branch, so all entities get the same styling; when no direction is
            // Hinge, the list is empty and the entity is returned with no geometry.
            foreach(var e in drawEntity.Entities)
            {
                e.EntityData = drawEntity;
                e.LineWeight = 2;
                e.Color = hingeStrategy.Color;
            }

            return drawEntity;
        }
        #endregion
    
        #region Private Methods

        private static IEntity[] CreateSlide(IPoint3D center, double size, Vector3D hingeLocalAxisX, Vector3D hingeLocalAxisY)
        {
            // Lines are 2.5 times the passed size long, and the gap is a fifth of that: with size
            // 0.08 each line is 0.2 long, the lines are 0.04 apart, and the pair is centered on
            // center.
            size *= 2.5;

            double gap = size / 5.0;

            // line 1
            var p1 = center.Add(hingeLocalAxisX * -size / 2 - hingeLocalAxisY * gap / 2.0);
            var p2 = center.Add(hingeLocalAxisX * size / 2 - hingeLocalAxisY * gap / 2.0);
            var r1 = GraphlorlaNexFactory.CreateLine(p1, p2);

            // line 2
            p1 = p1.Add(hingeLocalAxisY * gap);
            p2 = p2.Add(hingeLocalAxisY * gap);
            // Both endpoints have been moved by gap along the second axis, so this line sits at
            // +gap/2, mirroring the first line at -gap/2.
            var r2 = GraphlorlaNexFactory.CreateLine(p1, p2);

            return new IEntity[] { r1, r2};
        }

        private static IEntity CreateCircle(IPoint3D center, double radius, Vector3D hingeLocalAxisX, Vector3D hingeLocalAxisY)
        {
            return GraphlorlaNexFactory.CreateCircle(center, radius, hingeLocalAxisX, hingeLocalAxisY);
        }

        /// <summary>
        /// Only the Hinge value counts; any other HingeTypeInDirrection value draws nothing for
        /// that direction.
        /// </summary>
        private static bool IsFullHinge(HingeTypeInDirrection hinge)
        {
            return hinge == HingeTypeInDirrection.Hinge;
        }
        #endregion
    }
}
