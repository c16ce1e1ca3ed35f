/*
 * Draws an ellipse centred on Position, possibly rotated, with the pen and brush chosen by
 * AreaBase. Size holds the two extents as a Point. Non-positive extents are passed through
 * context.DependLength when drawing; such an ellipse reports itself as output-dependent and gives
 * only a zero-size boundary at its centre.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class Ellipse : AreaBase
        {
            /// <summary>
            /// Zero size at the origin with no rotation; pen and brush are null and the mode is All
            /// from AreaBase.
            /// </summary>
            public Ellipse()
            {
                Position = new Point();
                Size = new Point();
                Rotation = 0.0;
            }

            public Ellipse(Point center, Point size, double rotation, Pen pen, Brush brush)
                : base(pen, brush)
            {
                Position = center;
                Size = size;
                Rotation = rotation;
            }

            public Ellipse(Point center, Point size, double rotation, Pen pen)
                : base(pen)
            {
                Position = center;
                Size = size;
                Rotation = rotation;
            }

            public Ellipse(Point center, Point size, double rotation, Brush brush)
                : base(brush)
            {
                Position = center;
                Size = size;
                Rotation = rotation;
            }

            public Point Position { get; set; }

            /// <summary>
            /// Extents stored as a Point: X for the horizontal extent and Y for the vertical one.
            /// </summary>
            public Point Size { get; set; }

            /// <summary>
            /// Rotation in degrees, applied about the centre.
            /// </summary>
            public double Rotation { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    if (Size.X > 0)
                    {
                        if (Size.Y > 0)
                        {
                            // For positive extents the centre point is inflated by Size.X and
                            // Size.Y.
                            var ret = new GALVENO.GiCL2D.Rect2D(Position.X, Position.Y, 0, 0);
                            ret.Inflate(new Size(Size.X, Size.Y));
                            if (Rotation != 0.0)
                            {
                                // The box is moved to put the centre at the origin, rotated by
                                // Rotation degrees and moved back, so it turns about the centre.
                                Matrix transform = new Matrix();
                                transform.Translate(-Position.X, -Position.Y);
                                transform.Rotate(Rotation);
                                transform.Translate(Position.X, Position.Y);
                                ret.Transform(transform);
                            }

                            return ret;
                        }
                    }

                    // Either extent zero or negative gives a zero-size box at the centre, since
                    // the drawn size is only known at output time.
                    return new GALVENO.GiCL2D.Rect2D(Position.X, Position.Y, 0, 0);
                }
            }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen;
                Brush brush;
                // Either pen or brush may come back null, depending on AreaDrawing.
                UpdatePenAndBrush(context, out pen, out brush);

                var size = new Size();
                // Each extent is resolved on its own, so one axis can be fixed while the other
                // depends on the output.
                if (Size.X <= 0)
                    size.Width = context.DependLength(Size.X);
                else
                    size.Width = Size.X;
                if (Size.Y <= 0)
                    size.Height = context.DependLength(Size.Y);
                else
                    size.Height = Size.Y;

                idc.DrawEllipse(Position, size, Rotation, pen, brush);
                context.CloseSceneItemDC(idc);
                return true;
            }

            /// <summary>
            /// Any non-positive extent makes the ellipse output-dependent; otherwise the pen and
            /// brush decide.
            /// </summary>
            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                if (Size.X <= 0)
                    return true;
                if (Size.Y <= 0)
                    return true;
                return base.IsDependToOutput(context, flags);
            }
        }
    }
}
