namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
	/// <summary>
	/// IND code factors start at 1.0 with no upper bound; remaining limits are shared.
	/// </summary>
	public abstract class ValidationLimitsIND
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
