/*
 * Builds the property grid for EN steel settings by extending the generic steel grid with EN-only
 * groups. The constructor fixes the code type to EN, and the check labels later read it to pick
 * their symbols. Setup runs the base setup first, then fills the analysis section (analysis, code
 * factors and concrete block groups). It adds the checks section only when the grid is not for a
 * member. Each property binds a lambda path into SteelEN and attaches a display name, a tooltip,
 * and, where given, a unit and a validation bound.
 */
using GALVENO.Common.UnitConverters;
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using static PrideZa.PropertyGrid.Builder.PropertyConfigurationExtension;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;


/// <summary>
/// PropertyGrid for steel
/// </summary>
public class SteelENPropertyGrid : SteelPropertyGrid<SteelEN>
{
	/// <summary>
	/// Constructor
	/// </summary>
	public SteelENPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
	{
		// BuildSectionChecks reads this value to choose the symbols appended to the bolt spacing
		// labels.
		this.codeType = CodeType.EN;
	}

	/// <inheritdoc/>
	protected override void Setup(Builder<SteelEN> builder)
	{
		// Base properties are registered before the EN-specific groups below.
		base.Setup(builder);
		BuildSectionAnalysis();
		// A member grid gets only the analysis section, and several entries inside it are skipped
		// as well.
		if (!IsMember)
		{
			BuildSectionChecks();
		}
	}

	private void BuildSectionAnalysis()
	{

		BuildGroupAnalysis();
		BuildGroupCodeFactors();
		BuildGroupConcreteBlock();
	}

	private void BuildGroupAnalysis()
	{
		if (!IsMember)
		{
			// The combo is built from the current breakout check value. The setter passes the
			// selected value and an assignment lambda to SetClassTypeComboBox, which is typed for
			// ConeBreakoutCheckType.
			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(
				x => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
				x => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
				.WithSetter((steel, value) =>
						SetClassTypeComboBox(value, (ConeBreakoutCheckType v) => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v))
				.WithName(Resources.ConeBreakoutResistanceCheck)
				.WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
		}

		// The preload factor is a pure factor that must be strictly positive, so 0 is rejected and
		// 0.7 is accepted.
		categoryCalculation_SectionAnalysis_GroupAnalysis
			.AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK)
			.WithName(Properties.Resources.FactorPreloadBolt)
			.WithTooltip(Properties.Resources.FactorPreloadBoltTT)
			.WithUnit(TypeUnit.PureFactor)
			.ShouldBeGreaterThanZero();

		// Unlike the previous property, this value is read through CalculationCommon rather than
		// Calculation.
		categoryCalculation_SectionAnalysis_GroupAnalysis
			.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
			.WithName(Properties.Resources.FrictionCoefficientPbolt)
			.WithTooltip(Properties.Resources.FrictionCoefficientPboltTT)
			.WithUnit(TypeUnit.PureFactor)
			.ShouldBeGreaterThanZero();
	}

	/// <summary>
	/// Every partial factor in this group has a lower bound of 1, so 0.9 fails and 1.0 passes; only
	/// GammaInst also has an upper bound.
	/// </summary>
	private void BuildGroupCodeFactors()
	{

		//global section analysis
		categoryCalculation_SectionAnalysis_GroupCodeFactors
			.AddProperty(
				x => x.Calculation.Analysis.CodeFactors.GammaM0)
				.WithName("γ M0")
				.WithTooltip(Resources.PartialFactor)
				.ShouldBeGreaterThanOrEqualTo(1);

		categoryCalculation_SectionAnalysis_GroupCodeFactors
			.AddProperty(
				x => x.Calculation.Analysis.CodeFactors.GammaM1)
				.WithName("γ M1")
				.WithTooltip(Resources.PartialFactor)
				.ShouldBeGreaterThanOrEqualTo(1);

		categoryCalculation_SectionAnalysis_GroupCodeFactors
			.AddProperty(
				x => x.Calculation.Analysis.CodeFactors.GammaM2)
				.WithName("γ M2")
				.WithTooltip(Resources.PartialFactor)
				.ShouldBeGreaterThanOrEqualTo(1);

		categoryCalculation_SectionAnalysis_GroupCodeFactors
			.AddProperty(
				x => x.Calculation.Analysis.CodeFactors.GammaC)
				.WithName("γ C")
				.WithTooltip(Resources.PartialFactorC)
				.ShouldBeGreaterThanOrEqualTo(1);

		// The range is inclusive, so both 1 and 1.4 are accepted and 1.41 is rejected.
		categoryCalculation_SectionAnalysis_GroupCodeFactors
			.AddProperty(
				x => x.Calculation.Analysis.CodeFactors.GammaInst)
				.WithName("γ Inst")
				.WithTooltip(Resources.PartialFactorInst)
				.ShouldBeInRangeInclusive(1, 1.4);

		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(
			x => x.Calculation.Analysis.CodeFactors.GammaM3)
				.WithName("γ M3")
				.WithTooltip(Resources.gammaM3TT)
				.ShouldBeGreaterThanOrEqualTo(1);

		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(
			x => x.Calculation.Analysis.CodeFactors.GammaMfi)
				.WithName("γ M,fi")
				.WithTooltip(Resources.gammaMfiTT)
				.ShouldBeGreaterThanOrEqualTo(1);

		categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(
			x => x.Calculation.Analysis.CodeFactors.GammaMu)
				.WithName("γ Mu")
				.WithTooltip(Resources.gammaMuTT)
				.ShouldBeGreaterThanOrEqualTo(1);

	}


