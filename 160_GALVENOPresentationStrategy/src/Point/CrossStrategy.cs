/*
 * Builds an X-shaped marker for a point. It reads cross draw data and places a local frame at the
 * point plus its offsets, turned by three rotations. It maps the four corners of a square in that
 * frame to global coordinates and joins opposite corners with two solid lines in the data's color.
 * When the data is of another type, or when scale or size is zero within 1e-09, it returns an
 * empty draw entity.
 */
using System.Windows.Media;
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.EyeshotAdapter;


namespace GALVENO.PresentationStrategy.Point
{
     class CrossStrategy : IDrawStrategy
    {
        #region Public Methods
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            IDrawEntity drawEntity = new DrawEntity();
            ICrossDrawStrategyData testStrategyData = strategyData as ICrossDrawStrategyData;
            if (testStrategyData == null)
            {
                return drawEntity;
            }

            double scale = testStrategyData.ScaleXYZ;
            double size = testStrategyData.Size;
            if (scale.IsZero(1e-09) || size.IsZero(1e-09))
            {
                return drawEntity;
            }

            IPoint3D center = testStrategyData.Point;
            double x = testStrategyData.OffsetX;
            double y = testStrategyData.OffsetY;
            double z = testStrategyData.OffsetZ;

            x += center.X;
            y += center.Y;
            z += center.Z;

            Color color = Color.FromRgb(testStrategyData.Color.R, testStrategyData.Color.G, testStrategyData.Color.B);
            // Turns size into the half-width of the square: with Size 0.2 and ScaleXYZ 2 the
            // corners sit 0.2 from the center along each local axis, so each diagonal is about
            // 0.57 long.
            size *= scale * 0.5;

            // The three rotations are applied one after another to the same matrix, so their order
            // is part of the resulting orientation; the origin is set last to the offset center.
            Matrix44 localMatrix = new Matrix44();
            localMatrix.Rotate(testStrategyData.RotationX, Axis.X);
            localMatrix.Rotate(testStrategyData.RotationY, Axis.Y);
            localMatrix.Rotate(testStrategyData.RotationZ, Axis.Z);
            localMatrix.Origin = new Point3D(x, y, z);

            // Corners lie in the local XY plane (z = 0), so the cross lies in the plane set by the
            // rotations.
            IPoint3D p1 = localMatrix.TransformToGCS(new Point3D(-size, size, 0));
            IPoint3D p2 = localMatrix.TransformToGCS(new Point3D(size, size, 0));
            IPoint3D p3 = localMatrix.TransformToGCS(new Point3D(-size, -size, 0));
            IPoint3D p4 = localMatrix.TransformToGCS(new Point3D(size, -size, 0));

            // p1 to p4 and p2 to p3 are the square's diagonals and cross at the frame origin.
            ILine line1 = GraphlorlaNexFactory.CreateLine(p1, p4);
            line1.LineStyle = LinePattern.Continues;
            line1.Color = color;

            ILine line2 = GraphlorlaNexFactory.CreateLine(p2, p3);
            line2.LineStyle = LinePattern.Continues;
            line2.Color = color;

            // Each line points back to its owning draw entity through EntityData.
            drawEntity.Entities.Add(line1);
            line1.EntityData = drawEntity;

            drawEntity.Entities.Add(line2);
            line2.EntityData = drawEntity;

            return drawEntity;

        }
        #endregion

    }
}
