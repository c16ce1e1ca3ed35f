namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
    /// <summary>
    /// Code factors for HKG have a lower bound of 1.0 and no maximum; everything else is shared.
    /// </summary>
    public abstract class ValidationLimitsHKG
    {
        // CodeFactors
        public const double CodeFactors_Min = 1.0;

        // LimitPlasticStrain, LocalDeformationLimit, WarningPlasticStrain, WarningCheckLevel and OptimalCheckLevel are found in ValidationLimitsCommon class

		// DefaultLengthOfStandardMember - limits found in ValidationLimitsCommon class
        // DefaultLengthOfMemberWithHollowSection - limits found in ValidationLimitsCommon class

		// NumberOfAnalysisIterations, DivergentIterationsCount, CondensationElementLengthMultiplier - limits found in ValidationLimitsCommon class

		// NumberOfBucklingModes - limits found in ValidationLimitsCommon class
    }
}
