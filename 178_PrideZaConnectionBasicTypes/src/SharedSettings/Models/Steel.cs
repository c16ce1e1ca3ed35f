/*
 * Roots a tree of settings through IRoot. The abstract Steel class holds the sections all tags
 * share and declares Materials, Design and Cost as abstract. Each sealed subclass overrides those
 * three with a KeySuffix naming its tag. The overrides keep the base types, so only the suffix
 * differs between tags. Each subclass also adds a Calculation property of a tag-specific type
 * alongside the shared CalculationCommon.
 */
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public abstract class Steel : IRoot
    {
        // Sections that allow country specificity
        public abstract Materials Materials { get; set; }

        public Project Project { get; set; }

        public Calculation CalculationCommon { get; set; }

        public abstract Design Design { get; set; }

        public abstract Cost Cost { get; set; }

        public Loads Loads { get; set; }

        public Outputs Outputs { get; set; }
    }

    public sealed class SteelAUS : Steel
    {
        /// <summary>
        /// The override is a plain auto-property. Its only change from the abstract member is the
        /// KeySuffix attribute.
        /// </summary>
        [KeySuffix("AUS")]
        public override Materials Materials { get; set; }

        [KeySuffix("AUS")]
        public override Design Design { get; set; }

        [KeySuffix("AUS")]
        public override Cost Cost { get; set; }

        /// <summary>
        /// Calculation is a separate property from CalculationCommon in the base, so a SteelAUS
        /// carries both a common and a tag-specific calculation object.
        /// </summary>
        public CalculationAUS Calculation { get; set; }
    }

    public sealed class SteelCAN : Steel
    {
        [KeySuffix("CAN")]
        public override Materials Materials { get; set; }

        [KeySuffix("CAN")]
        public override Design Design { get; set; }

        [KeySuffix("CAN")]
        public override Cost Cost { get; set; }

        public CalculationCAN Calculation { get; set; }
    }

    public sealed class SteelCHN : Steel
    {
        [KeySuffix("CHN")]
        public override Materials Materials { get; set; }

        [KeySuffix("CHN")]
        public override Design Design { get; set; }

        [KeySuffix("CHN")]
        public override Cost Cost { get; set; }
        
        public CalculationCHN Calculation { get; set; }
    }

    public sealed class SteelEN : Steel
    {
        [KeySuffix("EN")]
        public override Materials Materials { get; set; }

        [KeySuffix("EN")]
        public override Design Design { get; set; }

        [KeySuffix("EN")]
        public override Cost Cost { get; set; }

        public CalculationEN Calculation { get; set; }
    }

    public sealed class SteelHKG : Steel
    {
        [KeySuffix("HKG")]
        public override Materials Materials { get; set; }

        [KeySuffix("HKG")]
        public override Design Design { get; set; }

        [KeySuffix("HKG")]
        public override Cost Cost { get; set; }

        public CalculationHKG Calculation { get; set; }
    }
}
