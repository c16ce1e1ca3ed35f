/*
 * Stores a curve by its end points P0 and P1 and the vectors V0 and V1, and draws it with
 * DrawBezier. It uses the context's default pen when Pen is null. Its boundary and output
 * dependence come from the end points and the pen only.
 */
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class BezierCurve : ItemBase
        {
            public BezierCurve(Point p0, Point p1, Vector v0, Vector v1, Pen pen)
            {
                P0 = p0;
                P1 = p1;
                V0 = v0;
                V1 = v1;
                Pen = pen;
            }

            public Point P0 { get; set; }
            public Point P1 { get; set; }
            public Vector V0 { get; set; }
            public Vector V1 { get; set; }

            public Pen Pen { get; set; }

            /// <summary>
            /// The box spans only P0 and P1; the vectors are not included, so a curve that bulges
            /// past its end points extends outside this box.
            /// </summary>
            public override GALVENO.GiCL2D.Rect2D Boundary { get { return new GALVENO.GiCL2D.Rect2D(P0, P1); } }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen = Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                idc.DrawBezier(P0, P1, V0, V1, pen);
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
