namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
    /// <summary>
    /// Holds only the Canadian code-factor range; all remaining limits come from
    /// ValidationLimitsCommon.
    /// </summary>
    public abstract class ValidationLimitsCAN
    {
        // CodeFactors
        public const double CodeFactors_MinExcluded = 0.0;
        /// <summary>
        /// Same (0, 1] range as AUS, so a factor of 0.0 fails and 1.0 passes.
        /// </summary>
        public const double CodeFactors_Max = 1.0;

        // LimitPlasticStrain, LocalDeformationLimit, WarningPlasticStrain, WarningCheckLevel and OptimalCheckLevel are found in ValidationLimitsCommon class

		// DefaultLengthOfStandardMember - limits found in ValidationLimitsCommon class
        // DefaultLengthOfMemberWithHollowSection - limits found in ValidationLimitsCommon class

		// NumberOfAnalysisIterations, DivergentIterationsCount, CondensationElementLengthMultiplier - limits found in ValidationLimitsCommon class
		// NumberOfBucklingModes - limits found in ValidationLimitsCommon class
    }
}
