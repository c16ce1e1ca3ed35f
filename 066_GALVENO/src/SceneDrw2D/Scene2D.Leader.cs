/*
 * Draws a leader: lines from one or more points on the drawing to a common Begin, each with a
 * marker at its start. It adds a text label with a shelf line under it and, optionally, a number
 * in a circle. The public constructor gives text and id to the first point only and clears the
 * levelling flag, so Draw takes the branch that draws lines, label and circle. Pen and font come
 * from the dimension pattern or the context defaults, and all sizes derive from HeightText through
 * DependLength.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public class Leader : ItemBase
        {
            /// <summary>
            /// One path point with optional text and id; the public constructor gives them to the
            /// first item only.
            /// </summary>
            public struct Item
            {
                public Point Pt;
                public string Text;
                public int? Id;
            };

            /// <summary>
            /// Where the label, shelf and id circle are placed, and where every path line ends.
            /// </summary>
            public Point Begin { get; protected set; }

            private Item[] myItem;

            public IEnumerable<Item> Items { get { return myItem; } }

            public double HeightText { get; set; }

            public DimPattern Pattern { get; set; }

            public DimAlign Align { get; protected set; }

            public bool Atomized { get; set; }

            /// <summary>
            /// When true, Draw opens and closes its context without drawing anything; the public
            /// constructor sets it false.
            /// </summary>
            private bool myIsLeveling;

            /// Начало и конец пути выноски
            private Leader(Item[] items, Point begin, double texthight, DimAlign align, DimPattern patt = null)
            {
                if (items == null)
                    throw new NullReferenceException();
                myItem = items;
                // Empty texts become null and the others are counted. Through the public
                // constructor the array is still blank at this point, so the count is 0 and the
                // sort has no effect on the points filled in afterwards.
                int count = 0;
                for (int i = 0; i < myItem.Length; ++i)
                {
                    if (myItem[i].Text != null)
                    {
                        if (myItem[i].Text.Length == 0)
                            myItem[i].Text = null;
                        else
                            ++count;
                    }
                }
                Array.Sort(myItem, delegate (Item a, Item b) { return a.Pt.Y.CompareTo(b.Pt.Y); });
                Begin = begin;
                HeightText = texthight;
                Align = align;

                // More than one label with Centre alignment switches the alignment to Right.
                if (Align == DimAlign.Center && count > 1)
                    Align = DimAlign.Right;

                Pattern = patt;
                // A transparent ColorId means the id text keeps the font's own colour.
                ColorId = System.Windows.Media.Colors.Transparent;
                myIsLeveling = true;
            }

            /// Конструктор выноски для заданного пути
            /// Первая точка - начальная точка пути. Последняя точка - конец пути и начало номера выноски
            /// Размер начальной точки устанавливается под текст
            /// Размер конечной точки - под специальный значок номера пути
            public Leader(Point[] points, string text, int? id, Point begin, double texthight, DimAlign align, DimPattern patt = null,
                bool woText = false, bool sameThickenss = false, bool woNodes = false, bool getIdFromText = false)
                : this(new Item[points.Length], begin, texthight, align, patt)
            {
                if (points == null)
                    throw new NullReferenceException();

                // Empty text counts as no text; with neither text nor id, NullReferenceException
                // is thrown. AddLeader passes placeholder text with woText in that case.
                if (text != null && text.Length == 0)
                    text = null;
                if (text == null && id == null)
                    throw new NullReferenceException();
                for (int i = 0; i < myItem.Length; ++i)
                {
                    myItem[i].Pt = points[i];
                    // Only the first point carries text and id, and only when woText is false.
                    if (i == 0 && woText == false)
                    {
                        myItem[i].Text = text;
                        myItem[i].Id = id;
                    }
                    else
                    {
                        myItem[i].Text = null;
                        myItem[i].Id = null;
                    }
                }
                // Clears the flag set by the private constructor so Draw takes its drawing branch,
                // and reapplies the caller's alignment.
                myIsLeveling = false;
                Align = align;
                SameThickenss = sameThickenss;
                WithoutNodes = woNodes;
                GetIdFromText = getIdFromText;
            }

            /// Вывод выноски
            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                // The pattern, then its pen and its font, each fall back to the context defaults.
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                Pen pen = dp.Pen;
                if (pen == null)
                    pen = context.FindDefaultPen();
                FontPattern font = dp.Font;
                if (font == null)
                    font = context.FindDefaultFontPattern();

                // txth sizes the start markers, the label and, at 1.0 txth, the id circle's
                // radius.
                double txth = context.DependLength(HeightText);
                // ud is true when the first path point has a larger Y than Begin; it decides which
                // side of Begin the label or the circle goes.
                bool ud = myItem[0].Pt.Y > Begin.Y;
                GALVENO.GiCL2D.Circle2D c = new GALVENO.GiCL2D.Circle2D();
                c.Radius = txth * 1.0;
                if (myIsLeveling == false)
                {
                    // Every path point gets a line to Begin with a start marker; with Atomized
                    // each line uses group i + 2.
                    for (int i = 0; i < myItem.Length; ++i)
                    {
                        if (Atomized) idc.BeginGroupe((int)(i + 2));
                        DrawLeaderLine(idc, dp.Symbol, myItem[i].Pt, Begin, new Size(txth, txth), pen);
                    }

                    // With text that is not used as the id, the label and shelf are drawn at
                    // Begin, and DrawTextAndLine places the circle c at the end of the shelf.
                    // Centre alignment passes ud to choose the side; other alignments always pass
                    // up = true and upline = false.
                    if (myItem[0].Text != null && GetIdFromText == false)
                    {
                        if (Atomized) idc.BeginGroupe((int)0);
                        if (Align == DimAlign.Center)
                            DrawTextAndLine(idc, myItem[0].Text, txth, Begin, font, pen, !ud, ud, dp.TypeLeader, ref c);
                        else
                            DrawTextAndLine(idc, myItem[0].Text, txth, Begin, font, pen, true, false, dp.TypeLeader, ref c);
                    }
                    else
                    {
                        // Without a label the circle sits one radius from Begin, on the side away
                        // from the first path point.
                        c.Center = Begin;
                        c.Center.Y += ud ? -c.Radius : c.Radius;
                    }

                    if (myItem[0].Id != null)
                    {
                        if (Atomized) idc.BeginGroupe((int)1);
                        DrawId(idc, myItem[0].Id.ToString(), c, txth, font, pen);
                    }

                    // GetIdFromText shows the text inside the circle instead of as a label; both
                    // kinds of id share group 1.
                    if (myItem[0].Text != null && GetIdFromText)
                    {
                        if (Atomized) idc.BeginGroupe((int)1);
                        DrawId(idc, myItem[0].Text, c, txth, font, pen);
                    }
                }

                context.CloseSceneItemDC(idc);
                return true;
            }

            public System.Windows.Media.Color ColorId { get; set; }

            // Вывод номера выноски
            // dc - контекст окна
            // id - текст, который необходимо вывести (произвольный символ, число)
            // c - координаты вывода
            // txth - высота шрифта
            // font - характеристики шрифта
            // pen - перо
            private void DrawId(ISceneItemDC dc, string id, GALVENO.GiCL2D.Circle2D c, double txth, FontPattern font, Pen pen)
            {
                // Only the outline of the circle is drawn. A non-transparent ColorId replaces the
                // font colour but keeps family and style, and the id is centred in the circle.
                dc.DrawCircle(c.Center, c.Radius, pen, null);
                FontPattern f = font;
                if (ColorId != System.Windows.Media.Colors.Transparent) // Если цвет для номера выноски задан
                    f = new FontPattern(font.FontFamily, ColorId, font.Style);
                dc.DrawText(id, txth, c.Center, 0.0, new Point(), TextAlign.Center, f);
            }

            // вывод выноски
            // dc - контекст окна
            // txt - текст
            // txth - высота шрифта
            // begin - начало выноски
            // font - характеристики шрифта
            // pen - перо
            // up - true точка вывода номера выноски находится сверху
            // upline - горизонтальная линия
            // leader - описание стрелки
            // c - координаты вывода номера выноски
            private System.Windows.Size DrawTextAndLine(ISceneItemDC dc, string txt, double txth, Point begin, FontPattern font, Pen pen, bool up, bool upline
                , DimTypeLeader leader, ref GALVENO.GiCL2D.Circle2D c)
            {
                // ширина линии которая будет выведена под надписью
                double sz = SameThickenss ? pen.Thickness : pen.Thickness * 2;
                // размер текста
                Size sze = dc.TextSize(txt, txth, font);
                TextAlign align;
                Point beginline = begin; //привязка программная для ориентации текста

                Point textline;
                // rd, half the text height, moves the text away from Begin for Left and Right
                // alignment.
                double rd = txth / 2.0;

                // up chooses Bottom alignment, and upline then lifts the shelf by the text height.
                // With neither set, the alignment is Top and the shelf drops by the text height.
                if (up == true)
                {
                    align = TextAlign.Bottom;
                    if (upline == true)
                        beginline.Y += sze.Height;
                }
                else
                {
                    align = TextAlign.Top;
                    if (upline == false)
                        beginline.Y -= sze.Height; // место вывода текста
                }
                switch (Align)
                {
                    // Left: the shelf runs left from beginline for the text width plus txth, and
                    // the circle sits one radius past its end. For example, Begin.X 100, text 20
                    // wide and txth 3 give a shelf end at 77 and a circle centre at 74.
                    case DimAlign.Left:
                        align |= TextAlign.Right;
                        textline = new Point(beginline.X - sze.Width - txth, beginline.Y);
                        begin.X -= rd;
                        c.Center = new Point(textline.X - c.Radius, textline.Y);
                        break;
                    // Right mirrors Left toward larger X.
                    case DimAlign.Right:
                        align |= TextAlign.Left;
                        textline = new Point(beginline.X + sze.Width + txth, beginline.Y);
                        begin.X += rd;
                        c.Center = new Point(textline.X + c.Radius, textline.Y);
                        break;
                    // Centre: the shelf is centred on Begin and the circle follows its right end,
                    // while the text stays at Begin.
                    default:
                        align |= TextAlign.Center;
                        beginline.X -= (sze.Width + txth) / 2.0;
                        textline = new Point(beginline.X + sze.Width + txth, beginline.Y);
                        c.Center = new Point(textline.X + c.Radius, textline.Y);
                        break;
                }

                // The text is placed at begin, which Left and Right shifted by rd.
                dc.DrawText(txt, txth, begin, 0.0, new Point(), align, font);

                // The shelf is drawn only when the pattern has a leader type, using the chosen
                // thickness and the pen's dash pattern.
                if (leader != DimTypeLeader.Not)
                    dc.DrawLine(beginline, textline, new Pen(pen.Color, sz, pen.Pattern));
                return sze;
            }

            /// <summary>
            /// Keeps the shelf at the pen's own thickness instead of twice it.
            /// </summary>
            public bool SameThickenss { get; set; }
            /// <summary>
            /// Suppresses the markers at the path starts.
            /// </summary>
            public bool WithoutNodes { get; set; }
            /// <summary>
            /// Shows the text inside the id circle instead of as a label.
            /// </summary>
            public bool GetIdFromText { get; set; }

            // вывод линии выноски с маркером в начальной точке
            // dc - контекст окна
            // shp - символ маркера
            // pt1 - начальная точка
            // pt2 - конечная точка
            // size - размер маркера
            // pen - перо
            private void DrawLeaderLine(ISceneItemDC dc, DimLinearShape shp, Point pt1, Point pt2, Size size, Pen pen)
            {
                // Symbol Not suppresses both the marker and the line.
                if (shp == DimLinearShape.Not)
                    return;
                // The cast relies on DimLinearShape and CommonShape sharing their first values; a
                // dimension stroke is swapped for the leader stroke.
                CommonShape shp1 = (CommonShape)shp;
                if (shp1 == CommonShape.DimStroke)
                    shp1 = CommonShape.LeaderStroke;

                // Angle of the path measured from (0,1); adding 90 turns the marker along the
                // line.
                double angle = Vector.AngleBetween(new Vector(0, 1), ((Point)pt2).Minus(pt1));
                if (WithoutNodes == false)
                    dc.DrawCommonShape(shp1, size, pt1, angle + 90, pen.Color);
                dc.DrawLine(pt1, pt2, pen);
            }

            /// Координаты выноски
            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    // Covers Begin and the path points only; the label, shelf and circle are not
                    // included.
                    GALVENO.GiCL2D.Rect2D rect = new GALVENO.GiCL2D.Rect2D(Begin.X, Begin.Y, 0, 0);
                    for (int i = 0; i < myItem.Length; i++)
                        rect.Union(myItem[i].Pt);
                    return rect;
                }
            }

            /// Проверка зависимости вывода выноски от устройства
            public override bool IsDependToOutput(ISceneDC c, DependtToOutputFlags flags)
            {
                // A non-positive text height counts as output-dependent; otherwise the pattern's
                // pen decides.
                if (HeightText <= 0.0)
                    return true;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = c.FindDefaultDimPattern();
                return dp.IsDependToOutput(c, flags);
            }
        }
    }
}