	private void BuildGroupConcreteBlock()
	{

		// This is the only concrete block entry shown to member grids, and its inclusive range is
		// 1 to 20.
		categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(
			x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
				.WithName(Resources.AnchorLenStiff)
				.WithTooltip(Resources.AnchorLenStiffTT)
				.ShouldBeInRangeInclusive(1, 20);

		if (!IsMember)
		{
			// The joint coefficient accepts 0.6 through 1.0, with both ends allowed.
			categoryCalculation_SectionAnalysis_GroupConcreteBlock
				.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.JointCoefficientBettaj)
				.WithName(Resources.JointFactorBeta)
				.WithTooltip(Resources.JointFactorBetaTT)
				.ShouldBeInRangeInclusive(0.6, 1.0);
		}

		if (!IsMember)
		{
			// The range is exclusive at both ends, so 0.0 and 1.0 are rejected and 0.5 is
			// accepted.
			categoryCalculation_SectionAnalysis_GroupConcreteBlock
				.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.EffectiveAreaInfluenceOfMeshSize)
				.WithName(Resources.EffectiveAreaStressCoeff)
				.WithTooltip(Resources.EffectiveAreaStressCoeffTT)
				.ShouldBeInRangeExclusive(0.0, 1.0);
		}

		if (!IsMember)
		{
			// No validation bound is attached, and the path goes through CalculationCommon.
			categoryCalculation_SectionAnalysis_GroupConcreteBlock
				.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
				.WithName(Resources.FrictionCoeff)
				.WithTooltip(Resources.FrictionCoeffTT);
		}

		if (!IsMember)
		{
			// αcc is limited to the inclusive range 0.85 to 1.0.
			categoryCalculation_SectionAnalysis_GroupConcreteBlock
				.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.AlphaCc)
				.WithName("αcc")
				.WithTooltip(Resources.AlphaCCTT)
				.ShouldBeInRangeInclusive(0.85, 1.0);
		}


		if (!IsMember)
		{
			// This boolean-style option has no unit and no bound.
			categoryCalculation_SectionAnalysis_GroupConcreteBlock
				.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
				.WithName(Resources.CrackedConcrete)
				.WithTooltip(Resources.CrackedConcreteTT);
		}

	}


	private void BuildSectionChecks()
	{



		// The name joins a resource label with a code-dependent symbol taken from codeType. The
		// tooltip adds that the value is a multiple of the bore hole diameter.
		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
			.WithName($"{Resources.DistanceDiameterBetween} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType)}")
			.WithTooltip($"{Resources.DistanceDiameterBetweenTT} {Properties.Resources.AsMultipleOfBoreHoleDiameter}");

		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.DistanceBetweenBoltsAndEdge)
			.WithName($"{Resources.DistanceDiameterEdge} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType)}")
			.WithTooltip($"{Resources.DistanceDiameterEdgeTT} {Properties.Resources.AsMultipleOfBoreHoleDiameter}");

		// The tooltip expresses this pitch as a multiple of the anchor diameter, not the bore hole
		// diameter.
		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.AnchorDetailingMinimumPitch)
			.WithName(Resources.DistanceDiameterBetweenBP)
			.WithTooltip($"{Resources.DistanceDiameterBetweenBP_TT} {Properties.Resources.AsMultipleOfAnchorDiameter}");

		// The value is stored in radians. The upper bound 1.5707963267948966 is π/2, so the angle
		// may range from 0 to 90 degrees inclusive. An AngleConverter is passed alongside the
		// bounds.
		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.LoadDistributionAngleOfConcreteBlock)
			.WithName(Resources.BearingAngle)
			.WithTooltip(Resources.BearingAngleTT)
			.WithUnit(TypeUnit.AngleInRad)
			.ShouldBeInRangeInclusive(0.0, 1.5707963267948966, new AngleConverter());

		// This reduction factor may range from 0.8 to 1.0 inclusive, and a CoeffConverter is
		// passed with the bounds.
		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.DecreasingNRdsOfAnchorsCutThread)
			.WithName(Resources.DecreasingFtrd)
			.WithTooltip(Resources.DecreasingFtrdTT)
			.WithUnit(TypeUnit.PureFactor)
			.ShouldBeInRangeInclusive(0.8, 1.0, new CoeffConverter());

		categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.BracedSystem)
			.WithName(Resources.StiffnessFrameBraced)
			.WithTooltip(Resources.StiffnessFrameBracedTT);

		// Only this property depends on IsEvnoroModeActive, and it is omitted when that call
		// returns false.
		if (IsEvnoroModeActive())
		{
			categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.BearingCheckWithAlphaB)
				.WithName(Resources.BearingCheck)
				.WithTooltip(Resources.BearingCheckTT);
		}

		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.ApplyBetapInfluenceInFvRd)
			.WithName(Resources.ApplyBetapInfluence)
			.WithTooltip(Resources.ApplyBetapInfluenceΤΤ);

		// The fatigue offset has no unit and may range from 0 to 10 inclusive.
		categoryCalculation_SectionChecks_GroupChecks
			.AddProperty(x => x.Calculation.Checks.FatigueSectionOffset)
			.WithName(Resources.FatigueSectionOffset)
			.WithTooltip(Resources.FatigueSectionOffsetTT)
			.ShouldBeInRangeInclusive(0.0, 10);

	}

}
