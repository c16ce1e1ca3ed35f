/*
 * Extends Line with optional shapes at either end, drawn after the segment in the line's pen
 * colour. The marker size is MarkSize through DependLength, capped at 40 percent of the segment
 * length, then scaled per shape by CommonShapeHeight. Bounds and output dependence are inherited
 * from Line.
 */
using System.Windows;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Отрезок с возможностью задать маркеры на концах. Маркеры могут быть заданы любой фигурой из
        /// перечисления CommonShape
        /// </summary>
        public class MarkedLine : Line
        {
            /// <summary>
            /// Either marker may be null to leave that end plain.
            /// </summary>
            public MarkedLine(Point begin, Point end, Pen pen, CommonShape? beginMark, CommonShape? endMark, double markSize)
                : base(begin, end, pen)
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
                idc.DrawLine(Begin, End, pen);
                if (BeginMark != null || EndMark != null)
                {
                    // dang measures the segment direction from the (0,1) vector; adding 90 and 270
                    // turns the two markers to face opposite ways along the line.
                    double dang = Vector.AngleBetween(new Vector(0, 1), ((Point)End).Minus(Begin));
                    double mrk = context.DependLength(MarkSize);
                    Size size = new Size(mrk, mrk);

                    double dist = GALVENO.GiCL2D.Funcs2D.Distance(Begin, End) * 0.4;

                    // For example, a MarkSize resolving to 5 on a segment of length 10 is cut to
                    // 4.
                    if (size.Width > dist)
                        size = new Size(dist, dist);

                    if (BeginMark != null)
                        idc.DrawCommonShape((CommonShape)BeginMark, CommonShapeHeight((CommonShape)BeginMark, size), Begin, 90 + dang, pen.Color);

                    if (EndMark != null)
                        idc.DrawCommonShape((CommonShape)EndMark, CommonShapeHeight((CommonShape)EndMark, size), End, 270 + dang, pen.Color);
                }

                context.CloseSceneItemDC(idc);
                return true;
            }
        }
    }
}
