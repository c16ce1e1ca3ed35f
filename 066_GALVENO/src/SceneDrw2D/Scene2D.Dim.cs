/*
 * Provides the base for linear dimension items: reference points, offset, angle, text settings and
 * alignment, plus helpers that subclasses use while drawing. MakeDimensionText builds a label from
 * prefix, value and suffix, formatting the value either through the pattern's converter or with
 * NumDigit decimals and the unit suffix. LeaderLine computes the extension line toward a dimension
 * line, and BaseLine computes the dimension line with room for its label. TextAlignAndAngle keeps
 * text upright, and ComparePoint orders points along Angle. The base Draw returns false, which
 * subclasses take as the signal to draw themselves.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Text;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // Базовый класс для размерных линий
        public abstract class DimLinear : ItemBase
        {
            /// <summary>
            /// Reference point; each subclass gives it its own meaning, such as a centre, a zero
            /// station or the base of the offset.
            /// </summary>
            public Point Begin { get; protected set; }

            /// <summary>
            /// One point array per level; level 0 serves single-level dimensions through
            /// myDimSingle.
            /// </summary>
            protected Point[][] myDimMulti;

            /// <summary>
            /// Reads and writes level 0, so myDimMulti must have at least one slot.
            /// </summary>
            protected Point[] myDimSingle { get { return myDimMulti[0]; } set { myDimMulti[0] = value; } }

            public DimType DimType { get; protected set; }

            public IEnumerable<Point> Points { get { return myDimSingle; } }

            public Point[][] DimMulti { get { return myDimMulti; } }

            public double Offset { get; protected set; }

            public double Angle { get; protected set; }

            public double HeightText { get; set; }

            public string Prefix { get; set; }

            public string Suffix { get; set; }

            public DimPattern Pattern { get; set; }

            public DimAlign Align { get; protected set; }

            public DimCollectionType CollectionType { get; protected set; }

            public bool PresentValue { get; set; }

            public bool Atomized { get; set; }

            /// <summary>
            /// Spacing between stacked dimension lines, in multiples of the text height;
            /// DrawForViewer sets 2.2 on multi-level dimensions before drawing them.
            /// </summary>
            public double myKoefLeveling = 2;

            /// <summary>
            /// Levels start null; subclasses fill level 0, or replace the whole array, in their own
            /// constructors.
            /// </summary>
            public DimLinear(int numlevels = 1)
            {
                Begin = new Point();
                myDimMulti = new System.Windows.Point[numlevels][];
                myDimSingle = null;
                Offset = 0.0;
                HeightText = 0.0;
                Prefix = "";
                Suffix = "";
                CollectionType = DimCollectionType.Not;
                Pattern = null;
                DimType = DimType.Not;
                PresentValue = true;
                Atomized = false;
                Align = DimAlign.Center;
            }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    // Starts as a zero-size box at Begin and grows to include every level-0 point;
                    // offsets and text are added only by subclasses that override this.
                    GALVENO.GiCL2D.Rect2D rect = new GALVENO.GiCL2D.Rect2D(Begin.X, Begin.Y, 0, 0);
                    if (myDimSingle != null)
                        for (int i = 0; i < myDimSingle.Length; i++)
                            rect.Union(myDimSingle[i]);
                    return rect;
                }
            }

            /// <summary>
            /// A non-positive text height is treated as output-dependent; otherwise the pattern's
            /// pen, or the default pattern's, decides.
            /// </summary>
            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                if (HeightText <= 0.0)
                    return true;
                DimPattern dp = Pattern;
                if (dp == null)
                    dp = context.FindDefaultDimPattern();
                return dp.IsDependToOutput(context, flags);
            }

            /// <summary>
            /// Returns false so that a subclass calling base.Draw knows it has to draw itself.
            /// </summary>
            public override bool Draw(ISceneDC context)
            {
                return false;
            }

            /// <summary>
            /// With PresentValue false the value becomes NaN, which MakeDimensionText leaves out,
            /// keeping only the prefix and suffix.
            /// </summary>
            protected string MakeText(double v, DimPattern patt, bool plus = false, bool nlsuf = false, bool nlpref = false)
            {
                return MakeDimensionText(PresentValue ? v : double.NaN, patt, Prefix, Suffix, plus, nlsuf, nlpref);
            }

            public static string MakeDimensionText(double v, DimPattern patt, string prefix, string suffix, bool plus = false, bool nlsuf = false, bool nlpref = false)
            {
                StringBuilder sbld = new StringBuilder();
                // Without a converter the value is scaled by UnitScale; with one, the converter
                // gets the raw value. NaN stays NaN either way.
                if (patt.ValueConverter == null)
                    v *= patt.UnitScale;
                if (prefix.Length > 0)
                {
                    sbld.Append(prefix);
                    if (nlpref == true)
                        sbld.Append("\n");
                }
                if (double.IsNaN(v) == false)
                {
                    if (patt.ValueConverter != null)
                    {
                        // On this path the number comes from the converter with parameter
                        // "default". When UnitSuffix is non-empty, the converter is called again
                        // with 1.0 and "signOnly" instead of appending UnitSuffix itself.
                        if (plus == true && v > 0.0)
                            sbld.Append('+');
                        var str = (string)patt.ValueConverter.Convert(v, typeof(double), "default", null);
                        sbld.Append(str);
                        if (patt.UnitSuffix.Length > 0)
                        {
                            var vv = 1.0;
                            var str1 = (string)patt.ValueConverter.Convert(vv, typeof(double), "signOnly", null);
                            sbld.Append(str1);
                        }
                    }
                    else
                    {
                        if (plus == true && v > 0.0)
                            sbld.Append('+');
                        // For example, 3.14159 with NumDigit 2, plus set and UnitSuffix " m" gives
                        // "+3.14 m"; AppendFormat uses the current culture, so the decimal
                        // separator may differ.
                        string form = "{0:F" + patt.NumDigit.ToString() + "}";
                        sbld.AppendFormat(form, v);
                        if (patt.UnitSuffix.Length > 0)
                            sbld.Append(patt.UnitSuffix);
                    }
                }
                if (suffix.Length > 0)
                {
                    // The line break before the suffix is added only when something already
                    // precedes it.
                    if (nlsuf == true && sbld.Length > 0)
                        sbld.Append("\n");
                    sbld.Append(suffix);
                }
                return sbld.ToString();
            }

            internal static Point[] LeaderLine(Point begin, Point end, double txth, DimPattern patt)
            {
                return LeaderLine(begin, end, txth, patt.TypeLeader);
            }

            internal static Point[] LeaderLine(Point begin, Point end, double txth, DimTypeLeader typeLeader)
            {
                // rd is txth as a fraction of the begin-end distance. The far end always
                // overshoots end by half of it; for example, distance 10 and txth 2 give rd 0.2
                // and line[1] at parameter 1.1.
                double rd = txth / Funcs2D.Distance(begin, end);
                if (typeLeader == DimTypeLeader.Not)
                    return null;
                Point[] line = new Point[2];
                line[1] = Funcs2D.PointOnLine(begin, end, 1.0 + rd * 0.5);
                switch (typeLeader)
                {
                    // All starts at begin; Break starts half of rd from begin, leaving a gap at
                    // the measured point.
                    case DimTypeLeader.All:
                        line[0] = begin;
                        break;
                    case DimTypeLeader.Break:
                        line[0] = Funcs2D.PointOnLine(begin, end, rd * 0.5);
                        break;
                    // Short starts txth before end, or at begin when the line is shorter than
                    // txth.
                    case DimTypeLeader.Short:
                        double dv = 1.0 - rd;
                        if (dv < 0.0)
                            line[0] = begin;
                        else
                            line[0] = Funcs2D.PointOnLine(begin, end, dv);
                        break;
                }
                return line;
            }


            //Нижняя линия размерной линии
            //pt1 - начало размерной линии
            //pt2 - конец размерной линии
            //sztxt - размер текста
            //patt - паттерн размерной линии
            //pt - выходной параметр - координата середины размерной линии
            //align - выходной параметр - выравнивание текста
            protected Point[] BaseLine(Point pt1, Point pt2, Size sztxt, DimPattern patt, out Point pt, out TextAlign align)
            {
                // Lengths are turned into fractions of pt1-pt2: rdt for the text height, wdt for
                // the text width, and the clearance d = 1.5 rdt, which is zero for stroke and dot
                // symbols.
                align = TextAlign.Bottom;
                Point[] res = new Point[2];
                double length = Funcs2D.Distance(pt1, pt2);
                double rdt = sztxt.Height / length;
                double wdt = sztxt.Width / length;

                double d = rdt * 1.5;

                if (patt.Symbol == DimLinearShape.DimStroke || patt.Symbol == DimLinearShape.Dot)
                    d = 0.0;

                // Left lengthens the line past pt1 to carry the text. For example, length 10, text
                // 1 high and 3 wide with an arrow symbol give d 0.15, a line from -0.45 to 1.15
                // and the text point at -0.15.
                if (Align == DimAlign.Left)
                {
                    pt = Funcs2D.PointOnLine(pt1, pt2, -d);
                    align |= TextAlign.Right;
                    res[0] = Funcs2D.PointOnLine(pt1, pt2, -wdt - d);
                    res[1] = Funcs2D.PointOnLine(pt1, pt2, 1.0 + d);
                    return res;
                }

                // Right mirrors Left past pt2, with Left text alignment.
                if (Align == DimAlign.Right)
                {
                    pt = Funcs2D.PointOnLine(pt1, pt2, 1.0 + d);
                    align |= TextAlign.Left;
                    res[0] = Funcs2D.PointOnLine(pt1, pt2, -d);
                    res[1] = Funcs2D.PointOnLine(pt1, pt2, 1.0 + wdt + d);
                    return res;
                }

                // Centre keeps the line as given, puts the text at its midpoint and keeps Bottom
                // alignment.
                pt = Funcs2D.PointOnLine(pt1, pt2, 0.5);
                res[0] = pt1;
                res[1] = pt2;

                return res;
            }

            public static void TextAlignAndAngle(double dangle, DimAlign dalign, out double angle, out TextAlign align)
            {
                bool res = false;
                angle = Funcs2D.PureDegreesAngle(dangle);
                // Angles in (90, 270] are turned by 180 so the text never reads upside down. For
                // example, 200 becomes 20.
                if (angle > 90.0 && angle <= 270)
                {
                    res = true;
                    angle = angle - 180.0;
                }

                // Left and Right swap when the angle was turned: DimAlign.Left gives
                // TextAlign.Right normally and TextAlign.Left after a turn. Centre stays Centre.
                switch (dalign)
                {
                    case DimAlign.Left:
                        align = res ? TextAlign.Left : TextAlign.Right;
                        break;
                    case DimAlign.Right:
                        align = res ? TextAlign.Right : TextAlign.Left;
                        break;
                    default:
                        align = TextAlign.Center;
                        break;
                }
            }

            //Функция сравнения точек для задания упорядоченности их вдоль заданного направления
            protected int ComparePoint(Point p1, Point p2)
            {
                // Angles of 0, 90, 180 and 270 compare X or Y directly, reversed for 180 and 270.
                // Other angles compare by the signed position of p2 along the Angle direction as
                // seen from p1. The cast truncates, so 90.5 takes the 90 branch.
                switch ((int)Angle)
                {
                    case 0: return p1.X.CompareTo(p2.X);
                    case 90: return p1.Y.CompareTo(p2.Y);
                    case 180: return p2.X.CompareTo(p1.X);
                    case 270: return p2.Y.CompareTo(p1.Y);
                    default: return Funcs2D.Compare(-Funcs2D.PointToLine(p1, Funcs2D.VectorAngle(Funcs2D.Radian(Angle)), p2), 0.0);
                }
            }
        }
    }
}
