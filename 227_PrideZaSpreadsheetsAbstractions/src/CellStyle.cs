using System.Collections.Generic;
using System.Globalization;

namespace PrideZa.Spreadsheets.Abstractions
{
    /// <summary>
    /// A named cell style: font weight and size, fill, alignment, wrapping and borders.
    /// </summary>
    public sealed class CellStyle
    {
        public bool Bold { get; set; }

        /// <summary>
        /// Font size in points; null keeps the workbook's default font size.
        /// </summary>
        public double? FontSize { get; set; }

        public ArgbColor? FillColor { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public bool WrapText { get; set; }

        public BorderLineStyle BorderLeft { get; set; }

        public BorderLineStyle BorderRight { get; set; }

        public BorderLineStyle BorderTop { get; set; }

        public BorderLineStyle BorderBottom { get; set; }
    }

    public enum HorizontalAlignment
    {
        General,
        Left,
        Center,
        Right
    }

    public enum VerticalAlignment
    {
        Bottom,
        Center,
        Top
    }

    public enum BorderLineStyle
    {
        None,
        Thin,
        Medium,
        Thick
    }

    /// <summary>
    /// An opaque or translucent colour.
    /// </summary>
    public readonly record struct ArgbColor(byte A, byte R, byte G, byte B)
    {
        /// <summary>
        /// The eight-digit AARRGGBB hex form spreadsheets store.
        /// </summary>
        public string ToHex() => string.Format(CultureInfo.InvariantCulture, "{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
    }

    /// <summary>
    /// Deconstruction of dictionary entries (<c>foreach (var (key, value) in dictionary)</c>),
    /// which .NET Framework lacks.
    /// </summary>
    public static class KeyValuePairExtensions
    {
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
    }
}
