/*
 * Defines the font and dimension patterns that text and dimension items read their styling from,
 * along with the related enums. FontPattern carries colour, an optional background, family and
 * style. DimPattern bundles a pen, a font, the end symbol, the leader type and the number
 * formatting. Both expose a static Default created in a static constructor; DimPattern's Default
 * is built from Pen.Default and FontPattern.Default.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Flags combine, so Italic | Bold is 3.
        /// </summary>
        [Flags]
        public enum FontStyle : Int16
        {
            Normal = 0x00
            , Italic = 0x01
            , Bold = 0x02
            , Underline = 0x04
        }

        /// <summary>
        /// Паттерн текста... шрифт... параметры текста...
        /// </summary>
        public class FontPattern
        {
            public Color Color { get; set; }

            public Color? BackgroundColor { get; set; }

            public string FontFamily { get; set; }

            public FontStyle Style { get; set; }

            /// <summary>
            /// Конструктор паттерна текста... значения по умолчанию... 
            /// </summary>
            /// 
            public FontPattern()
            {
                // Arial, black, normal style and no background.
                FontFamily = "Arial";
                Color = Colors.Black;
                Style = FontStyle.Normal;
            }

            /// <summary>
            /// Конструктор паттерна текста...
            /// </summary>
            /// <param name="fontfamily">Шрифт...</param>
            /// <param name="color">Цвет букв текста...</param>
            /// <param name="style">Стиль текста...</param>
            /// <param name="backgroundColor">Цвет фона...</param>
            public FontPattern(string fontfamily, Color color, FontStyle style = 0, Color? backgroundColor = null) : this()
            {
                // A null or empty family keeps Arial.
                if (string.IsNullOrEmpty(fontfamily) == false)
                    FontFamily = fontfamily;
                Color = color;
                Style = style;
                BackgroundColor = backgroundColor;
            }

            /// <summary>
            /// Паттерн текста по умолчанию... 
            /// </summary>
            /// 
            public static FontPattern Default;

            /// <summary>
            /// Высота текста по умолчанию... 
            /// </summary>
            /// 
            public static double DefaultHeight;

            static FontPattern()
            {
                Default = new FontPattern();
                // Negative, and Text items treat a negative height as output-dependent and pass it
                // through DependLength.
                DefaultHeight = -0.004; // 4 mm
            }
        }

        /// <summary>
        /// Values match the first six members of CommonShape; the drawing code relies on this when
        /// casting.
        /// </summary>
        public enum DimLinearShape
        {
            Not = 0
            , ArrowLine, ArrowTriangle, ArrowFine
            , DimStroke
            , Dot
        }

        /// <summary>
        /// Chooses how LeaderLine draws an extension line; Not suppresses it.
        /// </summary>
        public enum DimTypeLeader
        {
            Not = 0
            , All, Break, Short, Dot, ShortDot
        }
        public enum DimAlign
        {
            Center = 0
            , Left
            , Right
        }

        public class DimPattern
        {
            public Pen Pen { get; set; }
            public FontPattern Font { get; set; }

            public DimLinearShape Symbol { get; set; }

            public DimTypeLeader TypeLeader { get; set; }

            /// <summary>
            /// Decimal places used in the F format when no converter is set.
            /// </summary>
            public short NumDigit { get; set; }

            /// <summary>
            /// Multiplies the measured value before formatting, but only when ValueConverter is
            /// null.
            /// </summary>
            public double UnitScale { get; set; }

            public string UnitSuffix { get; set; }

            /// <summary>
            /// When set, it replaces the F formatting and supplies the unit text in place of
            /// UnitSuffix.
            /// </summary>
            public IValueConverter ValueConverter { get; set; }

            public DimPattern(Pen pen, FontPattern font)
            {
                // Stroke symbol, full extension lines, two decimals, scale 1, no suffix and no
                // converter.
                Pen = pen;
                Font = font;
                Symbol = DimLinearShape.DimStroke;
                TypeLeader = DimTypeLeader.All;
                NumDigit = 2;
                UnitScale = 1.0;
                UnitSuffix = string.Empty;
                ValueConverter = null;
            }

            public static DimPattern Default;

            static DimPattern()
            {
                Default = new DimPattern(Scene2D.Pen.Default, FontPattern.Default);
            }

            /// <summary>
            /// Only the pen, or the context's default pen, decides; the font plays no part.
            /// </summary>
            public bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                Pen p = Pen;
                if (p == null)
                    p = context.FindDefaultPen();
                if (p.IsDependToOutput(flags))
                    return true;
                return false;
            }
        }
    }
}
