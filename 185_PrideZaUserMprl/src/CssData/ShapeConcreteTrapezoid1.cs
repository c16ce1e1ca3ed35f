/*
 * Describes a trapezoidal concrete cross-section by H, Bt and Bb, with a fixed id, an empty type
 * name, an all-zero default and one concrete material slot.
 */
using System;
using PrideZa.Translation;

#nullable enable
namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTrapezoid1(double H, double Bt, double Bb) : ICssShape
    {
        public static readonly Guid Id = new("{7e7c0da2-bd78-468e-b6d4-a5ef3b304aef}");
        public static readonly ShapeConcreteTrapezoid1 Default = new(0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
        public static readonly string TypeName = "";

        /// <summary>
        /// All three dimensions appear in the name in declaration order, each printed with no
        /// decimal places.
        /// </summary>
        public string GetDefaultName(CssStringFormatter f) => f.Format($"Trapezoidal Shape {H.Length():F0}, {Bt.Length():F0}, {Bb.Length():F0}");
    }
}
