/*
 * Defines the keys of the common references and the record that one row of the common table is
 * read into. Each record holds its key and one reference text for each of the American, European
 * and Canadian design codes.
 */
namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences
{
    /// <summary>
    /// Common reference keys; each string value must be unique in this enum
    /// </summary>
    public enum ReferenceCommon
    {
        BasedOn5PercentFractileOfTests,
        BasePlateShear,
        ConcreteSplittingFailure,
        ForceLevelAdjustmentFactor,
        HollowSectionYieldLimit,
        HollowSectionReductionPRESTANDARD,
        LocalDeformationLimit,
        OverstrengthFactor,
        PartialSafetyFactorHT,
        RatioExpectedToMinimumYieldStrength,
        ShearLug,
        UnprotectedInternalSteelwork
    }

    public class CodeReferenceCommon
    {
        public ReferenceCommon Key { get; set; }

        public string American { get; set; }

        public string European { get; set; }

        public string Canadian { get; set; }
    }
}
