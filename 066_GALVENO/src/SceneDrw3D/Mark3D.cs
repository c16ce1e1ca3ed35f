/*
 * Defines a point marker of the 3D scene: a position, a shape, a size and two colors, drawn
 * through a 3D item context as a 2D mark at the projected position.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using static GALVENO.SceneDrw2D.Scene2D;

namespace GALVENO.SceneDrw3D
{
    [PrimitiveEntity]
    public class Mark3D : ItemBase3D
    {
        public Point3D Position { get; set; }
        public MarkShape Shape { get; set; }
        public double Size { get; set; }
        public Color PenColor { get; set; }
        public Color FillColor { get; set; }

        public Mark3D(Point3D position, MarkShape shape, double size, Color pen, Color fill)
        {
            Position = position; Shape = shape; Size = size; PenColor = pen; FillColor = fill;
        }

        public override bool Draw(IScene3DC context)
        {
            // A null item context means the output does not take this item, so Draw reports false
            // and nothing is closed.
            IScene3DItemDC itemDC = context.OpenSceneItemDC(this);
            if (itemDC == null)
                return false;
            itemDC.DrawMark2D(Position, Shape, Size, PenColor, FillColor);
            context.CloseSceneItemDC(itemDC);
            return true;
        }

        /// <summary>
        /// The 3D boundary is a zero-size box at the position, since the mark's size is not in
        /// world units.
        /// </summary>
        public override Rect3D Boundary3D { get { return new Rect3D(Position, new Size3D()); } }

        public override bool IsDependToOutput(IScene3DC context, DependtToOutputFlags flags)
        {
            // A size of zero or less is in depend units, so the mark's appearance depends on the
            // output context.
            return Size <= 0;
        }

        protected override Rect2D BoundaryProjection(Matrix3D projection)
        {
            // The projected boundary is a degenerate rectangle at the projected position.
            return new Rect2D(MatrixHelper.TransformTo2D(projection, Position),
                        MatrixHelper.TransformTo2D(projection, Position));
        }
    }
}
