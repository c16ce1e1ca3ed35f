/*
 * Defines the arc item and a variant with end markers. Both open a per-item context on the scene
 * context, draw into it and close it. Arc uses the context's default pen when Pen is null. It
 * draws a straight segment from Begin to End when its Arc2D reports empty, and the arc otherwise.
 * ArcMarked always draws the arc, then places optional shapes at both ends, turned to follow the
 * arc and sized from MarkSize through the context. For both, output dependence comes from the pen
 * alone.
 */
using System.Windows;
using GALVENO.GiCL2D;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // Дуга
        public class Arc : ItemBase
        {
            /// <summary>
            /// The default arc has no pen, so drawing falls back to the context's default pen.
            /// </summary>
            public Arc()
            {
                Pen = null;
                Arc2D = new Arc2D();
            }
            // Конструктор дуги
            // arc - дуга
            // pen - перо
            public Arc(GALVENO.GiCL2D.Arc2D arc, Pen pen)
            {
                Arc2D = arc;
                Pen = pen;
            }

            public Arc(Point pt1, Point pt2, Point pt3, Pen pen)
            {
                Arc2D = new Arc2D(pt1, pt2, pt3);
                Pen = pen;
            }

            public Arc2D Arc2D { get; set; }

            public Pen Pen { get; set; }

            public override Rect2D Boundary { get { return Arc2D.Boundary; } }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                // Without an item context nothing is drawn and false is returned, with no close
                // call.
                if (idc == null)
                    return false;

                Pen pen = Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                // An empty Arc2D still produces a visible segment between its end points.
                if (Arc2D.IsEmpty)
                {
                    idc.DrawLine(Arc2D.Begin, Arc2D.End, pen);
                }
                else
                {
                    idc.DrawArc(Arc2D, pen);
                }
                // Each successful open is paired with this close before true is returned.
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // A null Pen defers to the context's default pen, so the answer can differ from
                // one context to another.
                return Pen != null ? Pen.IsDependToOutput(flags) : context.FindDefaultPen().IsDependToOutput(flags);
            }
        }

        // Дуга с возможностью указать маркеры на концах дуги
        public class ArcMarked : Arc
        {
            /// <summary>
            /// Either marker may be null to leave that end plain; markSize is resolved through
            /// DependLength at draw time.
            /// </summary>
            public ArcMarked(Point pt1, Point pt2, Point pt3, Pen pen, CommonShape? beginMark, CommonShape? endMark, double markSize)
                : base(pt1, pt2, pt3, pen)
            {
                BeginMark = beginMark;
                EndMark = endMark;
                MarkSize = markSize;
            }

            public ArcMarked(GALVENO.GiCL2D.Arc2D arc, Pen pen, CommonShape? beginMark, CommonShape? endMark, double markSize)
                : base(arc, pen)
            {
                BeginMark = beginMark;
                EndMark = endMark;
                MarkSize = markSize;
            }

            public CommonShape? BeginMark { get; set; }

            public CommonShape? EndMark { get; set; }

            public double MarkSize { get; set; }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen = Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                // Unlike Arc, there is no straight-line fallback here for an empty Arc2D.
                idc.DrawArc(Arc2D, pen);

                if (BeginMark != null || EndMark != null)
                {
                    double mrk = context.DependLength(MarkSize);
                    double as1, as2;
                    Arc2D.GetAngles(out as1, out as2);
                    as1 = Funcs2D.Degrees(as1);
                    as2 = Funcs2D.Degrees(as2);
                    // dangl is half the mark length expressed in degrees of this circle. For
                    // example, radius 10 gives about 62.83 around, so a mark of 2 gives 1 /
                    // 0.1745, about 5.7 degrees.
                    double dangl = AngleDel(Arc2D.Circle2D, mrk / 2.0);
                    // as1 is the start angle and as2 the signed sweep, both in degrees; plus
                    // mirrors the marker turns so they work for sweeps of either sign.
                    double plus = as2 < 0.0 ? -1.0 : 1.0;
                    // The begin marker turns 90 degrees plus dangl with the sweep, and its size
                    // goes through CommonShapeHeight for the shape's proportion.
                    if (BeginMark != null)
                        idc.DrawCommonShape((CommonShape)BeginMark, CommonShapeHeight((CommonShape)BeginMark, new Size(mrk, mrk)), Arc2D.Begin, as1 + (90 + dangl) * plus, pen.Color);
                    // The end marker sits at the end angle as1 + as2 and turns the same amount
                    // against the sweep, so the two markers face opposite ways.
                    if (EndMark != null)
                        idc.DrawCommonShape((CommonShape)EndMark, CommonShapeHeight((CommonShape)EndMark, new Size(mrk, mrk)), Arc2D.End, as1 + as2 - (90 + dangl) * plus, pen.Color);
                }

                context.CloseSceneItemDC(idc);
                return true;
            }

            /// <summary>
            /// One degree spans circumference / 360 of length, so the result is the length dc
            /// measured in degrees.
            /// </summary>
            private double AngleDel(Circle2D c, double dc)
            {
                double dl = c.Circumference / 360.0;
                return dc / dl;
            }
        }
    }
}
