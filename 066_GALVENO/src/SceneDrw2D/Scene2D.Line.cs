/*
 * Draws a straight segment between Begin and End with the given pen or the context's default pen.
 * Its boundary spans the two end points, and output dependence is decided by the pen alone.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class Line : ItemBase
        {
            /// <summary>
            /// A zero-length segment at the origin with no pen.
            /// </summary>
            public Line()
            {
                Pen = null;
                Begin = new Point();
                End = new Point();
            }

            public Line(Point begin, Point end, Pen pen)
            {
                Begin = begin;
                End = end;
                Pen = pen;
            }

            public Point Begin { get; set; }

            public Point End { get; set; }

            public Pen Pen { get; set; }

            /// <summary>
            /// The box is built from the two end points, so a vertical or horizontal line gives a
            /// box of zero width or height.
            /// </summary>
            public override GALVENO.GiCL2D.Rect2D Boundary => new GALVENO.GiCL2D.Rect2D(Begin, End);

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                Pen pen = Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                idc.DrawLine(Begin, End, pen);
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // A null Pen defers to the context default, so the answer depends on the context.
                return Pen != null ? Pen.IsDependToOutput(flags) : context.FindDefaultPen().IsDependToOutput(flags);
            }
        }
    }
}
