/*
 * Describes a concrete trapezoidal cross-section by its top width, bottom width and height, with
 * the usual static Id, all-zero Default, resource-based TypeName and single concrete slot.
 */
using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTrapezoid(double WidthTop, double WidthBottom, double Height) : ICssShape
    {
        /// <summary>
        /// Shape Id in Connection/Member section database.
        /// </summary>
        public static readonly Guid Id = new Guid("{f3756144-1cb5-460a-b2bf-e22da564e640}");

        /// <summary>
        /// All three dimensions are zero.
        /// </summary>
        public static readonly ShapeConcreteTrapezoid Default = new ShapeConcreteTrapezoid(0, 0, 0);

        /// <summary>
        /// Css xml file item name.
        /// </summary>
        public static readonly string TypeName = Resources.CssTypeNavigator_trapezoid;

        public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

        public string GetDefaultName(CssStringFormatter f)
        {
            // The order differs from the parameter order: height first, then top width, then
            // bottom width, each passed through UnitsStringFormats.Length with F0 format before
            // the formatter builds the string.
            return f.Format($"Trapezoidal Shape {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(WidthTop):F0}, {UnitsStringFormats.Length(WidthBottom):F0}");
        }
    }
}
