/*
 * Draws markers spaced evenly along the segment from Begin to End. The number of intervals is
 * length over step, rounded, and at least two; markers go at the interior division points.
 * DrawBegin and DrawEnd govern the end markers, and every constructor sets them false. Size and
 * Step pass through DependLength, and the item is output-independent only when both are positive.
 */
using System.Windows;
using System.Windows.Media;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // Вектор групп цветных точек
        public class MarkVector : ItemBase
        {
            public MarkVector()
            {
                Begin = new Point();
                End = new Point();
                Step = 0.0;
                Shape = MarkShape.Point;
                Size = 0.0;
                PenColor = Colors.White;
                FillColor = Colors.White;
                // Both end markers start switched off.
                DrawBegin = DrawEnd = false;
            }

            public MarkVector(Point beginPoint, Point endPoint, double step, MarkShape shape, double size, Color pen, Color fill)
            {
                Begin = beginPoint;
                End = endPoint;
                Step = step;
                Shape = shape;
                Size = size;
                PenColor = pen;
                FillColor = fill;
                DrawBegin = DrawEnd = false;
            }

            public Point Begin { get; set; }

            public Point End { get; set; }

            public double Step { get; set; }

            public MarkShape Shape { get; set; }

            public double Size { get; set; }

            public Color PenColor { get; set; }

            public Color FillColor { get; set; }


            /// <summary>
            /// Private and set false by both constructors, so the end points get no marker.
            /// </summary>
            private bool DrawBegin { get; set; }


            private bool DrawEnd { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    // The box covers the segment and grows by half the marker size when Size is
                    // positive.
                    Rect2D rect = new Rect2D(Begin, End);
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
                double size = context.DependLength(Size);
                double step = context.DependLength(Step);
                Color pen = PenColor;
                if (pen == Colors.Transparent)
                    pen = context.FindDefaultPen().Color;
                Color brush = FillColor;
                if (brush == Colors.Transparent)
                    brush = context.FindDefaultBrush().Color;
                if (DrawBegin)
                    idc.DrawMark(Begin, Shape, size, pen, brush);
                // Nothing beyond the optional begin marker is drawn when Begin equals End or when
                // step is not positive.
                if ((!GALVENO.GiCL2D.Extension.IsEqual(Begin, End)) && Extension.IsGreater(step, 0))
                {
                    if (DrawEnd)
                        idc.DrawMark(End, Shape, size, pen, brush);
                    // The count is length / step rounded to the nearest whole number, with exactly
                    // .5 rounding down. For example, length 10 and step 3 give 3.33, so 3
                    // intervals with markers at 1/3 and 2/3.
                    double count = Funcs2D.Distance(Begin, End) / step;
                    int icount = (int)count;
                    if ((count - icount) > 0.5)
                        icount++;
                    // Fewer than two intervals is raised to two, so at least the midpoint gets a
                    // marker.
                    if (icount < 2)
                        icount = 2;
                    count = icount;
                    for (int i = 1; i < icount; i++)
                    {
                        Point pt = Funcs2D.PointOnLine(Begin, End, i / (double)count);
                        idc.DrawMark(pt, Shape, size, pen, brush);
                    }
                }

                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Independent only when both Size and Step are positive.
                if (Size > 0.0 && Step > 0.0)
                    return false;
                return true;
            }
        }
    }
}
