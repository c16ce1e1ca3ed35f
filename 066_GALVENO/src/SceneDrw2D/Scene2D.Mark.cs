/*
 * Draws a single marker of a MarkShape at Position, with separate outline and fill colours. A
 * positive Size gives a fixed marker and a boundary of that size. Zero or negative Size marks the
 * item as output-dependent; Size always passes through DependLength when drawing. A transparent
 * colour means using the colour of the context's default pen or brush.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class Mark : ItemBase
        {
            /// <summary>
            /// White outline and fill with zero size, which counts as output-dependent.
            /// </summary>
            public Mark()
            {
                Position = new Point();
                Shape = MarkShape.Point;
                Size = 0.0;
                PenColor = Colors.White;
                FillColor = Colors.White;
            }

            public Mark(Point position, MarkShape shape, double size, Color pen, Color fill)
            {
                Position = position;
                Shape = shape;
                Size = size;
                PenColor = pen;
                FillColor = fill;
            }

            public Point Position { get; set; }

            public MarkShape Shape { get; set; }

            public double Size { get; set; }

            public Color PenColor { get; set; }

            public Color FillColor { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    GALVENO.GiCL2D.Rect2D rect = new GALVENO.GiCL2D.Rect2D(Position, Position);
                    // A positive Size inflates the box by half of Size on each axis; otherwise the
                    // box is the bare point.
                    if (Size > 0.0)
                        rect.Inflate(Size / 2.0, Size / 2.0);
                    return rect;
                }
            }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                // Size always goes through DependLength, including positive values.
                double size = context.DependLength(Size);
                Color pen = PenColor;
                // Transparent colours take the default pen's colour for the outline and the
                // default brush's for the fill.
                if (pen == Colors.Transparent)
                    pen = context.FindDefaultPen().Color;
                Color brush = FillColor;
                if (brush == Colors.Transparent)
                    brush = context.FindDefaultBrush().Color;
                idc.DrawMark(Position, Shape, size, pen, brush);
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Only a positive size is independent of the output.
                if (Size > 0.0)
                    return false;
                return true;
            }
        }
    }
}
