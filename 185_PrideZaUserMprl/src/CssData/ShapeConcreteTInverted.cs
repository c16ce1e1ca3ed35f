/*
 * Describes a concrete T cross-section by four dimensions, with a fixed id, a type name read from
 * resources, an all-zero default and one concrete material slot.
 */
using System;
using PrideZa.Translation;

#nullable enable
namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTInverted(double Width, double Height, double Sh, double Th) : ICssShape
    {
        public static readonly Guid Id = new("{4500aef5-bd4e-4836-945c-46e3d718a49b}");
        public static readonly string TypeName = Resources.CssTypeNavigator_tshape;

        public static readonly ShapeConcreteTInverted Default = new(0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

        /// <summary>
        /// Height comes before Width in the name, and each passes through Length() before printing
        /// with no decimal places.
        /// </summary>
        public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape rev {Height.Length():F0}, {Width.Length():F0}");
    }
}
