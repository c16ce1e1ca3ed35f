/*
 * Draws a point as a sphere mesh built at the origin and moved to the point plus its offsets; the
 * result holds only that sphere.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.PresentationStrategy.Point
{
    internal class SphereStrategy : IDrawStrategy
    {
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            var result = new DrawEntity();
            var setting = strategyData as ISphereDrawStrategyData;
            if (setting == null)
            {
                return result;
            }

            // The radius is half the scaled one; e.g. Radius 1 and ScaleXYZ 0.2 give 0.1. A result
            // near zero returns an empty entity.
            var radius = setting.Radius * setting.ScaleXYZ * 0.5;
            if (Extension.IsZero(radius, 1e-09))
            {
                return result;
            }

            var point = setting.Point;

            var offsetX = setting.OffsetX;
            var offsetY = setting.OffsetY;
            var offsetZ = setting.OffsetZ;

            // The sphere uses 18 by 18 subdivisions.
            IMesh sphere = GALVENO.EyeshotAdapter.GraphlorlaNexFactory.CreateSphere(radius, 18, 18);
            sphere.EdgeStyle = MeshEdgeType.Disabled;
            // The colour is a fixed ARGB value rather than setting.Color, and mesh edges are not
            // drawn.
            sphere.Color = Color.FromArgb(255, 243, 110, 34);

            offsetX += point.X;
            offsetY += point.Y;
            offsetZ += point.Z;

            ((IEntity)sphere).Translate(offsetX, offsetY, offsetZ);

            result.Entities.Add(sphere);
            sphere.EntityData = result;
            return result;
        }
    }
}
