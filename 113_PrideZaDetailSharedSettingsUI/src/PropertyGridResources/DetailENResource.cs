/*
 * Lays out the property-grid rows for the DetailEN settings code: the Setup override runs the base
 * setup, creates five single-group sections for chapters 2, 3, 5, 7 and 8, and then binds DetailEN
 * properties to those groups and to groups that are not declared in this class. Each AddProperty
 * call takes a lambda that selects a settings property, and the chain after it sets a display name
 * and tooltip, and sometimes a unit, a range validator or a hide condition. Properties registered
 * before the IsEthModeEnabled check appear in both modes. The rest appear only when that flag is
 * true. The chapter group fields are assigned only inside Setup.
 */
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Resources;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings;
using PrideZa.DetailSharedSettings.UI.Properties;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using SyneLin.Common;
using PrideZa.SharedSettings.UI.Extensions;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources;

/// <summary>
/// Sealed subclass that supplies only the DetailEN-specific layout. The key builder is passed
/// straight to the base type, and all registration work happens in the Setup override.
/// </summary>
public sealed class DetailENResource : DetailProjectSettingResourceBase<Codes.DetailEN>
{
	/// <summary>
	/// Section headers are read from Resources once, when the type is first initialized. Later
	/// reads of these static fields return that captured string, not a fresh lookup.
	/// </summary>
	private static string? Chapter2HeaderSection = Resources.Setup_MaterialFactorsEN;
	/// <summary>
	/// Header for the second material-factor section. It takes ε ud/ε uk ratios for reinforcing and
	/// prestressing steel.
	/// </summary>
	private static string? Chapter3HeaderSection = Resources.Setup_MaterialFactorsEN_Part2;
	/// <summary>
	/// Header for the chapter 5 section. It holds the tendon stress checks with their k1, k2, k7
	/// and k8 values.
	/// </summary>
	private static string? Chapter5HeaderSection = Resources.Setup_StressLimitation;
	/// <summary>
	/// Header for the chapter 7 section. It holds the concrete, reinforcement and tendon stress
	/// checks and the two neglect switches.
	/// </summary>
	private static string? Chapter7HeaderSection = Resources.Setup_StressLimitation_Part2;
	/// <summary>
	/// Header for the chapter 8 section. It holds the two mandrel-diameter settings.
	/// </summary>
	private static string? Chapter8HeaderSection = Resources.Setup_DetailingRulesEN;

	/// <summary>
	/// No state of its own is set up here. The groups are created later, when the base type calls
	/// Setup with a builder.
	/// </summary>
	public DetailENResource(IKeyBuilder keyBuilder) : base(keyBuilder)
	{
	}

	/// <summary>
	/// The null! initializer silences the nullable warning. The field is really null until Setup
	/// assigns it, so any use before Setup would dereference null. The same holds for the four
	/// chapter group fields below.
	/// </summary>
	private SharedSettingsGroup<Codes.DetailEN> chapter2Group = null!;

	private SharedSettingsGroup<Codes.DetailEN> chapter3Group = null!;

	private SharedSettingsGroup<Codes.DetailEN> chapter5Group = null!;

	private SharedSettingsGroup<Codes.DetailEN> chapter7Group = null!;

	private SharedSettingsGroup<Codes.DetailEN> chapter8Group = null!;

