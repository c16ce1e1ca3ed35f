/*
 * Draws many segments with one pen in a single DrawLines call, then optionally adds a begin marker
 * and an end marker to each segment. The marker size comes from MarkSize through DependLength, is
 * capped at 40 percent of each segment's length, and is scaled per shape by CommonShapeHeight.
 * Output dependence is decided by the pen only.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Группа отрезков с общим пером и маркерами на концах каждого отрезка
        /// </summary>
        public class GroupedMarkedLine : ItemBase
        {
            /// <summary>
            /// The list is stored by reference, so later changes by the caller show up in the item.
            /// </summary>
            public GroupedMarkedLine(Pen pen, CommonShape? beginMark, CommonShape? endMark, double markSize, List<Tuple<Point, Point>> linesCoordinates)
            {
                CommonPen = pen;
                BeginMark = beginMark;
                EndMark = endMark;
                MarkSize = markSize;
                LinesCoordinates = linesCoordinates;
            }

            public CommonShape? BeginMark { get; set; }

            public CommonShape? EndMark { get; set; }

            public double MarkSize { get; set; }

            public Pen CommonPen { get; set; }

            public List<Tuple<Point, Point>> LinesCoordinates { get; set; }

            public override Rect2D Boundary
            {
                get
                {
                    // The box starts at the first segment's begin point, so the list must hold at
                    // least one segment when this is read.
                    Rect2D rect = new Rect2D(LinesCoordinates[0].Item1, LinesCoordinates[0].Item1);
                    foreach (var (begin, end) in LinesCoordinates)
                    {
                        rect.Union(begin);
                        rect.Union(end);
                    }
                    return rect;
                }
            }

            /// <summary>
            /// Appends a segment; the owning scene's cached boundary is not updated until
            /// RegenerateBoundary runs.
            /// </summary>
            public void AddCoordinate(Point begin, Point end)
            {
                LinesCoordinates.Add(Tuple.Create(begin, end));
            }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                // A null pen falls back to the context default.
                Pen pen = CommonPen ?? context.FindDefaultPen();
                idc.DrawLines(LinesCoordinates, pen);
                double mrk = context.DependLength(MarkSize);
                foreach (var (begin, end) in LinesCoordinates)
                {
                    // With no markers at all the loop runs without drawing anything.
                    if (BeginMark == null && EndMark == null)
                        continue;

                    // dang is the segment direction measured from the (0,1) vector; adding 90 and
                    // 270 turns the two markers to face opposite ways along the segment.
                    double dang = Vector.AngleBetween(new Vector(0, 1), ((Point)end).Minus(begin));
                    Size size = new Size(mrk, mrk);

                    // The cap is 0.4 of the segment length; for example, a mark of 5 on a segment
                    // 10 long becomes 4.
                    double dist = Funcs2D.Distance(begin, end) * 0.4;

                    if (size.Width > dist)
                        size = new Size(dist, dist);

                    if (BeginMark != null)
                        idc.DrawCommonShape((CommonShape)BeginMark, CommonShapeHeight((CommonShape)BeginMark, size), begin, 90 + dang, pen.Color);

                    if (EndMark != null)
                        idc.DrawCommonShape((CommonShape)EndMark, CommonShapeHeight((CommonShape)EndMark, size), end, 270 + dang, pen.Color);
                }

                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                return CommonPen != null ? CommonPen.IsDependToOutput(flags) : context.FindDefaultPen().IsDependToOutput(flags);
            }
        }
    }
}
