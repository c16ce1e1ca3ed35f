using ModelExchanger.AnalysisDataModel.Enums;

namespace TORTETRA.OpenAPI.OpenAPIEnums
{
	/// <summary>How a support holds one direction; the same values as the analysis model's <see cref="ConstraintType"/>.</summary>
	public struct eConstraintType
	{
		private readonly ConstraintType value;

		private eConstraintType(ConstraintType value)
		{
			this.value = value;
		}

		public static readonly eConstraintType Free = new eConstraintType(ConstraintType.Free);
		public static readonly eConstraintType Fixed = new eConstraintType(ConstraintType.Fixed);
		public static readonly eConstraintType Flexible = new eConstraintType(ConstraintType.Flexible);

		public static implicit operator ConstraintType(eConstraintType type) => type.value;

		public static implicit operator eConstraintType(ConstraintType type) => new eConstraintType(type);

		public override string ToString() => this.value.ToString();
	}

	/// <summary>Values of <see cref="CoordinateDefinition"/> under the automation names.</summary>
	public static class eCoordinateDefinition
	{
		public const CoordinateDefinition Absolute = CoordinateDefinition.Absolute;
		public const CoordinateDefinition Relative = CoordinateDefinition.Relative;
	}

	/// <summary>Values of <see cref="CurveDistribution"/> under the automation names.</summary>
	public static class eLineLoadDistribution
	{
		public const CurveDistribution Uniform = CurveDistribution.Uniform;
		public const CurveDistribution Trapez = CurveDistribution.Trapez;
	}

	/// <summary>Values of <see cref="LoadCaseCombinationCategory"/> under the automation names.</summary>
	public static class eLoadCaseCombinationCategory
	{
		public const LoadCaseCombinationCategory AccordingNationalStandard = LoadCaseCombinationCategory.AccordingNationalStandard;
		public const LoadCaseCombinationCategory UltimateLimitState = LoadCaseCombinationCategory.UltimateLimitState;
		public const LoadCaseCombinationCategory ServiceabilityLimitState = LoadCaseCombinationCategory.ServiceabilityLimitState;
	}

	/// <summary>Action type of a load case; numbered like the analysis model's <see cref="ActionType"/>.</summary>
	public enum eActionTypeAbrre { Permanent = 0, Transient = 1, Accidental = 2 }
}
