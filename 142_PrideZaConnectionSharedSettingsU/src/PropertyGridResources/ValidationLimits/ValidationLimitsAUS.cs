using System.ComponentModel.DataAnnotations;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
	/// <summary>
	/// Holds only the Australian code-factor range; every other limit for this code comes from
	/// ValidationLimitsCommon. Constants only, so the class is abstract and never instantiated.
	/// </summary>
	public abstract class ValidationLimitsAUS
	{
		// CodeFactors
		public const double CodeFactors_MinExcluded = 0.0;
		/// <summary>
		/// Code factors here must lie in (0, 1]: zero is excluded, 1.0 is allowed.
		/// </summary>
		public const double CodeFactors_Max = 1.0;

		// LimitPlasticStrain, LocalDeformationLimit, WarningPlasticStrain, WarningCheckLevel and OptimalCheckLevel are found in ValidationLimitsCommon class

		// DefaultLengthOfStandardMember - limits found in ValidationLimitsCommon class
        // DefaultLengthOfMemberWithHollowSection - limits found in ValidationLimitsCommon class

		// NumberOfAnalysisIterations, DivergentIterationsCount, CondensationElementLengthMultiplier - limits found in ValidationLimitsCommon class
		// NumberOfBucklingModes - limits found in ValidationLimitsCommon class
    }
}
