/*
 * Draws an open chain of points with one pen, falling back to the context's default pen. The point
 * list is kept by reference, its boundary covers every point, and output dependence comes from the
 * pen.
 */
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class PolyLine : ItemBase
        {
            public PolyLine()
            {
                Pen = null;
                // The default is an empty list, which gives an empty boundary and an empty
                // DrawPolyLine call.
                Points = new List<Point>();
            }

            /// <summary>
            /// The list is stored by reference, so later edits by the caller change the drawn line.
            /// </summary>
            public PolyLine(IList<Point> points, Pen pen)
            {
                Points = points;
                Pen = pen;
            }

            public IList<Point> Points { get; set; }

            public Pen Pen { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    if (Points.Count == 0)
                        return GALVENO.GiCL2D.Rect2D.Empty;

                    // Starts as a zero-size box at the first point and grows to include each
                    // further point.
                    GALVENO.GiCL2D.Rect2D rect = new GALVENO.GiCL2D.Rect2D(Points[0], new Size(0, 0));
                    for (int i = 1; i < Points.Count; i++)
                        rect.Union(Points[i]);

                    return rect;
                }
            }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen = Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                idc.DrawPolyLine(Points, pen);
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
