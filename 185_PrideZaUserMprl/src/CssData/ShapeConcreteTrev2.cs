/*
 * Describes a concrete T cross-section by five dimensions, with a fixed id, a type name read from
 * resources, an all-zero default and one concrete material slot.
 */
using System;
using PrideZa.Translation;

#nullable enable
namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTrev2(double B, double H, double Hf, double Bw, double Bwh1) : ICssShape
    {
        public static readonly Guid Id = new("{7c1728d4-f668-45ba-8a58-c4020a894763}");
        public static readonly string TypeName = Resources.CssTypeNavigator_invthaunchwall;

        public static readonly ShapeConcreteTrev2 Default = new(0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

        /// <summary>
        /// This is the same text as ShapeConcreteTrev1 builds, so the default name alone cannot
        /// tell the two shapes apart, nor reflect Hf, Bw or Bwh1.
        /// </summary>
        public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape rev {H.Length():F0}, {B.Length():F0}");
    }
}
