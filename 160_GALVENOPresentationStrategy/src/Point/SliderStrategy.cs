/*
 * Draws a slider symbol as a line through the offset point and two thin solid triangles that meet
 * at their tips. Both lie in a local frame from LocalX and LocalY, turned by the optional
 * rotations. The line spans from Height1 above the point to Height2 plus Height3 below it along
 * local Y. CreateSliderGeometry builds the triangles in the frame's XY plane with size ScaleXYZ;
 * they are then extruded along the frame's Z axis and moved to Height2 below the point.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.EyeshotAdapter.Extensions;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.LinePainter;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.PresentationStrategy.Point
{
    internal class SliderStrategy : PolylineBase, IDrawStrategy
    {
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            var result = new DrawEntity();
            var setting = strategyData as ISliderDrawStrategyData;
            if (setting == null)
            {
                return result;
            }

            // A radius that scales to zero within 1e-09 returns an empty entity, although the
            // radius is not used further.
            if (Extension.IsZero(setting.Radius * setting.ScaleXYZ, 1e-09))
            {
                return result;
            }

            var color = setting.Color;

            var matrix = new Matrix44(setting.LocalX, setting.LocalY);

            IPoint3D offset = new Point3D(setting.OffsetX, setting.OffsetY, setting.OffsetZ);

            IPoint3D point = GeomOperation.Add(setting.Point, offset);

            var rotationX = setting.RotationX;
            var rotationY = setting.RotationY;
            var rotationZ = setting.RotationZ;

            // Rotations are applied in X, Y, Z order and near-zero ones are skipped; changing the
            // order changes the result.
            if (!Extension.IsZero(rotationX, 1e-09))
            {
                matrix.Rotate(rotationX, Axis.X);
            }

            if (!Extension.IsZero(rotationY, 1e-09))
            {
                matrix.Rotate(rotationY, Axis.Y);
            }

            if (!Extension.IsZero(rotationZ, 1e-09))
            {
                matrix.Rotate(rotationZ, Axis.Z);
            }

            IPoint3D p11 = matrix.TransformToLCS(point);
            p11.Y += setting.Height1;
            p11 = matrix.TransformToGCS(p11);

            IPoint3D p22 = matrix.TransformToLCS(point);
            p22.Y += -(setting.Height2 + setting.Height3);
            p22 = matrix.TransformToGCS(p22);

            var entities = PolylineBase.GetEntityFromSegment(new LineSegment3D(p11, p22), new Vector3D(), new Vector3D(), 0, 0);

            foreach (var item in entities)
            {
                // FromRgb yields an opaque colour, so the lines drop the setting colour's alpha.
                item.Color = System.Windows.Media.Color.FromRgb(color.R, color.G, color.B);
                item.LineWeight = 1;
                item.EntityData = result;
            }

            result.Entities.AddRange(entities);

            double sc = setting.ScaleXYZ;
            double size = 0.5;
            double ancThck = 0.1;

            IRegion3D region1;
            IRegion3D region2;
            // The triangles are built before AxisZ is scaled, so their outline uses the unscaled
            // frame. The extrusion direction and the placement below use the scaled AxisZ.
            CreateSliderGeometry(matrix, out region1, out region2, sc);

            var AxisZ = matrix.AxisZ * sc;
            matrix.AxisZ = AxisZ;
            IPoint3D p22Trans = matrix.TransformToLCS(point);
            p22Trans.Y += -setting.Height2;
            // The placement point is also pulled back by size (0.5) along local Z after AxisZ was
            // scaled by sc.
            p22Trans.Z -= size;
            p22Trans = matrix.TransformToGCS(p22Trans);

            // Each triangle becomes a solid 0.1 thick along AxisZ; a null solid is skipped, so the
            // result may hold only the line.
            var region = GALVENO.EyeshotAdapter.GraphlorlaNexFactory.CreateSolid(region1, matrix.AxisZ, ancThck);
            if (region != null)
            {
                region.Translate(p22Trans.X, p22Trans.Y, p22Trans.Z);
                region.Color = setting.Color;
                result.Entities.Add(region);
                region.EntityData = result;
            }

            var region22 = GALVENO.EyeshotAdapter.GraphlorlaNexFactory.CreateSolid(region2, matrix.AxisZ, ancThck);
            if (region22 != null)
            {
                region22.Translate(p22Trans.X, p22Trans.Y, p22Trans.Z);
                region22.Color = setting.Color;
                result.Entities.Add(region22);
                region22.EntityData = result;
            }

            return result;
        }

        /// <summary>
        /// Example with value 2: the first triangle is (2,-2), (2,2), (0,0) and the second is
        /// (0,0), (-2,-2), (-2,2), meeting at the local origin and converted to global coordinates.
        /// BuildDrawElement always passes ScaleXYZ, so the 0.1 default is not used there.
        /// </summary>
        private static void CreateSliderGeometry(Matrix44 matrix, out IRegion3D region1, out IRegion3D region2, double value = 0.1)
        {
            IPoint3D p11 = new Point3D(value, -value, 0);
            p11 = matrix.TransformToGCS(p11);

            IPoint3D p12 = new Point3D(value, +value, 0);
            p12 = matrix.TransformToGCS(p12);

            IPoint3D p13 = new Point3D(0, 0, 0);
            p13 = matrix.TransformToGCS(p13);

            IPoint3D p22 = new Point3D(-value, -value, 0);
            p22 = matrix.TransformToGCS(p22);

            IPoint3D p23 = new Point3D(-value, +value, 0);
            p23 = matrix.TransformToGCS(p23);

            LineSegment3D abc = new LineSegment3D(p11, p12);
            LineSegment3D abc1 = new LineSegment3D(p12, p13);
            LineSegment3D abc2 = new LineSegment3D(p13, p11);

            LineSegment3D abc22 = new LineSegment3D(p13, p22);
            LineSegment3D abc33 = new LineSegment3D(p22, p23);
            LineSegment3D abc44 = new LineSegment3D(p23, p13);

            region1 = new Region3D();
            region1.Outline.Add(abc);
            region1.Outline.Add(abc1);
            region1.Outline.Add(abc2);

            region2 = new Region3D();
            region2.Outline.Add(abc22);
            region2.Outline.Add(abc33);
            region2.Outline.Add(abc44);
        }
    }
}
