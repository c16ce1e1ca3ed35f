/*
 * Describes a concrete T cross-section by five dimensions, with a fixed id, a type name read from
 * resources, an all-zero default and one concrete material slot.
 */
using System;
using PrideZa.Translation;

#nullable enable
namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTrev1(double B, double H, double Hf, double Bw, double Hfh1) : ICssShape
    {
        public static readonly Guid Id = new("{eed597bc-fcf8-41de-b2c2-ca59f194e4a7}");
        public static readonly string TypeName = Resources.CssTypeNavigator_invthaunch;

        public static readonly ShapeConcreteTrev1 Default = new(0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

        /// <summary>
        /// Only H and then B reach the name, so shapes that differ only in Hf, Bw or Hfh1 get the
        /// same default name.
        /// </summary>
        public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape rev {H.Length():F0}, {B.Length():F0}");
    }
}