	/// <summary>
	/// Registration runs in a fixed order: base setup, then the five chapter sections, then
	/// properties that are always shown, then an early return, then properties that exist only when
	/// IsEthModeEnabled is true.
	/// </summary>
	protected override void  Setup(Builder<Codes.DetailEN> builder)
	{
		// Runs first, so that whatever the base type registers comes before the DetailEN
		// additions. The groups used here that are not declared in this class come from the base
		// type.
		base.Setup(builder);

		// Chapter 2
		chapter2Group = builder.AddSectionWithSingleGroup(section: Chapter2HeaderSection);

		// Chapter 3
		chapter3Group = builder.AddSectionWithSingleGroup(section: Chapter3HeaderSection);

		// Chapter 5
		chapter5Group = builder.AddSectionWithSingleGroup(section: Chapter5HeaderSection);

		// Chapter 7
		chapter7Group = builder.AddSectionWithSingleGroup(section: Chapter7HeaderSection);

		// Chapter 8
		chapter8Group = builder.AddSectionWithSingleGroup(section: Chapter8HeaderSection);

		// The analysis-and-checks additions start here. These first seven entries sit before the
		// IsEthModeEnabled check, so they are registered in either mode.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.StopAtLimitStrainSlip)
			.WithName(Resources.StopAtLimitStrain)
			.WithTooltip(Resources.StopAtLimitStrainTT);

		// This flag drives the hide conditions on the next six properties. While it is false, the
		// three integer counts show. While it is true, the three string lists show instead. So
		// exactly one set is visible at a time.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularIncrements)
			.WithName(Resources.Setup_UseNonEquidistantIncrements)
			.WithTooltip(Resources.Setup_UseNonEquidistantIncrements);

		// Hidden while IrregularIncrements is true. The inclusive range [1, double.MaxValue]
		// rejects 0 and negative counts and accepts 1 and above.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPrestressingIncrements)
			.WithName(Resources.Setup_NumIncrementsPrestressing)
			.WithTooltip(Resources.Setup_NumIncrementsPrestressingTT)
			.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
			.ShouldBeInRangeInclusive(1, double.MaxValue);

		// Same visibility rule and same lower bound of 1 as the prestressing count. For example, 0
		// fails validation and 3 passes.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfPermanentIncrements)
			.WithName(Resources.Setup_NumIncrements)
			.WithTooltip(Resources.Setup_NumIncrementsTT)
			.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
			.ShouldBeInRangeInclusive(1, double.MaxValue);

		// Third count in the equidistant set. It is hidden together with the other two when
		// irregular increments are on.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.NumberOfVariableIncrements)
			.WithName(Resources.Setup_NumIncrementsVariable)
			.WithTooltip(Resources.Setup_NumIncrementsVariableTT)
			.MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
			.ShouldBeInRangeInclusive(1, double.MaxValue);

		// Shown only when IrregularIncrements is true. The value is a string of numbers, and each
		// must lie between 0 and 1. The message lambda ignores its argument and fills the
		// ValueMustBeInRange format with 0 and 1.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPrestressingIncrements)
			.WithName(Resources.Setup_IrregularLoadPrestressingIncrements)
			.WithTooltip(Resources.Setup_IrregularLoadPrestressingIncrementsTT)
			.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
			.StringNumbersShouldBeInRange(0, 1, _ => string.Format(Resources.ValueMustBeInRange, 0, 1), true, false);

		// Same string-number validation and the same inverted visibility as the prestressing list
		// above. The two trailing flags are passed exactly as for that list.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadPermanentIncrements)
			.WithName(Resources.Setup_IrregularLoadPermanentIncrements)
			.WithTooltip(Resources.Setup_IrregularLoadPermanentIncrementsTT)
			.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
			.StringNumbersShouldBeInRange(0, 1, _ => string.Format(Resources.ValueMustBeInRange, 0, 1), true, false);

		// Last of the three irregular-increment lists. It shares the validator and message with
		// the other two.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.IrregularLoadVariableIncrements)
			.WithName(Resources.Setup_IrregularLoadVariableIncrements)
			.WithTooltip(Resources.Setup_IrregularLoadVariableIncrementsTT)
			.MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements)
			.StringNumbersShouldBeInRange(0, 1, _ => string.Format(Resources.ValueMustBeInRange, 0, 1), true, false);

