/*
 * Draws a point symbol as a straight line and a cone mesh. Both sit in a local frame built from
 * LocalX and LocalY and turned by the optional X, Y and Z rotations. The point is first shifted by
 * the offsets. The line runs from Height1 above it to Height2 plus Height3 below it along local Y,
 * and the cone of height Height2 is moved to Height2 below the point.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.StructModel.Structure;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.PresentationStrategy.Point
{
    internal class ConeStrategy : IDrawStrategy
    {
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            var result = new DrawEntity();
            var setting = strategyData as IConeDrawStrategyData;
            if (setting == null)
            {
                return result;
            }

            // A radius that scales to zero within 1e-09 returns an empty draw entity, so nothing
            // is drawn.
            if (Extension.IsZero(      setting.Radius* setting.ScaleXYZ, 1e-09))
            {
                return result;
            }

            Matrix44 matrix = new Matrix44(setting.LocalX, setting.LocalY);

            IPoint3D offset = new Point3D(setting.OffsetX, setting.OffsetY, setting.OffsetZ);

            IPoint3D point = GeomOperation.Add(setting.Point, offset);

            var rotationX = setting.RotationX;
            var rotationY = setting.RotationY;
            var rotationZ = setting.RotationZ;

            // Rotations are applied in X, Y, Z order and near-zero ones are skipped; rotations do
            // not commute, so changing this order moves the symbol.
            if (!Extension.IsZero(rotationX, 1e-09))
            {
                matrix.Rotate(rotationX, Axis.X);
            }

            if( !Extension.IsZero(rotationY, 1e-09))
            {
                matrix.Rotate(rotationY, Axis.Y);
            }

            if (!Extension.IsZero(rotationZ, 1e-09))
            {
                matrix.Rotate(rotationZ, Axis.Z);
            }          
                       
            // Shifting in local coordinates and converting back moves along the rotated Y axis;
            // e.g. Height1 2 gives a point 2 units along local Y from the offset point.
            IPoint3D p11 = matrix.TransformToLCS(point);
            p11.Y += setting.Height1;
            p11 = matrix.TransformToGCS(p11);

            IPoint3D p22 = matrix.TransformToLCS(point);
            p22.Y -= (setting.Height2 + setting.Height3);
            p22 = matrix.TransformToGCS(p22);

            var entities = PolylineBase.GetEntityFromSegment(new LineSegment3D(p11, p22), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), 0, 0);

            result.Entities.AddRange(entities);

            // The radius is scaled as in the zero check above, but the height Height2 is not
            // scaled.
            var mesh = GALVENO.EyeshotAdapter.GraphlorlaNexFactory.CreateCone(setting.Radius * setting.ScaleXYZ,setting.Height2);
            if (mesh != null)
            {
                mesh.Color = setting.Color;

                IPoint3D p22Trans = matrix.TransformToLCS(point);
                p22Trans.Y += -(setting.Height2);
                p22Trans = matrix.TransformToGCS(p22Trans);
                // The mesh is made at the origin, so it is turned about the origin and then moved
                // to the point.
                mesh.Rotate(270,Triplet.AxisX, new Point3D(0, 0, 0));
                mesh.Translate(p22Trans.X, p22Trans.Y, p22Trans.Z);               
                result.Entities.Add(mesh);
                // The mesh points back at the draw entity that holds it.
                mesh.EntityData = result;
            }
            
            return result;
        }
    }
}
