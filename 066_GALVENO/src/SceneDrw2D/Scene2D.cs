/*
 * Completes Scene2D with its constructors and scaled bounds, and defines the circle item and the
 * dimension items. Circle builds its geometry from one, two or three directing points and draws
 * through AreaBase's pen and brush. The linear dimensions derive from DimLinear. Each resolves
 * pattern, pen and font to context defaults, sizes symbols and text from HeightText through
 * DependLength, and draws extension lines, dimension lines, symbols and labels through one item
 * context. DimAngle stands on ItemBase and labels an arc with its sweep. With Atomized set, each
 * drawn part is preceded by BeginGroupe with a numbered group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using GALVENO.GiCL2D;
using System.Text;
using System.Linq;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // правая система координат, начало координат находится левее и выше левого нижнего угла
        // ось x направлена горизонтально вправо
        // ось y направлена вертикально вниз
        // геометрия экранированных элементов сохраняется без изменения
        // (толщина линий, стрелкы на концах линий, высота и предметная площадь текста и т.п.)
        // геометрия НЕ экранированных элементов может изменяться
        // в зависимости от размеров области, на которую проецируются элементы

        public Scene2D()
        {
            // A new scene has no items, no owners and an empty boundary, and Scale 1 makes Bounds
            // return the boundary unchanged. All defaults start null or 0, so items drawn in it
            // take their defaults from the context. ZoomAll starts true and both item value limits
            // start as NaN.
            myBoundary = Rect2D.Empty;
            Scale = 1.0;
            mySceneItems = new List<ISceneItem>();
            myOwners = new List<IBlockInsert>();
            DefaultPen = null;
            DefaultBrush = null;
            DefaultFontPattern = null;
            DefaultDimPattern = null;
            DefaultTextHight = 0.0;
            Name = string.Empty;
            Coordinate = null;
            ZoomAll = true;
            MinSceneItemValue = double.NaN;
            MaxSceneItemValue = double.NaN;
        }

        /// <summary>
        /// Same as the default constructor but with a chosen scale, which Bounds applies to the
        /// width and height.
        /// </summary>
        public Scene2D(double scale) : this()
        {
            Scale = scale;
            Name = string.Empty;
        }

        /// <summary>
        /// Границы сцены с учетом масштаба
        /// </summary>
        public Rect Bounds
        {
            get
            {
                // Scale 1 or an empty boundary returns the cached rectangle as is.
                if (Scale == 1.0 || myBoundary.IsEmpty)
                    return (Rect)myBoundary;
                // Only the width and height are scaled; the corner stays. For example, a boundary
                // at (2,3) of 10 by 4 with scale 0.5 reads as (2,3) of 5 by 2.
                return new Rect(myBoundary.X, myBoundary.Y, myBoundary.Width * Scale, myBoundary.Height * Scale);
            }
        }
    }

    // 2D-объекты изменяются при перемещении точки просмотра в ту или иную сторону или наклоне камеры
    public partial class Scene2D
    {
        #region  2D-объекты/примитивы/сущности/элементы

        /// <summary>
        /// Circle whose geometry comes either from a centre and radius or from two or three points;
        /// the points are kept for GetDirectingPoints.
        /// </summary>
        [PrimitiveEntity]
        public class Circle : AreaBase
        {
            /// <summary>
            /// Geometry used for bounds and drawing; Center and Radius read and write it directly.
            /// </summary>
            private Circle2D myCircle;
            /// <summary>
            /// Copy of the two or three points the circle was built from, null when it was built
            /// from a single centre.
            /// </summary>
            private Point[] myDPoints;

            public Circle()
            {
                myCircle = new Circle2D();
                myDPoints = null;
            }

            /// <summary>
            /// Pen and brush give outline and fill (mode All). The pen-only and brush-only
            /// overloads below choose Line or Fill through AreaBase, and all three then build the
            /// geometry from the points.
            /// </summary>
            public Circle(Point[] pt, double radius, Pen pen, Brush brush)
                : base(pen, brush)
            {
                PutDirectingPoints(pt, radius);
            }

            public Circle(Point[] pt, double radius, Pen pen)
                : base(pen)
            {
                PutDirectingPoints(pt, radius);
            }

            public Circle(Point[] pt, double radius, Brush brush)
                : base(brush)
            {
                PutDirectingPoints(pt, radius);
            }

            public Point Center
            {
                get { return myCircle.Center; }
                set { myCircle.Center = value; }
            }

            public double Radius
            {
                get { return myCircle.Radius; }
                set { myCircle.Radius = value; }
            }

            public Circle2D Circle2D { get { return myCircle; } }

            public override Rect2D Boundary
            {
                get
                {
                    // A positive radius inflates the centre point by the radius on both axes.
                    // Otherwise the boundary is the centre point, since the drawn radius is only
                    // known at output time.
                    if (Radius > 0)
                    {
                        var res = new Rect2D(Center.X, Center.Y, 0, 0);
                        res.Inflate(Radius, Radius);
                        return res;
                    }
                    return new Rect2D(Center.X, Center.Y, 0, 0);
                }
            }

            /// <summary>
            /// Returns a new array so callers cannot change the stored points; null for a circle
            /// built from one centre.
            /// </summary>
            public Point[] GetDirectingPoints()
            {
                if (myDPoints == null)
                    return null;
                return myDPoints.ToArray();
            }

            public override bool Draw(ISceneDC context)
            {
                // An empty Circle2D returns false before any context is opened, so there is
                // nothing to close.
                if (myCircle.IsEmpty)
                    return false;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen;
                Brush brush;
                // Either pen or brush may come back null, depending on AreaDrawing.
                UpdatePenAndBrush(context, out pen, out brush);
                var r = Radius;
                // A non-positive radius is resolved through DependLength at draw time, while the
                // boundary treats it as a point.
                if (r <= 0)
                    r = context.DependLength(r);
                idc.DrawCircle(Center, r, pen, brush);
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // A non-positive radius makes the circle output-dependent; otherwise the pen and
                // brush decide.
                if (Radius <= 0)
                    return true;
                return base.IsDependToOutput(context, flags);
            }

            private void PutDirectingPoints(Point[] pt, double r)
            {
                // A null array throws NullReferenceException and an empty one FormatException, so
                // callers must pass at least one point.
                if (pt == null)
                    throw new NullReferenceException();
                if (pt.Length == 0)
                    throw new FormatException();
                myDPoints = null;
                // One point: a centre with radius r, and no directing points are kept.
                if (pt.Length == 1)
                {
                    myCircle = new Circle2D(pt[0], r);
                    return;
                }

                // Two points: both are copied and passed with r to Circle2D.
                if (pt.Length == 2)
                {
                    myDPoints = pt.ToArray();
                    myCircle = new Circle2D(pt[0], pt[1], r);
                    return;
                }

                // Three or more: only the first three are kept and passed to Circle2D, and r is
                // not used; a fourth point is simply dropped.
                myDPoints = new Point[3];
                for (int i = 0; i < 3; i++)
                    myDPoints[i] = pt[i];
                myCircle = new Circle2D(pt[0], pt[1], pt[2]);
            }
        }

        /// <summary>
        /// Kind tag set by each dimension constructor; DimLinear starts at Not.
        /// </summary>
        public enum DimType
        {
            Not = 0,
            General
            , Horizontal
            , Vertical
            , Height
            , Diameter
            , Radius
            , Stationing
            , MultiLevel
        }

        /// <summary>
        /// Chained draws consecutive spans on one line. ChainedAndSuma adds an overall span one
        /// level further out. Leveling draws each span from a common start on its own stacked line.
        /// The multi-point constructors turn Not into Chained.
        /// </summary>
        public enum DimCollectionType
        {
            Not = 0,
            Chained,
            ChainedAndSuma,
            Leveling
        }

        [DimensionEntity]
        public class DimGeneral : DimLinear
        {
            /// <summary>
            /// Aligned dimension between two points. Angle is the direction from begin to end, in
            /// degrees from the +X axis, as Vector.AngleBetween returns it, so it lies between -180
            /// and 180.
            /// </summary>
            public DimGeneral(Point begin, Point end, double offset, double textheight, DimAlign align = DimAlign.Center, DimPattern patt = null)
                : base(1)
            {
                Begin = begin;
                myDimSingle = new Point[] { begin, end };
                Offset = offset;
                HeightText = textheight;
                Pattern = patt;
                Align = align;
                DimType = DimType.General;
                Angle = Vector.AngleBetween(new Vector(1.0, 0.0), ((Point)end).Minus(begin));
            }

            /// <summary>
            /// Writes go straight into the stored point array, so Boundary and Draw see the new
            /// end.
            /// </summary>
            public Point End { get { return myDimSingle[1]; } set { myDimSingle[1] = value; } }

            public override bool Draw(ISceneDC context)
            {
                // Draws only when the base returns false and the label is non-empty; either way
                // the result is true unless no item context can be opened.
                if (base.Draw(context) == false)
                {
                    DimPattern dp = Pattern;
                    if (dp == null)
                        dp = context.FindDefaultDimPattern();
                    // The value is the straight distance from Begin to End, formatted with the
                    // pattern's digits, scale and suffix.
                    string txt = MakeText(Funcs2D.Distance(Begin, End), dp, false, false, false);
                    if (txt.Length > 0)
                    {
                        ISceneItemDC idc = context.OpenSceneItemDC(this);
                        if (idc == null)
                            return false;
                        // ptb is the dimension line: the Begin-End segment moved sideways by
                        // Offset through LineOffset.
                        Point[] ptb = Funcs2D.LineOffset(Begin, End, Offset);//line begin - end
                        Point point;
                        Pen pen = dp.Pen;
                        if (pen == null)
                            pen = context.FindDefaultPen();
                        FontPattern font = dp.Font;
                        if (font == null)
                            font = context.FindDefaultFontPattern();
                        // txth sizes the text, the symbols and the extension lines' overshoot.
                        double txth = context.DependLength(HeightText);

                        double angl = Vector.AngleBetween(new Vector(1.0, 0.0), ((Point)End).Minus(Begin));
                        double angp = angl;

                        Size textSize = idc.TextSize(txt, txth, font);

                        //начальная выноска
                        Point[] backline = LeaderLine(Begin, ptb[0], txth, dp);
                        // Group numbers: 0 for the start extension, 2 for the end extension, 3 for
                        // the text and 1 for the dimension line with its symbols.
                        if (Atomized) idc.BeginGroupe((int)0);
                        if (backline != null)
                            idc.DrawLine(backline[0], backline[1], pen);
                        //конечная выноска
                        backline = LeaderLine(End, ptb[1], txth, dp);
                        if (Atomized) idc.BeginGroupe((int)2);
                        if (backline != null)
                            idc.DrawLine(backline[0], backline[1], pen);

                        // The direction is brought into 0 to 360. For 90 < angle ≤ 270 it is
                        // turned by 180 and the line's ends are swapped so the text reads upright;
                        // for example, -150 becomes 210 and then 390, drawn like 30.
                        if (angl < 0.0)
                            angl = 360.0 + angl;
                        if (angl > 90.0 && angl <= 270)
                        {
                            angl += 180.0;
                            angp = angl;
                            point = ptb[0];
                            ptb[0] = ptb[1];
                            ptb[1] = point;
                        }
                        // Centre alignment adds 180 to the symbol angle. angp + 180 and angp are
                        // then used at the two ends, so the symbols always face opposite ways.
                        if (Align == DimAlign.Center)
                            angp += 180.0;

                        TextAlign align;
                        // BaseLine returns the line to draw, lengthened for Left and Right to
                        // carry the text past one end, together with the text point and alignment.
                        Point[] BaseLinead = BaseLine(ptb[0], ptb[1], textSize, dp, out point, out align);
                        if (Atomized) idc.BeginGroupe((int)3);
                        idc.DrawText(txt, txth, point, angl, new Point(), align, font);
                        if (Atomized) idc.BeginGroupe((int)1);
                        idc.DrawLine(BaseLinead[0], BaseLinead[1], pen);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size { Width = txth, Height = txth }, ptb[0], angp + 180.0, pen.Color);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size { Width = txth, Height = txth }, ptb[1], angp, pen.Color);
                        context.CloseSceneItemDC(idc);
                    }
                }
                return true;
            }

            public override Rect2D Boundary
            {
                get
                {
                    Rect2D rect = base.Boundary;
                    double off = Offset;
                    // The box adds the dimension line pushed out by Offset plus the text height on
                    // the same side. For example, Offset -5 with text height 2 uses -7, and Offset
                    // 5 uses 7.
                    if (HeightText > 0.0)
                        if (off < 0.0)
                            off -= HeightText;
                        else
                            off += HeightText;
                    Point[] p = Funcs2D.LineOffset(Begin, End, off);
                    rect.Union(p[0]);
                    rect.Union(p[1]);
                    return rect;
                }
            }
        }

        [DimensionEntity]
        public class DimHorizontal : DimLinear
        {
            /// <summary>
            /// Single horizontal span. Angle is 0 when begin lies left of end and 180 otherwise.
            /// The collection type stays Not, so MakeDim uses BaseLine and Align.
            /// </summary>
            public DimHorizontal(Point begin, Point end, double offset, double textheight, DimAlign align = DimAlign.Center, DimPattern patt = null, bool presentValue = true)
                : base(1)
            {
                myDimSingle = new Point[] { begin, end };
                Begin = begin;
                Offset = offset;
                HeightText = textheight;
                Align = align;
                Pattern = patt;
                DimType = DimType.Horizontal;
                Angle = begin.X < end.X ? 0 : 180;
                PresentValue = presentValue;
            }

            public DimHorizontal(Point[] points, double offset, double textheight, DimCollectionType collectiontype, DimPattern patt = null, bool right_align = false)
                : base(1)
            {
                // Fewer than two points throws FormatException. Not is promoted to Chained, so
                // this constructor always draws a chain or levels.
                if (points.Length < 2)
                    throw new FormatException();

                CollectionType = collectiontype;

                if (CollectionType == DimCollectionType.Not)
                    CollectionType = DimCollectionType.Chained;

                // A copy is sorted by Y first to pick Begin as the point on the side the offset
                // points to: the largest Y for an offset of 0 or more, the smallest otherwise.
                myDimSingle = points.Clone() as Point[];
                Array.Sort(myDimSingle, delegate (Point a, Point b) { return a.Y.CompareTo(b.Y); });

                // Begin.Y is the base every dimension line is measured from; for example, points
                // at Y 1, 4 and 2 with offset 3 give lines at Y 7.
                if (offset >= 0)
                    Begin = myDimSingle[myDimSingle.Length - 1];
                else
                    Begin = myDimSingle[0];


                // Then sorted by X so the chain runs from left to right.
                Array.Sort(myDimSingle, delegate (Point a, Point b) { return a.X.CompareTo(b.X); });

                Offset = offset;
                HeightText = textheight;
                Pattern = patt;
                // right_align makes levelled spans start from the rightmost point (Angle 180);
                // otherwise they start from the leftmost (Angle 0).
                if (right_align)
                {
                    Align = DimAlign.Right;
                    Angle = 180.0;
                }
                else
                {
                    Align = DimAlign.Left;
                    Angle = 0.0;
                }
                DimType = DimType.Horizontal;
            }

            public override bool Draw(ISceneDC context)
            {
                if (base.Draw(context) == false)
                {
                    ISceneItemDC idc = context.OpenSceneItemDC(this);
                    if (idc == null)
                        return false;
                    DimPattern dp = Pattern;
                    if (dp == null)
                        dp = context.FindDefaultDimPattern();
                    Pen pen = dp.Pen;
                    if (pen == null)
                        pen = context.FindDefaultPen();
                    FontPattern font = dp.Font;
                    if (font == null)
                        font = context.FindDefaultFontPattern();

                    Point[] ptb = null;
                    // txth is the output text height, used for symbols, overshoot and the spacing
                    // between levels.
                    double txth = context.DependLength(HeightText);
                    if (CollectionType == DimCollectionType.Chained || CollectionType == DimCollectionType.ChainedAndSuma || CollectionType == DimCollectionType.Not)
                    {
                        Point pt10 = new Point(myDimSingle[0].X, Begin.Y + Offset); //The beginning of the dimension line
                        // For ChainedAndSuma the first extension line reaches the total dimension,
                        // txth × myKoefLeveling beyond Offset on the same side.
                        if (CollectionType == DimCollectionType.ChainedAndSuma)
                        {
                            if (Offset < 0.0)
                                pt10.Y -= txth * myKoefLeveling;
                            else
                                pt10.Y += txth * myKoefLeveling;
                        }
                        ptb = LeaderLine(myDimSingle[0], pt10, txth, dp);
                        if (Atomized) idc.BeginGroupe((int)0);
                        if (ptb != null)
                            idc.DrawLine(ptb[0], ptb[1], pen);
                        for (int i = 1; i < myDimSingle.Length; ++i)
                            MakeDim(idc, i - 1, myDimSingle[i - 1], myDimSingle[i], Offset, txth, dp, font, pen);//size segment dimension, first point, second point, vertical offset from the first point,dimension size, parameters printing
                        // The total from the first to the last point is drawn once more on the
                        // outer level. Passing Length as the index keeps its group numbers apart
                        // from those of the spans.
                        if (CollectionType == DimCollectionType.ChainedAndSuma)
                        {
                            double offs = Math.Abs(Offset) + txth * myKoefLeveling;
                            if (Offset < 0.0)
                                offs *= -1.0;
                            MakeDim(idc, myDimSingle.Length, myDimSingle[0], myDimSingle[myDimSingle.Length - 1], offs, txth, dp, font, pen);
                        }
                    }
                    else
                    {
                        // Leveling: add is the offset of the outermost level, so the shared
                        // extension line at the start reaches every stacked line. For example, 4
                        // points, txth 2 and factor 2 give add 8.
                        double add = txth * (myDimSingle.Length - 2) * myKoefLeveling;
                        if (Offset < 0.0)
                            add *= -1.0;
                        int z;
                        // Left measures every span from the first point; Right measures from the
                        // last point, walking backward.
                        if (Align == DimAlign.Left)
                            z = 0;
                        else
                            z = myDimSingle.Length - 1;
                        ptb = LeaderLine(myDimSingle[z], new Point(myDimSingle[z].X, Begin.Y + Offset + add), txth, dp);
                        if (Atomized) idc.BeginGroupe((int)0);
                        if (ptb != null)
                            idc.DrawLine(ptb[0], ptb[1], pen);
                        for (int i = 1; i < myDimSingle.Length; ++i)
                        {
                            int j;
                            if (Align == DimAlign.Left)
                                j = i;
                            else
                                j = z - i;
                            // Span i sits (i - 1) levels beyond Offset; for example, i = 3 with
                            // txth 2 and factor 2 lies 8 further out.
                            add = txth * (i - 1) * myKoefLeveling;
                            if (Offset < 0.0)
                                add *= -1.0;
                            MakeDim(idc, i - 1, myDimSingle[z], myDimSingle[j], Offset + add, txth, dp, font, pen);
                        }
                    }
                    context.CloseSceneItemDC(idc);
                }

                return true;
            }

            /// <summary>
            /// Создает размерную линию представляющую расстояние между двумя точками
            /// itdc - контекст для рисования
            /// i - номер размерной линии
            /// begin - первая точка
            /// end - последняя точка
            /// offset - смещение размерной линии
            /// txth - высота шрифта на который указывает размерная линия
            /// patt - описание размерной линии
            /// font - описание шрифта
            /// pen - описание линии
            /// </summary>
            private void MakeDim(ISceneItemDC itdc, int i,
                Point begin, Point end, double offset, double txth,
                DimPattern patt, FontPattern font, Pen pen)
            {
                // Only the X difference is measured. z records that end lies left of begin, which
                // turns the symbols by 180 and, for a single span, reverses the points given to
                // BaseLine.
                double len = end.X - begin.X;
                bool z = len < 0.0;
                len = Math.Abs(len);
                string txt = MakeText(len, patt, false, false, false);
                Size textSize = itdc.TextSize(txt, txth, font);
                Point[] pnt = new Point[2];
                pnt[0].X = begin.X;
                pnt[1].X = end.X;
                // The dimension line is always at Begin.Y plus offset, whatever the Y of the two
                // measured points.
                pnt[0].Y = pnt[1].Y = Begin.Y + offset;

                Point BaseWord;//Basic position of the text
                TextAlign txtAlign;

                // Only the end point gets an extension line here; the first point's is drawn by
                // Draw.
                Point[] line = LeaderLine(end, pnt[1], txth, patt);//a leader line
                // Per span i the groups are 3i+2 for the extension, 3i+3 for the text and 3i+1 for
                // the line and symbols, which leaves 0 for the caller's start extension.
                if (Atomized) itdc.BeginGroupe((int)(i * 3 + 2));
                if (line != null)
                    itdc.DrawLine(line[0], line[1], pen);
                int as1 = z ? 180 : 0;

                // Only a single span (type Not) uses BaseLine and can put the text outside; chains
                // centre the text on their span with Bottom alignment.
                if (CollectionType == DimCollectionType.Not)
                {
                    int first, second;
                    if (z == false)
                    {
                        first = 0;
                        second = 1;
                    }
                    else
                    {
                        first = 1;
                        second = 0;
                    }
                    line = BaseLine(pnt[first], pnt[second], textSize, patt, out BaseWord, out txtAlign);
                    // Left or Right alignment turns the symbols by 180.
                    if (Align != DimAlign.Center)
                        as1 -= 180;
                }
                else
                {
                    BaseWord = Funcs2D.PointOnLine(pnt[0], pnt[1], 0.5);
                    line = pnt;
                    txtAlign = TextAlign.Bottom;
                }
                if (Atomized) itdc.BeginGroupe((int)(i * 3 + 3));
                itdc.DrawText(txt, txth, BaseWord, 0.0, new Point(), txtAlign, font);

                if (Atomized) itdc.BeginGroupe((int)(i * 3 + 1));
                itdc.DrawLine(line[0], line[1], pen);

                if (i == 0 || patt.Symbol != DimLinearShape.DimStroke || patt.Symbol != DimLinearShape.Dot)
                    itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), pnt[0], as1, pen.Color);
                // The end symbol is turned 180 from the start one.
                itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), pnt[1], as1 + 180, pen.Color);
            }

            public override Rect2D Boundary
            {
                get
                {
                    Rect2D rect = base.Boundary;
                    double off;
                    // Leveling reaches the outermost stacked level, and ChainedAndSuma doubles
                    // Offset for its outer total line.
                    if (CollectionType == DimCollectionType.Leveling)
                    {
                        double add = Math.Abs(HeightText) * (myDimSingle.Length - 2) * myKoefLeveling;
                        if (Offset < 0)
                            add *= -1;
                        off = Offset + add;
                    }
                    else
                    {
                        off = Offset;
                        if (CollectionType == DimCollectionType.ChainedAndSuma)
                            off *= 2.0;
                    }
                    // With a positive text height and Offset, one more level of text height times
                    // the factor is added. For example, Offset 5, ChainedAndSuma, text 2 and
                    // factor 2 give 10 + 4 = 14.
                    if (HeightText > 0.0 && Offset > 0.0)
                        off += HeightText * myKoefLeveling;
                    Point[] pts = new Point[2];
                    pts[0].X = myDimSingle[0].X;
                    pts[1].X = myDimSingle[myDimSingle.Length - 1].X;
                    pts[0].Y = pts[1].Y = Begin.Y + off;
                    rect.Union(pts[0]);
                    rect.Union(pts[1]);
                    return rect;
                }
            }
        }

        [DimensionEntity]
        public class DimVertical : DimLinear
        {
            /// <summary>
            /// Single vertical span; Angle is 90 when begin has the smaller Y and 270 otherwise.
            /// </summary>
            public DimVertical(Point begin, Point end, double offset, double textheight, DimAlign align = DimAlign.Center, DimPattern patt = null, bool presentValue = true)
                : base(1)
            {
                myDimSingle = new Point[] { begin, end };
                Begin = begin;
                Offset = offset;
                HeightText = textheight;
                Align = align;
                Pattern = patt;
                DimType = DimType.Vertical;
                Angle = begin.Y < end.Y ? 90 : 270;
                PresentValue = presentValue;
            }

            /// <summary>
            /// Mirror of the horizontal chain with the axes swapped. It needs at least two points
            /// and promotes Not to Chained. Begin is the point with the largest X for an offset of
            /// 0 or more and the smallest otherwise, and the points are then sorted by Y. top_align
            /// gives Right with Angle 270; otherwise Left with Angle 90.
            /// </summary>
            public DimVertical(Point[] points, double offset, double textheight, DimCollectionType collectiontype, DimPattern patt = null, bool top_align = false)
                : base(1)
            {
                if (points.Length < 2)
                    throw new FormatException();

                CollectionType = collectiontype;

                if (CollectionType == DimCollectionType.Not)
                    CollectionType = DimCollectionType.Chained;

                myDimSingle = points.Clone() as Point[];
                Array.Sort(myDimSingle, delegate (Point a, Point b) { return a.X.CompareTo(b.X); });

                if (offset >= 0)
                    Begin = myDimSingle[myDimSingle.Length - 1];
                else
                    Begin = myDimSingle[0];

                Array.Sort(myDimSingle, delegate (Point a, Point b) { return a.Y.CompareTo(b.Y); });

                Offset = offset;
                HeightText = textheight;
                Pattern = patt;
                if (top_align)
                {
                    Align = DimAlign.Right;
                    Angle = 270.0;
                }
                else
                {
                    Align = DimAlign.Left;
                    Angle = 90.0;
                }
                DimType = DimType.Vertical;
            }

            public override bool Draw(ISceneDC context)
            {
                if (base.Draw(context) == false)
                {
                    ISceneItemDC idc = context.OpenSceneItemDC(this);
                    if (idc == null)
                        return false;
                    DimPattern dp = Pattern;
                    if (dp == null)
                        dp = context.FindDefaultDimPattern();
                    Pen pen = dp.Pen;
                    if (pen == null)
                        pen = context.FindDefaultPen();
                    FontPattern font = dp.Font;
                    if (font == null)
                        font = context.FindDefaultFontPattern();

                    Point[] ptb = null;
                    double txth = context.DependLength(HeightText);
                    // Same three collection modes as the horizontal dimension, with offsets taken
                    // along X.
                    if (CollectionType == DimCollectionType.Chained || CollectionType == DimCollectionType.ChainedAndSuma || CollectionType == DimCollectionType.Not)
                    {
                        Point pt10 = new Point(Begin.X + Offset, myDimSingle[0].Y);
                        // ChainedAndSuma pushes the first extension line out to the total's level.
                        if (CollectionType == DimCollectionType.ChainedAndSuma)
                        {
                            if (Offset < 0.0)
                                pt10.X -= txth * myKoefLeveling;
                            else
                                pt10.X += txth * myKoefLeveling;
                        }
                        ptb = LeaderLine(myDimSingle[0], pt10, txth, dp);
                        if (Atomized) idc.BeginGroupe((int)0);
                        if (ptb != null)
                            idc.DrawLine(ptb[0], ptb[1], pen);
                        for (int i = 1; i < myDimSingle.Length; ++i)
                            MakeDim(idc, i - 1, myDimSingle[i - 1], myDimSingle[i], Offset, txth, dp, font, pen);
                        // The total span is drawn once more on the outer level, with its own group
                        // numbers.
                        if (CollectionType == DimCollectionType.ChainedAndSuma)
                        {
                            double offs = Math.Abs(Offset) + txth * myKoefLeveling;
                            if (Offset < 0.0)
                                offs *= -1.0;
                            MakeDim(idc, myDimSingle.Length, myDimSingle[0], myDimSingle[myDimSingle.Length - 1], offs, txth, dp, font, pen);
                        }

                    }
                    else
                    {
                        // ML is the outermost level for Leveling; each span i then sits (i - 1)
                        // levels beyond Offset.
                        double ML = txth * (myDimSingle.Length - 2) * myKoefLeveling;
                        if (Offset < 0.0)
                            ML *= -1.0;
                        int z;
                        if (Align == DimAlign.Left)
                            z = 0;
                        else
                            z = myDimSingle.Length - 1;
                        ptb = LeaderLine(myDimSingle[z], new Point(Begin.X + Offset + ML, myDimSingle[z].Y), txth, dp);
                        if (Atomized) idc.BeginGroupe((int)0);
                        if (ptb != null)
                            idc.DrawLine(ptb[0], ptb[1], pen);
                        for (int i = 1; i < myDimSingle.Length; ++i)
                        {
                            int j;
                            if (Align == DimAlign.Left)
                                j = i;
                            else
                                j = z - i;
                            ML = txth * (i - 1) * myKoefLeveling;
                            if (Offset < 0.0)
                                ML *= -1.0;
                            MakeDim(idc, i - 1, myDimSingle[z], myDimSingle[j], Offset + ML, txth, dp, font, pen);
                        }
                    }
                    context.CloseSceneItemDC(idc);
                }

                return true;
            }

            private void MakeDim(ISceneItemDC itdc, int i,
                Point begin, Point end, double offset, double txth,
                DimPattern patt, FontPattern font, Pen pen)
            {
                // Only the Y difference is measured. The line lies at X = Begin.X + offset, and
                // the text is drawn turned 90 degrees.
                double len = end.Y - begin.Y;
                bool z = len < 0.0;
                len = Math.Abs(len);
                string txt = MakeText(len, patt, false, false, false);
                Size textSize = itdc.TextSize(txt, txth, font);
                Point[] pnt = new Point[2];
                pnt[0].Y = begin.Y;
                pnt[1].Y = end.Y;
                pnt[0].X = pnt[1].X = Begin.X + offset;
                Point BaseWord;
                TextAlign txtAlign;
                Point[] line = LeaderLine(end, pnt[1], txth, patt);

                if (Atomized) itdc.BeginGroupe((int)(i * 3 + 2));
                if (line != null)
                    itdc.DrawLine(line[0], line[1], pen);
                // The symbols point along 90 or 270, depending on whether end has a larger or
                // smaller Y than begin.
                int as1 = z ? 270 : 90;

                if (CollectionType == DimCollectionType.Not)
                {
                    int first, second;
                    if (z == false)
                    {
                        first = 0;
                        second = 1;
                    }
                    else
                    {
                        first = 1;
                        second = 0;
                    }
                    line = BaseLine(pnt[first], pnt[second], textSize, patt, out BaseWord, out txtAlign);
                    if (Align != DimAlign.Center)
                        as1 -= 180;
                }
                else
                {
                    BaseWord = Funcs2D.PointOnLine(pnt[0], pnt[1], 0.5);
                    line = pnt;
                    txtAlign = TextAlign.Bottom;
                }

                if (Atomized) itdc.BeginGroupe((int)(i * 3 + 3));
                itdc.DrawText(txt, txth, BaseWord, 90.0, new Point(), txtAlign, font);

                if (Atomized) itdc.BeginGroupe((int)(i * 3 + 1));
                itdc.DrawLine(line[0], line[1], pen);

                if (i == 0 || patt.Symbol != DimLinearShape.DimStroke || patt.Symbol != DimLinearShape.Dot)
                    itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), pnt[0], as1, pen.Color);
                itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), pnt[1], as1 + 180, pen.Color);
            }

            public override Rect2D Boundary
            {
                get
                {
                    Rect2D rect = base.Boundary;
                    double off;
                    if (CollectionType == DimCollectionType.Leveling)
                    {
                        double add = Math.Abs(HeightText) * (myDimSingle.Length - 2) * myKoefLeveling;
                        if (Offset < 0)
                            add *= -1;
                        off = Offset + add;
                    }
                    else
                    {
                        off = Offset;
                        if (CollectionType == DimCollectionType.ChainedAndSuma)
                            off *= 2.0;
                    }
                    // Unlike the horizontal case, the text height is added once, without the
                    // factor, and only when the computed offset is positive.
                    if (HeightText > 0.0 && off > 0.0)
                        off += HeightText;
                    Point[] pts = new Point[2];
                    pts[0].Y = myDimSingle[0].Y;
                    pts[1].Y = myDimSingle[myDimSingle.Length - 1].Y;
                    pts[0].X = pts[1].X = Begin.X + off;
                    rect.Union(pts[0]);
                    rect.Union(pts[1]);
                    return rect;
                }
            }
        }

        [DimensionEntity]
        public class DimHeight : DimLinear
        {
            /// <summary>
            /// Height marks: each point is labelled with its Y minus zero's Y. Offset only carries
            /// a direction, -1 with bottomalign and 1 otherwise, and leftalign puts the labels on
            /// the left. At least one point is required, and the points are copied.
            /// </summary>
            public DimHeight(Point zero, Point[] points, double textheight, DimPattern patt = null, bool leftalign = false, bool bottomalign = false)
                : base(1)
            {
                if (points.Length < 1)
                    throw new FormatException();

                Begin = zero;

                Angle = 0.0;

                myDimSingle = points.Clone() as Point[];


                Offset = bottomalign ? -1 : 1;
                HeightText = textheight;
                Align = leftalign ? DimAlign.Left : DimAlign.Right;
                Pattern = patt;
                DimType = DimType.Height;
            }

            public override bool Draw(ISceneDC context)
            {
                // DimLinear's Draw returns false, so drawing goes on.
                if (base.Draw(context) == true)
                    return true;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();

                double txth = context.DependLength(HeightText);
                // Each point gets its own mark and label, in group i when Atomized is set.
                for (int i = 0; i < myDimSingle.Length; ++i)
                    MakeDim(idc, i, txth, dp, font, pen);
                context.CloseSceneItemDC(idc);
                return true;
            }

            private void MakeDim(ISceneItemDC itdc, int i, double txth, DimPattern patt, FontPattern font, Pen pen)
            {
                // The label is signed, with a plus for positive values and a line break before any
                // suffix. For example, Y 12.5 against a zero at Y 10 reads +2.50 with the default
                // pattern.
                double len = myDimSingle[i].Y - Begin.Y;
                string txt = MakeText(len, patt, true, true, false);
                Size textSize = itdc.TextSize(txt, txth, font);
                // Two legs 0.8 txth long form a V from the point toward the Offset side, then a
                // stem 2 txth long reaches the shelf.
                double sz = txth * 0.8;
                if (Atomized) itdc.BeginGroupe((int)i);
                itdc.DrawLine(myDimSingle[i], new Point(myDimSingle[i].X - sz, myDimSingle[i].Y + sz * Offset), pen);
                itdc.DrawLine(myDimSingle[i], new Point(myDimSingle[i].X + sz, myDimSingle[i].Y + sz * Offset), pen);
                Point pt2 = new Point(myDimSingle[i].X, myDimSingle[i].Y + txth * 2.0 * Offset);
                itdc.DrawLine(myDimSingle[i], pt2, pen);
                TextAlign align = TextAlign.Top;
                // Right: the shelf runs right for the text width plus a fifth of txth, and the
                // text is left-aligned after that gap. Left mirrors it.
                if (Align == DimAlign.Right)
                {
                    sz = txth / 5.0;
                    align |= TextAlign.Left;
                    itdc.DrawLine(pt2, new Point(pt2.X + sz + textSize.Width, pt2.Y), pen);
                }
                else
                {
                    sz = -txth / 5.0;
                    align |= TextAlign.Right;
                    itdc.DrawLine(pt2, new Point(pt2.X + sz - textSize.Width, pt2.Y), pen);
                }
                // With Offset 1 the text moves a further 1.1 txth in Y, so it sits past the shelf
                // rather than on it.
                if (Offset > 0)
                    pt2.Y += txth * 1.1;
                pt2.X += sz;
                itdc.DrawText(txt, txth, pt2, 0.0, new Point(), align, font);
            }
        }

        [DimensionEntity]
        public class DimRadius : DimLinear
        {
            public Point Center
            {
                get
                {
                    return Begin;
                }
            }

            /// <summary>
            /// Recomputed from Begin and the stored point on each read.
            /// </summary>
            public double Radius
            {
                get
                {
                    return Funcs2D.Distance(Begin, myDimSingle[0]);
                }
            }

            public DimRadius(Circle2D circle, double angle, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null)
                : base(1)
            {
                Begin = circle.Center;
                // Stores the point on the circle at the given angle in degrees. Centre alignment
                // becomes Left, and the prefix is R.
                myDimSingle = new Point[] { circle.PointOn(Funcs2D.Radian(angle)) };
                Angle = angle;
                Offset = 0.0;
                HeightText = textheight;
                Align = align;
                if (Align == DimAlign.Center)
                    Align = DimAlign.Left;
                Pattern = patt;
                DimType = DimType.Radius;
                Prefix = "R";
            }

            public DimRadius(Point centre, Point pt, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null)
                : base(1)
            {
                Begin = centre;
                myDimSingle = new Point[] { pt };
                // Angle is derived from the direction from centre to pt, in degrees from the +X
                // axis.
                Angle = Vector.AngleBetween(new Vector(1.0, 0.0), ((Point)pt).Minus(centre));
                Offset = 0.0;
                HeightText = textheight;
                Align = align;
                if (Align == DimAlign.Center)
                    Align = DimAlign.Left;
                Pattern = patt;
                DimType = DimType.Radius;
                Prefix = "R";
            }

            public override bool Draw(ISceneDC context)
            {
                if (base.Draw(context) == true)
                    return true;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();
                double txth = context.DependLength(HeightText);
                double radius = Radius;
                string txt = MakeText(radius, dp);
                Size textSize = idc.TextSize(txt, txth, font);
                TextAlign align;
                double angle;
                // TextAlignAndAngle keeps the text upright, and Bottom alignment is added to it.
                TextAlignAndAngle(Angle, Align, out angle, out align);
                align |= TextAlign.Bottom;
                // rd is the text height as a fraction of the radius, the gap between the circle
                // point and the text; for example, text 1 high on radius 20 gives 0.05.
                double rd = Math.Abs(textSize.Height / radius);
                Point pt;
                switch (Align)
                {
                    case DimAlign.Left:
                        // Left: the text sits just inside the circle point, the line runs from the
                        // circle point inward past the text, and the symbol is turned 180.
                        pt = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 - rd);
                        if (Atomized) idc.BeginGroupe((int)1);
                        idc.DrawText(txt, txth, pt, angle, new Point(), align, font);
                        pt = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 - rd - textSize.Width / radius);
                        if (Atomized) idc.BeginGroupe((int)0);
                        idc.DrawLine(myDimSingle[0], pt, pen);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), myDimSingle[0], Angle + 180.0, pen.Color);
                        break;
                    // Right, and anything else: the text and line go outward beyond the circle
                    // point.
                    default: //case DimAlign.Right:
                        pt = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 + rd);
                        if (Atomized) idc.BeginGroupe((int)1);
                        idc.DrawText(txt, txth, pt, angle, new Point(), align, font);
                        pt = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 + rd + textSize.Width / radius);
                        if (Atomized) idc.BeginGroupe((int)0);
                        idc.DrawLine(myDimSingle[0], pt, pen);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), myDimSingle[0], Angle, pen.Color);
                        break;
                }
                context.CloseSceneItemDC(idc);
                return true;
            }
        }

        [DimensionEntity]
        public class DimDiameter : DimLinear
        {
            public Point Center
            {
                get
                {
                    return Begin;
                }
            }

            public double Radius
            {
                get
                {
                    return Funcs2D.Distance(Begin, myDimSingle[0]);
                }
            }

            public DimDiameter(Circle2D circle, double angle, double textheight, DimAlign align = DimAlign.Center, DimPattern patt = null)
                : base(1)
            {
                Begin = circle.Center;
                myDimSingle = new Point[] { circle.PointOn(Funcs2D.Radian(angle)) };
                Angle = angle;
                Offset = 0.0;
                HeightText = textheight;
                Align = align;
                Pattern = patt;
                DimType = DimType.Diameter;
                // The prefix is the diameter sign, and the default alignment is Centre.
                Prefix = "∅";
            }

            public DimDiameter(Point centre, Point pt, double textheight, DimAlign align = DimAlign.Center, DimPattern patt = null)
                : base(1)
            {
                Begin = centre;
                myDimSingle = new Point[] { pt };
                Angle = Vector.AngleBetween(new Vector(1.0, 0.0), ((Point)pt).Minus(centre));
                Offset = 0.0;
                HeightText = textheight;
                Align = align;
                Pattern = patt;
                DimType = DimType.Diameter;
                Prefix = "∅";
            }

            public override bool Draw(ISceneDC context)
            {
                if (base.Draw(context) == true)
                    return true;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();
                double txth = context.DependLength(HeightText);
                double radius = Radius;
                // twisting turns both symbols by 180 for Left and Right placements.
                double twisting = Align == DimAlign.Left || Align == DimAlign.Right ? 180 : 0;
                // The label shows twice the radius.
                string txt = MakeText(radius * 2, dp);
                Size textSize = idc.TextSize(txt, txth, font);
                TextAlign align;
                double angle;
                TextAlignAndAngle(Angle, Align, out angle, out align);
                align |= TextAlign.Bottom;
                // The gap is 1.5 text heights as a fraction of the radius.
                double rd = Math.Abs(textSize.Height / radius) * 1.5;
                Point pt1, pt2;
                switch (Align)
                {
                    case DimAlign.Left:
                        // Left: the text lies beyond the opposite point, at parameter -1 - rd
                        // along the line from the centre to the point. The line spans from past
                        // the text to 1 + rd, with symbols at both ends of the diameter.
                        pt1 = Funcs2D.PointOnLine(Begin, myDimSingle[0], -1.0 - rd);

                        if (Atomized) idc.BeginGroupe((int)1);
                        idc.DrawText(txt, txth, pt1, angle, new Point(), align, font);

                        pt1 = Funcs2D.PointOnLine(Begin, myDimSingle[0], -1.0 - rd - textSize.Width / radius);
                        pt2 = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 + rd);

                        if (Atomized) idc.BeginGroupe((int)0);
                        idc.DrawLine(pt1, pt2, pen);

                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), Funcs2D.PointOnLine(Begin, myDimSingle[0], -1.0), Angle + twisting, pen.Color);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), myDimSingle[0], Angle + 180.0 + twisting, pen.Color);
                        break;
                    case DimAlign.Right:
                        // Right: the text lies beyond the stored point, and the line runs from
                        // past the text across to -1 - rd.
                        pt1 = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 + rd);
                        if (Atomized) idc.BeginGroupe((int)1);
                        idc.DrawText(txt, txth, pt1, angle, new Point(), align, font);
                        pt1 = Funcs2D.PointOnLine(Begin, myDimSingle[0], 1.0 + rd + textSize.Width / radius);
                        pt2 = Funcs2D.PointOnLine(Begin, myDimSingle[0], -1.0 - rd);
                        if (Atomized) idc.BeginGroupe((int)0);
                        idc.DrawLine(pt1, pt2, pen);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), Funcs2D.PointOnLine(Begin, myDimSingle[0], -1.0), Angle + twisting, pen.Color);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), myDimSingle[0], Angle + 180.0 + twisting, pen.Color);
                        break;
                    default:
                        if (Atomized) idc.BeginGroupe((int)1);
                        // Centre: the text sits at the centre and the line runs exactly across the
                        // diameter.
                        idc.DrawText(txt, txth, Begin, angle, new Point(), align, font);
                        pt1 = Funcs2D.PointOnLine(Begin, myDimSingle[0], -1.0);
                        if (Atomized) idc.BeginGroupe((int)0);
                        idc.DrawLine(myDimSingle[0], pt1, pen);

                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), myDimSingle[0], Angle + twisting, pen.Color);
                        idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), pt1, Angle + 180.0 + twisting, pen.Color);
                        break;
                }
                context.CloseSceneItemDC(idc);
                return true;
            }
        }

        [DimensionEntity]
        public class DimStationing : DimLinear
        {
            /// <summary>
            /// Stations along a direction. Zero is added to the points, and all of them are sorted
            /// along Angle by ComparePoint, so zero may end up inside the list. At least one point
            /// is required.
            /// </summary>
            public DimStationing(Point zero, double angle, Point[] points, double offset, double textheight, DimAlign align, DimPattern patt = null)
                : base(1)
            {
                if (points.Length < 1)
                    throw new FormatException();

                Begin = zero;

                // Normalised before the sort, because ComparePoint reads Angle.
                Angle = Funcs2D.PureDegreesAngle(angle);

                myDimSingle = new Point[points.Length + 1];

                myDimSingle[0] = zero;

                for (int i = 0; i < points.Length; ++i)
                    myDimSingle[i + 1] = points[i];

                Array.Sort(myDimSingle, ComparePoint);

                Offset = offset;
                HeightText = textheight;
                Align = align;
                Pattern = patt;
                DimType = DimType.Stationing;
            }

            public override bool Draw(ISceneDC context)
            {
                if (base.Draw(context) == true)
                    return true;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();

                double txth = context.DependLength(HeightText);
                // The offset is resolved through DependLength here as well, unlike in the
                // horizontal and vertical dimensions.
                double offset = context.DependLength(Offset);
                // z is the index of zero in the sorted points, or 0 when no point equals it
                // exactly.
                int z = 0;
                for (int i = 0; i < myDimSingle.Length; ++i)
                    if (Begin == myDimSingle[i])
                    { z = i; break; }
                // v is the unit direction of Angle, and ptz is zero shifted sideways by offset.
                // line[i] carries each point onto the line through ptz along v, using the position
                // PointToLine gives.
                Vector v = Funcs2D.VectorAngle(Funcs2D.Radian(Angle));
                Point ptz = Funcs2D.LineRelPtOffset(Begin, v, 0.0, offset); // offset begin
                Point[] line = new Point[myDimSingle.Length];
                for (int i = 0; i < myDimSingle.Length; ++i)
                    line[i] = Funcs2D.PointOnLine(ptz, v, Funcs2D.PointToLine(ptz, v, myDimSingle[i]));

                Point[] LeadLine = LeaderLine(Begin, ptz, txth, dp);
                if (Atomized) idc.BeginGroupe((int)0);
                if (LeadLine != null)
                    idc.DrawLine(LeadLine[0], LeadLine[1], pen);
                // Filled arrow symbols choose filled zero markers. A zero at either end gets a
                // half circle facing along the line; a zero inside the list gets a full circle.
                bool z1 = false;
                //Symbol dimension line
                if (dp.Symbol == DimLinearShape.ArrowFine || dp.Symbol == DimLinearShape.ArrowTriangle)
                    z1 = true;
                if (z == 0 || z == myDimSingle.Length - 1) // zero point at an end of the dimension line
                    idc.DrawCommonShape(z1 ? CommonShape.HalfCircleFill : CommonShape.HalfCircleLine,
                        new Size(txth / 3.0, txth / 3.0), ptz, z == 0 ? Angle : Angle + 180.0,
                        pen.Color);
                else
                    idc.DrawCommonShape(z1 ? CommonShape.CircleFill : CommonShape.CircleLine,
                        new Size(txth / 3.0, txth / 3.0), ptz, 0.0,
                        pen.Color);

                // Points after zero are measured forward, and points before it backward, with
                // negative values.
                for (int i = z + 1; i < myDimSingle.Length; ++i)
                    MakeDim(idc, i - 1, i, ptz, line, txth, false, dp, font, pen);
                for (int i = z - 1; i >= 0; --i)
                    MakeDim(idc, i + 1, i, ptz, line, txth, true, dp, font, pen);
                context.CloseSceneItemDC(idc);
                return true;
            }

            private void MakeDim(ISceneItemDC itdc,
                int begin, int end, Point pz, Point[] ptln, double txth, bool minus,
                DimPattern patt, FontPattern font, Pen pen)
            {
                // The value is the distance from the zero station to this one, negated on the
                // minus side; stations that coincide with zero are skipped.
                double dst = Funcs2D.Distance(pz, ptln[end]);
                if (Funcs2D.IsEqual(dst, 0.0))
                    return;
                if (minus)
                    dst *= -1;

                string txt = MakeText(dst, patt, false, false, false);
                Size textSize = itdc.TextSize(txt, txth, font);


                // The groups use end + 1, so they stay clear of group 0, the zero extension.
                int gr = end + 1;
                Point[] line = LeaderLine(myDimSingle[end], ptln[end], txth, patt);
                if (Atomized) itdc.BeginGroupe((int)(gr * 3 + 2));
                if (line != null)
                    itdc.DrawLine(line[0], line[1], pen);
                if (Atomized) itdc.BeginGroupe((int)(gr * 3 + 1));
                itdc.DrawLine(ptln[begin], ptln[end], pen);

                itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), ptln[end], minus ? Angle : Angle + 180.0, pen.Color);

                double angle;
                TextAlign align;
                // len1 is the text height as a fraction of the distance; the default text point
                // sits that far before the station.
                double len1 = Math.Abs(textSize.Height / dst);
                Point pt = Funcs2D.PointOnLine(pz, ptln[end], 1.0 - len1);

                switch (Align)
                {
                    // Left and Right turn the text across the line (Angle plus or minus 90) and
                    // shift it a third of the text height to one side. The Top or Bottom flag
                    // depends on that side and on whether the turned angle fell in (90, 270].
                    case DimAlign.Left:
                        double angle1 = Funcs2D.PureDegreesAngle(Angle + 90);
                        double dd = -textSize.Height / 3;
                        DimAlign dim1 = DimAlign.Right;
                        TextAlignAndAngle(angle1, dim1, out angle, out align);

                        if (minus)
                            dd *= -1.0;

                        pt = (Funcs2D.LineRelPtOffset(pz, ptln[end], 1.0, dd));
                        if (angle1 > 90.0 && angle1 <= 270)
                        {
                            align |= minus ? TextAlign.Bottom : TextAlign.Top;
                        }
                        else
                        {
                            align |= minus ? TextAlign.Top : TextAlign.Bottom;
                        }
                        break;
                    case DimAlign.Right:
                        double angle2 = Funcs2D.PureDegreesAngle(Angle - 90);
                        double d = textSize.Height / 3;
                        DimAlign dim2 = DimAlign.Right;
                        TextAlignAndAngle(angle2, dim2, out angle, out align);

                        if (minus)
                            d *= -1.0;
                        pt = (Funcs2D.LineRelPtOffset(pz, ptln[end], 1.0, d));
                        if (angle2 > 90.0 && angle2 <= 270)
                        {
                            align |= minus ? TextAlign.Top : TextAlign.Bottom;
                        }
                        else
                        {
                            align |= minus ? TextAlign.Bottom : TextAlign.Top;
                        }
                        break;
                    // Default: the text runs along the line and ends just before the station.
                    default:
                        TextAlignAndAngle(Angle, minus ? DimAlign.Right : DimAlign.Left, out angle, out align);
                        pt = Funcs2D.PointOnLine(pz, ptln[end], 1.0 - len1);
                        align |= TextAlign.Bottom;
                        break;
                }

                if (Atomized) itdc.BeginGroupe((int)(gr * 3 + 3));
                itdc.DrawText(txt, txth, pt, angle, new Point(), align, font);
            }

            public override Rect2D Boundary
            {
                get
                {
                    // Covers only Begin and the stations; the offset line and the labels are not
                    // included.
                    Rect2D rect = base.Boundary;

                    return rect;
                }
            }
        }

        [DimensionEntity]
        public class DimMultiLevel : DimLinear
        {
            /// <summary>
            /// Rows of chained dimensions along one direction. points[j] is row j, sorted along
            /// Angle when sortPositions is set, and Align is always Centre. prefixes[j][i] replaces
            /// the value of span i in row j, and shortLeaderLines[j] adds extra ticks to row j.
            /// </summary>
            public DimMultiLevel(Point[][] points, Point basic, double offset, double angle, double textheight, DimPattern patt = null, string[][] prefixes = null, Point[][] shortLeaderLines = null, bool sortPositions = true)
                : base(1)
            {
                if (points.Length < 1)
                    throw new FormatException();

                Begin = basic;

                Angle = Funcs2D.PureDegreesAngle(angle);

                // Clone copies only the outer array, so the sort reorders the caller's inner
                // arrays in place. The prefix and tick arrays are copied the same shallow way.
                myDimMulti = points.Clone() as Point[][];

                if (sortPositions)
                    foreach (var item in myDimMulti)
                        Array.Sort(item, ComparePoint);

                Offset = offset;
                HeightText = textheight;
                Align = DimAlign.Center;
                Pattern = patt;
                DimType = DimType.MultiLevel;
                myPrefixes = prefixes == null ? null : prefixes.Clone() as string[][];
                myShortLeaderLines = shortLeaderLines == null ? null : shortLeaderLines.Clone() as Point[][];
            }

            private string[][] myPrefixes;
            private Point[][] myShortLeaderLines;

            public override bool Draw(ISceneDC context)
            {
                if (base.Draw(context) == true)
                    return true;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();

                double txth = context.DependLength(HeightText);
                double offset = context.DependLength(Offset);
                // dlt is the spacing between rows, myKoefLeveling text heights, with the sign of
                // offset.
                double dlt = myKoefLeveling * txth;
                if (offset < 0)
                    dlt *= -1;
                Vector v = Funcs2D.VectorAngle(Funcs2D.Radian(Angle));
                int gr = 0;
                double add = 0;
                double add2 = 0;
                // Rows are drawn from the last one down to 0, with row j's line at offset + dlt ×
                // j. For example, offset 5, txth 2 and factor 2 put rows 0, 1 and 2 at 5, 9 and
                // 13.
                for (int j = myDimMulti.Length - 1; j >= 0; j--)
                {
                    Point[] ar = myDimMulti[j];
                    add = offset + dlt * (j - 1);
                    add2 = offset + dlt * j;
                    gr = j * 100;
                    // Upper rows use two lines: line1 at their own level, and line2 just past the
                    // previous level (add + 0.4 txth), where their extension lines start.
                    if (j > 0)
                    {
                        Point pzr = Funcs2D.LineRelPtOffset(Begin, v, 0.0, add2);
                        Point pzr1 = Funcs2D.LineRelPtOffset(Begin, v, 0.0, add + txth * 0.4);

                        Point[] line1 = new Point[ar.Length];
                        Point[] line2 = new Point[ar.Length];
                        for (int i = 0; i < ar.Length; i++)
                        {
                            line1[i] = Funcs2D.PointOnLine(pzr, v, Funcs2D.PointToLine(pzr, v, ar[i]));
                            line2[i] = Funcs2D.PointOnLine(pzr1, v, Funcs2D.PointToLine(pzr1, v, ar[i]));
                        }
                        // Only the first point's extension line is drawn here; MakeDim draws one
                        // for each later point.
                        Point[] LeadLine = LeaderLine(line2[0], line1[0], txth, dp);
                        if (Atomized) idc.BeginGroupe((int)gr);
                        if (LeadLine != null)
                            idc.DrawLine(LeadLine[0], LeadLine[1], pen);
                        for (int i = 0; i < ar.Length - 1; i++)
                            MakeDim(context, idc, i, i + 1, line2[i + 1], line1, txth, gr, dp, font, pen, GetPrefix(j, i));
                        MakeShortLeaderLines(pzr, v, txth, dp, idc, gr, pen, j);
                    }
                    else
                    {
                        // In row 0 the extension lines start at the measured points themselves.
                        Point pzr = Funcs2D.LineRelPtOffset(Begin, v, 0.0, add2);
                        Point[] line = new Point[ar.Length];
                        for (int i = 0; i < ar.Length; i++)
                            line[i] = Funcs2D.PointOnLine(pzr, v, Funcs2D.PointToLine(pzr, v, ar[i]));
                        Point[] LeadLine = LeaderLine(ar[0], line[0], txth, dp);
                        if (Atomized) idc.BeginGroupe((int)gr);
                        if (LeadLine != null)
                            idc.DrawLine(LeadLine[0], LeadLine[1], pen);
                        for (int i = 0; i < ar.Length - 1; i++)
                            MakeDim(context, idc, i, i + 1, ar[i + 1], line, txth, gr, dp, font, pen, GetPrefix(j, i));
                        MakeShortLeaderLines(pzr, v, txth, dp, idc, gr, pen, j);
                    }
                }
                context.CloseSceneItemDC(idc);
                return true;
            }

            protected string MakeText(double v, DimPattern patt, string prefix)
            {
                // A non-empty prefix replaces the value, so only the prefix and Suffix appear.
                if (string.IsNullOrEmpty(prefix) != true)
                    return MakeDimensionText(double.NaN, patt, prefix, Suffix);
                else
                    return MakeText(v, patt, false, false, false);
            }

            private string GetPrefix(int row, int col)
            {
                // Null for a missing row, a null row or a column past its end, so the prefix
                // arrays may be ragged.
                if (myPrefixes != null)
                    if (row < myPrefixes.Length)
                    {
                        var mas = myPrefixes[row];
                        if (mas != null)
                            if (col < mas.Length)
                                return mas[col];
                    }
                return null;
            }

            private void MakeDim(ISceneDC context, ISceneItemDC itdc,
                int begin, int end, Point pk, Point[] ptln, double txth, int grp,
                DimPattern patt, FontPattern font, Pen pen, string prefix)
            {
                // Zero-length spans are skipped entirely.
                double dst = Funcs2D.Distance(ptln[begin], ptln[end]);
                if (Funcs2D.IsEqual(dst, 0.0))
                    return;

                string txt = MakeText(dst, patt, prefix);
                Size textSize = itdc.TextSize(txt, txth, font);

                // The groups are 3·begin plus 1 to 3, added to the row's base of row × 100.
                int gr = begin;
                Point[] line = LeaderLine(pk, ptln[end], txth, patt);
                if (Atomized) itdc.BeginGroupe((int)(gr * 3 + 2 + grp));
                if (line != null)
                    itdc.DrawLine(line[0], line[1], pen);
                if (Atomized) itdc.BeginGroupe((int)(gr * 3 + 1 + grp));
                itdc.DrawLine(ptln[begin], ptln[end], pen);

                itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), ptln[begin], Angle, pen.Color);

                itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), ptln[end], Angle + 180.0, pen.Color);

                double angle;
                TextAlign align;
                Point pt = Funcs2D.PointOnLine(ptln[begin], ptln[end], 0.5);

                // TextAlignAndAngle keeps the label upright at the span's midpoint.
                TextAlignAndAngle(Angle, DimAlign.Center, out angle, out align);
                align |= TextAlign.Bottom;

                if (Atomized) itdc.BeginGroupe((int)(gr * 3 + 3 + grp));

                // The label is lifted by a small fixed offset resolved through DependLength.
                double dzh1 = context.DependLength(-0.0005);
                itdc.DrawText(txt, txth, pt, angle, new Point(0, dzh1), align, font);
            }

            private void MakeShortLeaderLines(Point pz, Vector v, double txth, DimPattern patt, ISceneItemDC itdc, int igrp, Pen pen, int j)
            {
                // For row j, each extra point gets a half-size extension line to the row's line
                // and a symbol there. Null arrays are skipped, and an array that is set must have
                // an entry for j.
                if (myShortLeaderLines != null)
                {
                    var line = myShortLeaderLines[j];
                    if (line != null)
                        foreach (var item in line)
                        {
                            var item1 = Funcs2D.PointOnLine(pz, v, Funcs2D.PointToLine(pz, v, item));
                            var pt = LeaderLine(item, item1, txth / 2, patt);
                            if (Atomized) itdc.BeginGroupe((int)(igrp));
                            if (pt != null)
                                itdc.DrawLine(pt[0], pt[1], pen);
                            itdc.DrawCommonShape((CommonShape)patt.Symbol, new Size(txth, txth), item1, Angle, pen.Color);
                        }

                }
            }

            public override Rect2D Boundary
            {
                get
                {
                    Rect2D rect = base.Boundary;
                    return rect;
                }
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // A negative offset counts as output-dependent; otherwise the text height and the
                // pattern decide.
                if (Offset < 0)
                    return true;
                return base.IsDependToOutput(context, flags);
            }
        }

        [DimensionEntity]
        public class DimAngle : ItemBase // 2.04
        {
            public Arc2D Arc { get; private set; }

            public double HeightText { get; private set; }

            public DimPattern Pattern { get; private set; }

            public DimAlign Align { get; private set; }

            public string Prefix { get; set; }

            public string Suffix { get; set; }

            public bool PresentValue { get; set; }

            public bool Atomized { get; set; }

            /// <summary>
            /// Конструктор угловой размерной линии
            /// </summary>
            /// <param name="arc">Дуга...</param>
            /// <param name="texthight">Высота шрифта...</param>
            /// <param name="align">Тип центрирования...</param>
            /// <param name="patt">Паттерны линии... шрифта... и размерной черты...</param>
            public DimAngle(Arc2D arc, double texthight, DimAlign align = DimAlign.Center, DimPattern patt = null)
            {
                // Starts with an empty prefix and suffix and the value shown.
                Prefix = "";
                Suffix = "";
                PresentValue = true;
                Atomized = false;
                Arc = arc;
                HeightText = texthight;
                Align = align;
                Pattern = patt;
            }

            /// <summary>
            /// Вывод размерной линии...
            /// </summary>    
            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();
                // txth sizes the symbols and the text and, through AngleDel, the angular gaps.
                double txth = context.DependLength(HeightText);
                Circle2D circle = Arc.Circle2D;

                // Groups: 0 and 1 for the two extension lines, 2 for the arc with its symbols and
                // 3 for the text.
                if (Atomized) idc.BeginGroupe((int)0);
                // начальная выноска
                Point[] backline = DimLinear.LeaderLine(circle.Center, Arc.Begin, txth, dp);
                if (backline != null)
                    idc.DrawLine(backline[0], backline[1], pen);


                if (Atomized) idc.BeginGroupe((int)1);
                // конечная выноска
                backline = DimLinear.LeaderLine(circle.Center, Arc.End, txth, dp);
                if (backline != null)
                    idc.DrawLine(backline[0], backline[1], pen);

                // as1 is the start angle and as2 the signed sweep, both in degrees.
                double as1, as2;
                Arc.GetAngles(out as1, out as2);
                as1 = Funcs2D.Degrees(as1);
                as2 = Funcs2D.Degrees(as2);
                Point pt;
                double angle;
                // dgrl is 0.8 txth expressed as degrees of this circle and turns the symbols to
                // follow the arc; dgtx is the text width expressed as degrees.
                double dgrl = AngleDel(circle, txth * 0.8);
                // The label shows the unsigned sweep.
                string txt = MakeText(Math.Abs(as2), dp);
                Size textSize = idc.TextSize(txt, txth, font);
                double plus = as2 < 0.0 ? -1.0 : 1.0;
                TextAlign align;

                double dgtx = AngleDel(circle, textSize.Width);
                if (Atomized) idc.BeginGroupe((int)2);
                // Centre: the arc as given, with symbols at both ends. The text sits at the middle
                // angle as1 + as2/2, turned 90 from the radius and kept upright.
                if (Align == DimAlign.Center)
                {
                    idc.DrawArc(Arc, pen);

                    idc.DrawCommonShape((CommonShape)dp.Symbol,
                        new Size(txth, txth),
                        Arc.Begin, as1 + (90.0 + dgrl) * plus, pen.Color);

                    idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth),
                        Arc.End, as1 + as2 - (90.0 + dgrl) * plus, pen.Color);

                    if (Atomized) idc.BeginGroupe((int)3);
                    angle = as1 + as2 / 2.0;
                    pt = circle.PointOn(Funcs2D.Radian(angle));
                    DimLinear.TextAlignAndAngle((angle) + 90.0, Align, out angle, out align);
                    align |= TextAlign.Bottom;
                    idc.DrawText(txt, txth, pt, angle, new Point(), align, font);
                }
                else
                {
                    // Outside placement: the symbols turn the other way, and dgrl is doubled for
                    // the gaps.
                    idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), Arc.Begin, as1 - (90.0 + dgrl) * plus, pen.Color);
                    idc.DrawCommonShape((CommonShape)dp.Symbol, new Size(txth, txth), Arc.End, as1 + as2 + (90.0 + dgrl) * plus, pen.Color);
                    dgrl *= 2.0;
                    double angle1, angle2;
                    // Right widens the drawn arc past the end and Left past the start, by the
                    // doubled gap plus the text's angular width. The text is centred in that
                    // extension.
                    if (Align == DimAlign.Right)
                    {
                        angle = (as1 + as2) + (dgtx / 2.0 + dgrl) * plus;
                        angle1 = as1 - dgrl * plus;
                        angle2 = as2 + (dgrl * 2.0 + dgtx) * plus;
                    }
                    else
                    {
                        angle = as1 - (dgtx / 2.0 + dgrl) * plus;
                        angle1 = (as1 - (dgrl + dgtx) * plus);
                        angle2 = as2 + (dgrl * 2.0 + dgtx) * plus;
                    }
                    Arc2D arc = new Arc2D(circle.Center, circle.Radius, Funcs2D.Radian(angle1), Funcs2D.Radian(angle2));
                    idc.DrawArc(arc, pen);

                    pt = circle.PointOn(Funcs2D.Radian(angle));
                    DimLinear.TextAlignAndAngle((angle) + 90.0, DimAlign.Center, out angle, out align);
                    align |= TextAlign.Bottom;
                    if (Atomized) idc.BeginGroupe((int)3);
                    idc.DrawText(txt, txth, pt, angle, new Point(), align, font);
                }

                context.CloseSceneItemDC(idc);
                return true;
            }

            /// <summary>
            /// Converts a length along the circle into degrees.
            /// </summary>
            private double AngleDel(Circle2D c, double dc)
            {
                var dl = c.Circumference / 360.0;
                return dc / dl;
            }

            private string MakeText(double v, DimPattern patt)
            {
                StringBuilder sbld = new StringBuilder();
                // UnitScale is always applied and no converter is used. A degree sign is appended
                // when UnitSuffix is empty; for example, 45 with the default pattern reads 45.00°.
                v *= patt.UnitScale;
                if (Prefix.Length > 0)
                    sbld.Append(Prefix);
                if (PresentValue == true)
                {
                    string form = "{0:F" + patt.NumDigit.ToString() + "}";
                    sbld.AppendFormat(form, v);
                    if (patt.UnitSuffix.Length > 0)
                        sbld.Append(patt.UnitSuffix);
                    else
                        sbld.Append('°');
                }
                if (Suffix.Length > 0)
                    sbld.Append(Suffix);
                return sbld.ToString();
            }

            /// <summary>
            /// Координаты...
            /// </summary>
            public override Rect2D Boundary
            {
                get
                {
                    // Covers only the arc; the labels and extension lines are not included.
                    Rect2D rect = Arc.Boundary;
                    return rect;
                }
            }

            /// <summary>
            /// Проверка зависимости вывода от устройства...
            /// </summary>
            /// <param name="context">Устройство...</param>
            /// <returns>Да-если зависит от устройства...</returns>
            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // A non-positive text height counts as output-dependent; otherwise the pattern's
                // pen decides.
                if (HeightText <= 0.0)
                    return true;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                return dp.IsDependToOutput(context, flags);
            }
        }

        #endregion
    }
}
