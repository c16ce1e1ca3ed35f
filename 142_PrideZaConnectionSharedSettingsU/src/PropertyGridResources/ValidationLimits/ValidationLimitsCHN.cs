namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
	/// <summary>
	/// Holds no constants, so every CHN input is checked only against the shared limits in
	/// ValidationLimitsCommon.
	/// </summary>
	public abstract class ValidationLimitsCHN
	{
		// Currently, there are no limits for the CHN

		// DefaultLengthOfStandardMember - limits found in ValidationLimitsCommon class
		// DefaultLengthOfMemberWithHollowSection - limits found in ValidationLimitsCommon class

		// NumberOfAnalysisIterations, DivergentIterationsCount, CondensationElementLengthMultiplier - limits found in ValidationLimitsCommon class
		// NumberOfBucklingModes - limits found in ValidationLimitsCommon class
	}
}