		// Topology optimization
		topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.CalculatedVolumeLevels)
			.WithName(Resources.Setup_TopoLevelsOfVolumeFraction)
			.WithTooltip(Resources.Setup_TopoLevelsOfVolumeFractionTT)
			.ShouldBeInRangeInclusive(min: 1, max: 10);

		// Both ends are inclusive, so 0.1 and 1 are accepted and 0.05 is rejected. The
		// volume-levels count above is likewise limited to 1 through 10.
		topologyOptimizationGroup.AddProperty(x => x.TopologyOptimization.MinimalEffectiveVolume)
			.WithName(Resources.Setup_TopoMinVolumeFraction)
			.WithTooltip(Resources.Setup_TopoMinVolumeFractionTT)
			.WithUnit(TypeUnit.DiffFce)
			.ShouldBeInRangeInclusive(min: 0.1, max: 1);

		// Registered before the IsEthModeEnabled return, so this multiplier shows in every mode,
		// while the other mesh settings further down appear only in that mode. The range is [0.5,
		// 5].
		meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfDefaultMeshSize)
			.WithName(Resources.MeshDensity)
			.WithTooltip(Resources.MeshDensityTT)
			.WithUnit(TypeUnit.DiffFce)
			.ShouldBeInRangeInclusive(min:0.5, max:5);

		// Chapter 2
		chapter2Group.AddProperty(y => y.MaterialFactors.PartialFactorForConcrete)
			.WithName("γ c")
			.WithTooltip(Resources.Setup_GammaCTT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Like γ c, the lower bound is excluded: 0 fails and any positive factor passes. The label
		// is a literal Greek string, not a resource.
		chapter2Group.AddProperty(y => y.MaterialFactors.PartialFactorForReinforcement)
			.WithName("γ s")
			.WithTooltip(Resources.Setup_GammaSTT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Same open-at-zero rule as the two partial factors. For example, 0.85 passes and 0 fails.
		chapter2Group.AddProperty(y => y.MaterialFactors.LongTermEffectOnTheCompressiveStrengthCoefficient)
			.WithName("α cc")
			.WithTooltip(Resources.SetupAlphaCC)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Chapter 3
		chapter3Group.AddProperty(y => y.MaterialFactors.RatioOfDesignAndCharacteristicsStrainLimitReinforcingSteel)
			.WithName("ε ud/ε uk (" + Resources.MaterialFactors_Reinforcing + ")")
			.WithTooltip(Resources.SetupEpsUdEpsUk)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Shares its tooltip with the reinforcing-steel ratio. Only the bracketed resource text in
		// the name tells the two rows apart.
		chapter3Group.AddProperty(y => y.MaterialFactors.RatioOfDesignAndCharacteristicsStrainLimitPrestressingSteel)
			.WithName("ε ud/ε uk (" + Resources.MaterialFactors_Prestressing + ")")
			.WithTooltip(Resources.SetupEpsUdEpsUk)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Chapter 5
		chapter5Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheTendonK1K2)
			.WithName(Resources.MaximumTensioningStressCheck)
			.WithTooltip(Resources.MaximumTensioningStressCheck_TT);

		// String concatenation of "k" and 1 produces the label "k1". Values must be strictly
		// positive.
		chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK1)
			.WithName("k" + 1)
			.WithTooltip(Resources.Stresslimitation_Chapter5_K1K2_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Label becomes "k2". It uses the same tooltip resource and positive-only validation as
		// k1.
		chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK2)
			.WithName("k" + 2)
			.WithTooltip(Resources.Stresslimitation_Chapter5_K1K2_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Boolean switch for the k7/k8 check. The k values that follow carry no MakeHiddenWhen, so
		// their visibility does not depend on this switch.
		chapter5Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheTendonK7K8)
			.WithName(Resources.MaximumTendonStressCheck)
			.WithTooltip(Resources.MaximumTendonStressCheck_TT);

		// Label "k7". Zero is rejected because the minimum is excluded.
		chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK7)
			.WithName("k" + 7)
			.WithTooltip(Resources.Stresslimitation_Chapter5_K7K8_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Label "k8". It shares the K7K8 tooltip with k7.
		chapter5Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK8)
			.WithName("k" + 8)
			.WithTooltip(Resources.Stresslimitation_Chapter5_K7K8_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Chapter 7
		chapter7Group.AddProperty(x => x.StressLimitation.CheckMaximumCompressiveStressInConcreteK1)
			.WithName(Resources.ConcreteCharacteristicStressCheck)
			.WithTooltip(Resources.ConcreteCharacteristicStressCheck_TT);

		// Each chapter 7 check switch is followed by its coefficient. Coefficients must be greater
		// than 0.
		chapter7Group.AddProperty(x => x.StressLimitation.MaximumCompressiveStressInConcreteK1)
			.WithName("k1")
			.WithTooltip(Resources.Stresslimitation_Chapter7_K1_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Boolean check switch. Like the other switches, it has no validator and no hide
		// condition.
		chapter7Group.AddProperty(x => x.StressLimitation.CheckCoefficientForCalculationOfTheStressInTheConcreteK2)
			.WithName(Resources.ConcreteQuasiPermanentStressCheck)
			.WithTooltip(Resources.ConcreteQuasiPermanentStressCheck_TT);

		// Coefficient paired with the quasi-permanent stress check above. It must be strictly
		// positive.
		chapter7Group.AddProperty(x => x.StressLimitation.CoefficientForCalculationOfTheStressInTheConcreteK2)
			.WithName("k2")
			.WithTooltip(Resources.Stresslimitation_Chapter7_K2_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Neglect switch for the concrete stress check. It sits between the concrete and
		// reinforcement pairs.
		chapter7Group.AddProperty(x => x.StressLimitation.NeglectStressCheckForConcreteInPLA)
			.WithName(Resources.DisableStressLimitationInPLA)
			.WithTooltip(Resources.DisableStressLimitationInPLATT);

		// Boolean check switch for reinforcement stress. It is followed by its k3 coefficient.
		chapter7Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheReinforcementK3)
			.WithName(Resources.StressLimitation_ReinforcementStressCheck)
			.WithTooltip(Resources.StressLimitation_ReinforcementStressCheck_TT);

		// k3 must be greater than 0, for example 0.8 passes and 0 fails.
		chapter7Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheReinforcementK3)
			.WithName("k3")
			.WithTooltip(Resources.Stresslimitation_Chapter7_K3_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Boolean check switch for prestressing reinforcement stress. It is followed by its k5
		// coefficient.
		chapter7Group.AddProperty(x => x.StressLimitation.CheckMaximalTensileStressInTheTendonK5)
			.WithName(Resources.PrestressingReinforcementStressCheck)
			.WithTooltip(Resources.PrestressingReinforcementStressCheck_TT);
		
		// k5 follows the same strictly-positive rule as the other chapter 7 coefficients.
		chapter7Group.AddProperty(x => x.StressLimitation.MaximalTensileStressInTheTendonK5)
			.WithName("k5")
			.WithTooltip(Resources.Stresslimitation_Chapter7_K5_TT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Last entry of the chapter 7 group.
		chapter7Group.AddProperty(x => x.StressLimitation.NeglectDecompressionCheck)
			.WithName(Resources.DisableDecompressionCheck)
			.WithTooltip(Resources.DisableDecompressionCheckTT);

		// Chapter 8
		chapter8Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups1)
			.WithName(Resources.MinimumMandrelDiameter +  " Ø ≤ 16\u2009mm")
			.WithTooltip(Resources.Setup_DiameterOfMandrelTT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		chapter8Group.AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups2)
			.WithName(Resources.MinimumMandrelDiameter + " Ø > 16\u2009mm")
			.WithTooltip(Resources.Setup_DiameterOfMandrelTT)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: double.MaxValue);

		// Everything registered from here down exists only in this mode. When the flag is false,
		// Setup ends with only the chapter sections and the entries above.
		if (!IsEthModeEnabled)
		{
			// Leaves the base-created groups without the extended properties below. Nothing after
			// this point runs in the other mode.
			return;
		}

		// Only a lower bound is given, so 4 is rejected and 5 is accepted.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations)
			.WithName(Resources.Setup_MaxNumberIteration)
			.WithTooltip(Resources.Setup_MaxNumberIteration)
			.ShouldBeInRangeInclusive(min: 5);

		// Lower bound 1: a value of 0 bisections fails validation.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections)
			.WithName(Resources.Setup_MaxNumberLoadStepBisections)
			.WithTooltip(Resources.Setup_MaxNumberLoadStepBisections)
			.ShouldBeInRangeInclusive(min: 1);

		// At least one diverged iteration must be allowed, so 0 is rejected.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations)
			.WithName(Resources.Setup_MaxDivergedNewtonIteration)
			.WithTooltip(Resources.Setup_MaxDivergedNewtonIterationTT)
			.ShouldBeInRangeInclusive(min: 1);

		// 3D counterpart of the iteration limit above, with the same minimum of 5.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations3D)
			.WithName(Resources.Setup_MaxNumberIteration3D)
			.WithTooltip(Resources.Setup_MaxNumberIteration3D)
			.ShouldBeInRangeInclusive(min: 5);

		// 3D counterpart of the bisection limit, with a minimum of 1.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D)
			.WithName(Resources.Setup_MaxNumberLoadStepBisections3D)
			.WithTooltip(Resources.Setup_MaxNumberLoadStepBisections3D)
			.ShouldBeInRangeInclusive(min: 1);

		// 3D counterpart of the diverged-iteration limit, with a minimum of 1.
		analysisAndChecksGroup.AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D)
			.WithName(Resources.Setup_MaxDivergedNewtonIteration3D)
			.WithTooltip(Resources.Setup_MaxDivergedNewtonIteration3DTT)
			.ShouldBeInRangeInclusive(min: 1);

		// Anchorage
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.VerifyAnchorageLength)
			.WithName(Resources.Setup_UseBondModel)
			.WithTooltip(Resources.Setup_UseBondModelTT);

		// Unit only, with no range check. Any value the grid accepts for this unit is stored.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.FbdMultiplier)
			.WithName(Resources.Setup_FbdCoefficient)
			.WithTooltip(Resources.Setup_FbdCoefficientTT)
			.WithUnit(TypeUnit.DiffFce);

		// No validator is attached. Only the DiffFce unit is set.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondElasticStiffnessCoefficient)
			.WithName(Resources.Setup_KgFactor)
			.WithTooltip(Resources.Setup_KgFactorTT)
			.WithUnit(TypeUnit.DiffFce);

		// Neither a unit nor a validator is attached.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BondHardeningCoefficientRf)
			.WithName(Resources.Setup_DiagramHardenningRf)
			.WithTooltip(Resources.Setup_DiagramHardenningRfTT);

		// The minimum is excluded, so 1 itself fails and 1.01 passes.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.LimitSlipMultiplier)
			.WithName(Resources.Setup_AlphaStrainLimitCoefficient)
			.WithTooltip(Resources.Setup_AlphaStrainLimitCoefficientTT)
			.WithUnit(TypeUnit.DiffFce)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 1, max: double.MaxValue);

		// Only a unit is set for this coefficient.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.BarEndSpringHardeningCoefficient)
			.WithName(Resources.Setup_KSNCoefficient)
			.WithTooltip(Resources.Setup_KSNCoefficientTT)
			.WithUnit(TypeUnit.DiffFce);

		// Tendon counterpart of the bar multiplier above. It has the same unit and no range.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonFbdMultiplier)
			.WithName(Resources.Setup_TndFbdCoefficient)
			.WithTooltip(Resources.Setup_TndFbdCoefficientTT)
			.WithUnit(TypeUnit.DiffFce);

		// Tendon counterpart of the bar stiffness coefficient. It has a unit only.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg)
			.WithName(Resources.Setup_TndKgFactor)
			.WithTooltip(Resources.Setup_TndKgFactorTT)
			.WithUnit(TypeUnit.DiffFce);

		// Tendon counterpart of the bar hardening coefficient. It has no unit and no range.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonBondHardeningCoefficientRf)
			.WithName(Resources.Setup_TndDiagramHardenningRf)
			.WithTooltip(Resources.Setup_TndDiagramHardenningRfTT);

		// Same exclusive lower bound of 1 as the bar limit-slip multiplier.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonLimitSlipMultiplier)
			.WithName(Resources.Setup_TndAlphaStrainLimitCoefficient)
			.WithTooltip(Resources.Setup_TndAlphaStrainLimitCoefficientTT)
			.WithUnit(TypeUnit.DiffFce)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 1, max: double.MaxValue);

		// The two transmission-length coefficients that follow have neither unit nor validator.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficient)
			.WithName(Resources.Setup_TndTransLengthCoeff)
			.WithTooltip(Resources.Setup_TndTransLengthCoeffTT);

		// Last anchorage entry. It uses a separate resource pair from the coefficient above.
		anchorageSettingsGroup.AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficientHalf)
			.WithName(Resources.Setup_TndTransLengthCoeff2)
			.WithTooltip(Resources.Setup_TndTransLengthCoeff2TT);

		// Tension stiffening and SLS
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.DiameterOfTheCircle)
			.WithName(Resources.Setup_ReinforcementRatioCircleDiam)
			.WithTooltip(Resources.Setup_ReinforcementRatioCircleDiamTT)
			.WithUnit(TypeUnit.DiffFce);

		// Inclusive minimum 0, so 0 passes and negative values fail. The unit is DiffAr3.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.MinimumOverlapping)
			.WithName(Resources.Setup_ReinforcementRatioMinOverlapping)
			.WithTooltip(Resources.Setup_ReinforcementRatioMinOverlappingTT)
			.WithUnit(TypeUnit.DiffAr3)
			.ShouldBeInRangeInclusive(min: 0);

		// Boolean switch. It does not hide the group-distance row that follows.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup)
			.WithName(Resources.Setup_RatioUseGroupAveraging)
			.WithTooltip(Resources.Setup_RatioUseGroupAveragingTT);

		// The inclusive minimum is 0.05 in DiffLen units, so 0.04 is rejected.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.GroupDistance)
			.WithName(Resources.Setup_RatioDiameterMaxDistance)
			.WithTooltip(Resources.Setup_RatioDiameterMaxDistanceTT)
			.WithUnit(TypeUnit.DiffLen)
			.ShouldBeInRangeInclusive(min: 0.05);

		// Minimum 0.01 inclusive, with no upper bound.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackSpacingCoefficient)
			.WithName(Resources.Setup_TensionStiffeningLambda)
			.WithTooltip(Resources.Setup_TensionStiffeningLambdaTT)
			.ShouldBeInRangeInclusive(min: 0.01);

		// Minimum 0.1 inclusive. For example, 0.1 passes and 0.09 fails.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier)
			.WithName(Resources.Setup_TensionStiffeningNs)
			.WithTooltip(Resources.Setup_TensionStiffeningNsTT)
			.ShouldBeInRangeInclusive(min: 0.1);

		// Same 0.1 lower bound as the stiffness multiplier above.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient)
			.WithName(Resources.Setup_CrackSpacingLambda)
			.WithTooltip(Resources.Setup_CrackSpacingLambdaTT)
			.ShouldBeInRangeInclusive(min: 0.1);

		// Boolean switch with no validation.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness)
			.WithName(Resources.Setup_CrackEpsCm)
			.WithTooltip(Resources.Setup_CrackEpsCmTT);

		// Last tension-stiffening entry. It is a plain boolean switch.
		tensionStiffeningAndSlsGroup.AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension)
			.WithName(Resources.Setup_CrackNonAutomaticTensStiff)
			.WithTooltip(Resources.Setup_CrackNonAutomaticTensStiffTT);

		//Mesh settings
		meshSettingsGroup.AddProperty(x => x.MeshSettings.MaximalSizeOfElement)
			.WithName(Resources.MaxSize)
			.WithTooltip(Resources.MaxSizeTT)
			.WithUnit(TypeUnit.DiffLen)
			.ShouldBeInRangeInclusive(min: 0);

		// Minimum 0 inclusive and no unit, so the value is a bare count.
		meshSettingsGroup.AddProperty(x => x.MeshSettings.MinimalNumberOfElementsPerSmallerDimension)
			.WithName(Resources.MinNumberElem)
			.WithTooltip(Resources.MinNumberElemTT)
			.ShouldBeInRangeInclusive(min: 0);

		// Boolean switch with no validation.
		meshSettingsGroup.AddProperty(x => x.MeshSettings.StandardRestriction)
			.WithName(Resources.MeshAdvancedRestriction)
			.WithTooltip(Resources.MeshAdvancedRestrictionTT);
		
		// Both bounds are inclusive: 0.2 through 1 is allowed.
		meshSettingsGroup.AddProperty(x => x.MeshSettings.MultiplierOfTheMeshRefinementAroundAnchors)
			.WithName(Resources.MultiplierOfTheMeshRefinementAroundAnchors)
			.WithTooltip(Resources.MultiplierOfTheMeshRefinementAroundAnchorsTT)
			.ShouldBeInRangeInclusive(min:0.2, max:1);

		// Allowed range is 1 through 5, inclusive at both ends.
		meshSettingsGroup.AddProperty(x => x.MeshSettings.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
			.WithName(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplier)
			.WithTooltip(Resources.RadiusOfTheRefinedAreaDefinedAsElementSizeMultiplierTT)
			.ShouldBeInRangeInclusive(min:1, max:5);
		
		// Boolean switch. It is the only entry added to the concrete crushing group here.
		concreteCrushingFailureCriteriaGroup.AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning)
			.WithName(Resources.UseConcreateSoftening)
			.WithTooltip(Resources.UseConcreateSofteningTT);
		
		// Neither unit nor range is attached.
		materialPropertiesGroup.AddProperty(x => x.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation)
			.WithName(Resources.Setup_Etafc)
			.WithTooltip(Resources.Setup_EtafcTT);

		// 0 is rejected and 100 is accepted, because only the minimum is excluded.
		crossSectionPropertiesGroup.AddProperty(x => x.CrossSectionProperties.MultiplierOfFlangeDepth)
			.WithName(Resources.MultipleFlangeDepth)
			.WithTooltip(Resources.MultipleFlangeDepthTT)
			.WithUnit(TypeUnit.DiffFce)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0, max: 100);

		// The lower bound 0.017 itself is rejected, while 1.5708 is accepted. The unit is
		// DiffAngl.
		reinforcementPropertiesGroup.AddProperty(x => x.ReinforcementProperties.MaximumAngle)
			.WithName(Resources.MaxAngleDiscretization)
			.WithTooltip(Resources.MaxAngleDiscretizationTT)
			.WithUnit(TypeUnit.DiffAngl)
			.ShouldBeInRangeMinExcludedMaxIncluded(min: 0.017, max: 1.5708);

		// The seven longitudinal-bar factors that follow each use one resource for both name and
		// tooltip. They carry the DiffFce unit and no range check.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage)
			.WithName(Resources.LongReinfEndTypeNone)
			.WithTooltip(Resources.LongReinfEndTypeNone)
			.WithUnit(TypeUnit.DiffFce);

		// Second longitudinal end-type factor, set up the same way as the basic anchorage row.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.StandardBend)
			.WithName(Resources.LongReinfEndTypeBend)
			.WithTooltip(Resources.LongReinfEndTypeBend)
			.WithUnit(TypeUnit.DiffFce);

		// Hook end type. It has a unit only and no validator.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.StandardHook)
			.WithName(Resources.LongReinfEndTypeHook)
			.WithTooltip(Resources.LongReinfEndTypeHook)
			.WithUnit(TypeUnit.DiffFce);

		// Loop end type. It is set up like the other longitudinal rows.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.StandardLoop)
			.WithName(Resources.LongReinfEndTypeLoop)
			.WithTooltip(Resources.LongReinfEndTypeLoop)
			.WithUnit(TypeUnit.DiffFce);

		// Welded transverse bar end type for longitudinal bars.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.WeldedTransverseBar)
			.WithName(Resources.LongReinfEndTypeWeldedTransverseBar)
			.WithTooltip(Resources.LongReinfEndTypeWeldedTransverseBar)
			.WithUnit(TypeUnit.DiffFce);

		// Perfect-bond row. Its resource names use the LongReinfEndTyp prefix.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond)
			.WithName(Resources.LongReinfEndTypPerfectBond)
			.WithTooltip(Resources.LongReinfEndTypPerfectBond)
			.WithUnit(TypeUnit.DiffFce);

		// Last longitudinal factor, for continuous bars.
		longitudalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar)
			.WithName(Resources.LongReinfEndTypContinuousBar)
			.WithTooltip(Resources.LongReinfEndTypContinuousBar)
			.WithUnit(TypeUnit.DiffFce);

		// The seven transversal-bar factors mirror the longitudinal set: the same resource for
		// name and tooltip, a DiffFce unit and no validator.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.BasicAnchorage)
			.WithName(Resources.StirrupEndTypeNone)
			.WithTooltip(Resources.StirrupEndTypeNone)
			.WithUnit(TypeUnit.DiffFce);

		// Standard-bend factor for transversal bars.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.StandardBend)
			.WithName(Resources.StirrupEndTypeStandardBend)
			.WithTooltip(Resources.StirrupEndTypeStandardBend)
			.WithUnit(TypeUnit.DiffFce);

		// Standard-hook factor for transversal bars.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.StandardHook)
			.WithName(Resources.StirrupEndTypeStandardHook)
			.WithTooltip(Resources.StirrupEndTypeStandardHook)
			.WithUnit(TypeUnit.DiffFce);

		// This end type has no longitudinal counterpart in this method.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.TwoWeldedTransverseBars)
			.WithName(Resources.StirrupEndTypeTwoWeldedBars)
			.WithTooltip(Resources.StirrupEndTypeTwoWeldedBars)
			.WithUnit(TypeUnit.DiffFce);

		// Single welded transverse bar end type for transversal bars.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.WeldedTransverseBar)
			.WithName(Resources.StirrupEndTypeWeldedTransverseBar)
			.WithTooltip(Resources.StirrupEndTypeWeldedTransverseBar)
			.WithUnit(TypeUnit.DiffFce);

		// Continuous-bar factor for transversal bars.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar)
			.WithName(Resources.StirrupEndTypeTwoContinuousBar)
			.WithTooltip(Resources.StirrupEndTypeTwoContinuousBar)
			.WithUnit(TypeUnit.DiffFce);

		// Final registration in Setup. Like every other entry after the IsEthModeEnabled check, it
		// is added only in that mode.
		transversalBarsAnchorageGroup.AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap)
			.WithName(Resources.StirrupEndTypeOverlap)
			.WithTooltip(Resources.StirrupEndTypeOverlap)
			.WithUnit(TypeUnit.DiffFce);
	}
}
