/*
 * Describes a concrete cross-section by six dimensions, with a fixed id, an empty type name, an
 * all-zero default and one concrete material slot.
 */
using System;
using PrideZa.Translation;

#nullable enable
namespace PrideZa.UserMprl.CssData
{
    public sealed record ShapeConcreteTrevAssym(
        double H, double Bfl, double Bfr, double Tfl, double Tfr, double Tw
    ) : ICssShape
    {
        public static readonly Guid Id = new("{34f6d174-1803-44a2-8141-d5b227eabe1f}");
        public static readonly string TypeName = "";

        public static readonly ShapeConcreteTrevAssym Default = new(0, 0, 0, 0, 0, 0);
        public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

        /// <summary>
        /// The name is a constant that ignores the formatter and every dimension, so all instances
        /// share it.
        /// </summary>
        public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
    }
}
