/*
 * Gathers shared lower and upper bounds, each as a pair of double constants, for settings that the
 * per-code limit classes point to instead of defining their own.
 */
using System.ComponentModel.DataAnnotations;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
    /// <summary>
    /// Abstract and holding only constants, so it is never instantiated; callers read each bound
    /// through the class name.
    /// </summary>
    public abstract class ValidationLimitsCommon
    {
		public const double AnchorLengthForStiffness_Min = 1.0;
		public const double AnchorLengthForStiffness_Max = 20.0;
		public const double LimitPlasticStrain_Min = 0.0;
		public const double LimitPlasticStrain_Max = 0.3;
		public const double LocalDeformationLimit_MinExcluded = 0.0;
		public const double LocalDeformationLimit_Max = 0.10;
		public const double WarningPlasticStrain_Min = 0.0;
		public const double WarningPlasticStrain_Max = 0.9;
		public const double WarningCheckLevel_Min = 0.5;
		public const double WarningCheckLevel_Max = 1.0;
		public const double OptimalCheckLevel_Min = 0.0;
		public const double OptimalCheckLevel_Max = 0.9;

		public const double DefaultLengthOfStandardMember_Min = 0.5;
		public const double DefaultLengthOfStandardMember_Max = 10.0;
		public const double DefaultLengthOfMemberWithHollowSection_Min = 0.5;
		public const double DefaultLengthOfMemberWithHollowSection_Max = 10.0;

		/// <summary>
		/// Iteration and mode counts are doubles like the other bounds, though each range here runs
		/// between whole numbers, such as 5 to 50.
		/// </summary>
		public const double NumberOfAnalysisIterations_Min = 5.0;
		public const double NumberOfAnalysisIterations_Max = 50.0;
		public const double DivergentIterationsCount_Min = 2.0;
		public const double DivergentIterationsCount_Max = 10.0;
		public const double CondensationElementLengthMultiplier_Min = 0.5;
		public const double CondensationElementLengthMultiplier_Max = 10.0;

		public const double NumberOfBucklingModes_Min = 3.0;
		public const double NumberOfBucklingModes_Max = 30.0;
    }
}
