/*
 * Defines the keys for concrete and anchor references and the record that each row of the concrete
 * table is read into, with one text column per concrete code edition; the providers turn those
 * columns into key-to-text dictionaries.
 */
namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences
{
    /// <summary>
    /// concrete reference keys; each string value must be unique in this enum
    /// </summary>
    public enum ReferenceConcrete
    {
        Anchor_Blowout,
        Anchor_InteractionConcrete,
        Anchor_InteractionSteel,
        Anchor_Pryout,
        Anchor_Pullout,
        Anchor_PulloutHook,
        Anchor_sameTypeAnchors,
        Anchor_Shear,
        Anchor_Shear_LeverArm,
        Anchor_ShearBreakout,
        Anchor_Tension,
        Anchor_TensionBreakout,
        AnchorageLengthMinimum,
        AnchorageSupplementReinforcementShear,
        AnchorageSupplementReinforcementTension,
        AnchorDetailing,
        AnchorPryoutResistance,
        AnchorPulloutResistance,
        AnchorShearBreakoutResistance,
        AnchorShearResistance,
        AnchorSideFaceBlowoutResistance,
        AnchorTensionBreakoutResistance,
        AnchorTensionResistance,
        AnchorUtilizationTensionShear,
        BondStrengthOfAdhesiveAnchor,
        CombinedPullOutAndConcreteFailure,
        ConcreteBearingResistance,
        ConcreteSplittingFailure,
        CrackedConcrete,
        FasteningsInConcrete,
        PartialFactorsForMaterials,
        PartialSafetyFactors,
        PullOutFailureOfFastener,
        UtilizationInteractionConcrete,
        UtilizationInteractionSteel,
        UtilizationTensionShear
    }

    public class CodeReferenceConcrete
    {
        /// <summary>
        /// Providers use this as the dictionary key, so two rows with the same key make their
        /// ToDictionary calls throw.
        /// </summary>
        public ReferenceConcrete Key { get; set; }

        /// <summary>
        /// Each edition column becomes its own dictionary in the matching provider; the text may
        /// hold {Name} placeholders that are swapped for localized resources when read.
        /// </summary>
        public string ACI_318_14 { get; set; }

        public string ACI_318_19 { get; set; }

        public string EN_1992_GENERATION_1 { get; set; }

        public string CSA_A23_3_14 { get; set; }
    }
}
