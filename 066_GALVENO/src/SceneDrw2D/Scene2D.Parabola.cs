/*
 * Wraps a Parabola2D defined by a begin point, a point on the curve and an end point, and draws it
 * as a quadratic Bezier using the control point that Parabola2D derives. The Begin, End and Point
 * properties write straight into the Parabola2D instance, which is shared with the caller when one
 * is passed in. Bounds come from Parabola2D; output dependence comes from the pen.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class Parabola : ItemBase
        {
            public GALVENO.GiCL2D.Parabola2D Parabola2D { get; set; }

            /// <summary>
            /// The given Parabola2D is stored as is, not copied.
            /// </summary>
            public Parabola(GALVENO.GiCL2D.Parabola2D parab, Pen pen)
            {
                Parabola2D = parab;
                Pen = pen;
            }
            public Parabola(Point begin, Point point, Point end, Pen pen)
            {
                Parabola2D = new GALVENO.GiCL2D.Parabola2D(begin, point, end);
                Pen = pen;
            }

            /// <summary>
            /// Setters change the stored Parabola2D in place, so Control and Boundary follow the
            /// new points.
            /// </summary>
            public Point Begin { get { return Parabola2D.Begin; } set { Parabola2D.Begin = value; } }
            public Point End { get { return Parabola2D.End; } set { Parabola2D.End = value; } }
            public Point Point { get { return Parabola2D.Point; } set { Parabola2D.Point = value; } }
            public Point Control { get { return Parabola2D.Control; } }

            public Pen Pen { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary { get { return Parabola2D.Boundary; } }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen = Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                // The curve runs from Begin to End, with Control taken from Parabola2D.
                idc.DrawQuadraticBezier(Begin, Control, End, pen);
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // A null Pen defers to the context's default pen.
                return Pen != null ? Pen.IsDependToOutput(flags) : context.FindDefaultPen().IsDependToOutput(flags);
            }
        }
    }
}
