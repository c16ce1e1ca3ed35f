namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
    /// <summary>
    /// US keeps two code-factor ranges because LRFD factors lie in (0, 1] while ASD factors start
    /// at 1.0 with no maximum.
    /// </summary>
    public abstract class ValidationLimitsUS
    {
        // FactorsForLRFD
        public const double CodeFactorsForLRFD_MinExcluded = 0.0;
        public const double CodeFactorsForLRFD_Max = 1.0;
        // FactorsForASD
		public const double CodeFactorsForASD_Min = 1.0;

        // LimitPlasticStrain, LocalDeformationLimit, WarningPlasticStrain, WarningCheckLevel and OptimalCheckLevel are found in ValidationLimitsCommon class

        public const double ConcreteLoadedAreaStressCutOff_MinExcluded = 0.0;
		/// <summary>
		/// Cut-off lies in (0, 0.9]: zero is excluded and 0.9 is allowed.
		/// </summary>
		public const double ConcreteLoadedAreaStressCutOff_Max = 0.9;

		// DefaultLengthOfStandardMember - limits found in ValidationLimitsCommon
        // DefaultLengthOfMemberWithHollowSection - limits found in ValidationLimitsCommon

		// NumberOfAnalysisIterations, DivergentIterationsCount, CondensationElementLengthMultiplier - limits found in ValidationLimitsCommon class
		// NumberOfBucklingModes - limits found in ValidationLimitsCommon class
	}
}
