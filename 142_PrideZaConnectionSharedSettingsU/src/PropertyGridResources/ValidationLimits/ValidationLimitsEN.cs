namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.ValidationLimits
{
	/// <summary>
	/// Holds EN-only limits; shared ones come from ValidationLimitsCommon. Code factors have only a
	/// lower bound of 1.0 and no maximum.
	/// </summary>
	public abstract class ValidationLimitsEN
	{
		// CodeFactors
		public const double CodeFactors_Min = 1.0;

		// AnchorLengthForStiffness, LimitPlasticStrain, LocalDeformationLimit, WarningPlasticStrain, WarningCheckLevel and OptimalCheckLevel are found in ValidationLimitsCommon class

		public const double GammaInst_Min = 1.0;
		/// <summary>
		/// GammaInst is bounded on both sides, 1.0 to 1.4.
		/// </summary>
		public const double GammaInst_Max = 1.4;
		public const double BetaJ_Min = 0.6;
		public const double BetaJ_Max = 1.0;
		/// <summary>
		/// Both ends excluded: the value must lie strictly between 0 and 1.
		/// </summary>
		public const double EffectiveAreaInfluenceOfMeshSize_MinExcluded = 0.0;
		public const double EffectiveAreaInfluenceOfMeshSize_MaxExcluded = 1.0;
		public const double AlphaCC_Min = 0.85;
		public const double AlphaCC_Max = 1.0;
		public const double DecreasingNRdsOfAnchors_Min = 0.8;
		public const double DecreasingNRdsOfAnchors_Max = 1.0;
		public const double LoadDistributionAngleOfConcreteBlock_Min = 0.0;
		/// <summary>
		/// The maximum is pi/2 (1.5707963267948966), so the angle is entered in radians, from 0 to
		/// 90 degrees.
		/// </summary>
		public const double LoadDistributionAngleOfConcreteBlock_Max = 1.5707963267948966;
		public const double FatigueSectionOffset_Min = 0.0;
		public const double FatigueSectionOffset_Max = 10.0;

		// DefaultLengthOfStandardMember - limits found in ValidationLimitsCommon class
		// DefaultLengthOfMemberWithHollowSection - limits found in ValidationLimitsCommon class

		// NumberOfAnalysisIterations, DivergentIterationsCount, CondensationElementLengthMultiplier - limits found in ValidationLimitsCommon class

		// NumberOfBucklingModes - limits found in ValidationLimitsCommon class
	}
}
