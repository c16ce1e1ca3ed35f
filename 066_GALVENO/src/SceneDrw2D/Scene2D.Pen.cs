/*
 * Describes line colour, thickness, end cap and an optional dash pattern, and provides builders
 * for common dash patterns. A pen is output-dependent when any pattern entry is negative or its
 * thickness is not positive. With WithoutZerroThickness, zero thickness no longer counts. The dot
 * builders emit zero-length dashes between gaps.
 */
using System.Windows.Media;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public enum LineCapStyle
        {
            Flat,
            Square,
            Round,
            Triangle
        };

        /// <summary>
        /// Цвет, ширина и паттерн линии (шаги пунктира, разрывы)...
        /// </summary>
        public class Pen
        {
            public Color Color { get; set; }

            public double Thickness { get; set; }

            /// <summary>
            /// Null means a solid line; only the constructors and the builder methods set it.
            /// </summary>
            public double[] Pattern { get; private set; }

            public LineCapStyle LineCap { get; set; }

            /// <summary>
            /// Black, zero thickness, solid and round caps; zero thickness makes the pen
            /// output-dependent unless WithoutZerroThickness is passed.
            /// </summary>
            public Pen()
            {
                Color = Colors.Black;
                Pattern = null;
                LineCap = LineCapStyle.Round;
            }

            /// <summary>
            /// Конструктор пера на основе цвета и ширины линии...
            /// </summary>
            /// <param name="color">Цвет линии...</param>
            /// <param name="thickness">Ширина линии...</param>
            public Pen(Color color, double thickness = 0) : this()
            {
                Color = color;
                Thickness = thickness;
            }

            /// <summary>
            /// Конструктор пера на основе цвета линии и шагов пунктира... повтор телом массива...
            /// </summary>
            /// <param name="color">Цвет линии...</param>
            /// <param name="thickness">Ширина линии...</param>
            /// <param name="pattern">Шаги пункрира... в телом массива...</param>
            public Pen(Color color, double thickness, params double[] pattern) : this()
            {
                Color = color;
                Thickness = thickness;
                Pattern = pattern;
                // An empty or null pattern becomes null (solid), and an all-zero one collapses to
                // a single 0.0. Any other array is kept as passed, not copied; for example, {0, 0}
                // becomes {0} and {2, 1} stays.
                if (Pattern != null && Pattern.Length != 0)
                {
                    bool anyNon0 = false;
                    for (int i = 0; i < Pattern.Length; ++i)
                        if (Pattern[i] != 0.0)
                        {
                            anyNon0 = true;
                            break;
                        }
                    if (anyNon0 == false)
                        Pattern = new double[] { 0.0 };
                }
                else
                    Pattern = null;
            }

            /// <summary>
            /// Перо по умолчанию (черное, сплошное)...
            /// </summary>
            public static Pen Default;

            /// <summary>
            /// Default is one shared black, solid pen created on first use of the class.
            /// </summary>
            static Pen()
            {
                Default = new Pen();
            }

            public bool IsDependToOutput(DependtToOutputFlags flags)
            {
                // Any negative dash or gap makes the pen output-dependent, whatever the flags.
                if (Pattern != null)
                    for (int i = 0; i < Pattern.Length; i++)
                        if (Pattern[i] < 0.0)
                            return true;
                // For example, thickness 0 is dependent with no flags but not with
                // WithoutZerroThickness, and -1 is dependent either way.
                if ((flags & DependtToOutputFlags.WithoutZerroThickness) > 0)
                    return Thickness < 0.0;
                else
                    return Thickness <= 0;
            }


            public void Dot(double len)
            {
                Pattern = PatternDot(len);
            }

            public void Dash(double len)
            {
                Pattern = PatternDash(len);
            }

            public void DashDot(double lendash, double koefdot = 0.5)
            {
                Pattern = PatternDashDot(lendash, koefdot);
            }

            public void DashDotDot(double lendash, double koefdot = 0.5)
            {
                Pattern = PatternDashDotDot(lendash, koefdot);
            }

            public void DashAndDots(double lendash, int numdot, double koefdot = 0.5)
            {
                Pattern = PatternDashAndDots(lendash, numdot, koefdot);
            }

            /// <summary>
            /// A zero length collapses to {0}; otherwise a zero-length dash followed by a gap of
            /// len.
            /// </summary>
            public static double[] PatternDot(double len)
            {
                if (Funcs2D.IsEqual(len, 0.0))
                    return new double[1] { 0.0 };

                return new double[2] { 0.0, len };
            }

            /// <summary>
            /// Equal dash and gap; a zero length collapses to {0}.
            /// </summary>
            public static double[] PatternDash(double len)
            {
                if (Funcs2D.IsEqual(len, 0.0))
                    return new double[1] { 0.0 };

                return new double[2] { len, len };
            }

            /// <summary>
            /// For example, lendash 4 with koefdot 0.5 gives {4, 2, 0, 2}: a dash of 4, a gap of 2,
            /// a dot and another gap of 2.
            /// </summary>
            public static double[] PatternDashDot(double lendash, double koefdot = 0.5)
            {
                if (Funcs2D.IsEqual(lendash, 0.0))
                    return new double[1] { 0.0 };

                double lendot = lendash * koefdot;
                return new double[4] { lendash, lendot, 0.0, lendot };
            }

            /// <summary>
            /// Same as PatternDashDot with one more dot and gap.
            /// </summary>
            public static double[] PatternDashDotDot(double lendash, double koefdot = 0.5)
            {
                if (Funcs2D.IsEqual(lendash, 0.0))
                    return new double[1] { 0.0 };

                double lendot = lendash * koefdot;
                return new double[6] { lendash, lendot, 0.0, lendot, 0.0, lendot };
            }

            public static double[] PatternDashAndDots(double lendash, int numdot, double koefdot = 0.5)
            {
                if (Funcs2D.IsEqual(lendash, 0.0))
                    return new double[1] { 0.0 };

                // One dash, then numdot pairs of dot and gap, with every gap equal to lendash ×
                // koefdot. For example, lendash 6 and numdot 3 give {6, 3, 0, 3, 0, 3, 0, 3}, and
                // numdot 0 gives {6, 3}. numdot must not be negative.
                double[] res = new double[(numdot + 1) * 2];
                res[0] = lendash;
                res[1] = lendash * koefdot;
                int j = 2;
                for (int i = 0; i < numdot; i++)
                {
                    res[j++] = 0.0;
                    res[j++] = res[1];
                }
                return res;
            }
        }
    }
}
