/*
 * Registers the CAN code's steel calculation settings on a property grid, extending the shared
 * steel grid for SteelCAN. The constructor fixes the code type. Setup runs the inherited setup,
 * then adds an analysis section with analysis, code factor and concrete block groups. It adds a
 * checks section only when IsMember is false. The same IsMember flag also hides the concrete
 * breakout, concrete friction and cracked concrete rows, so a member grid shows a smaller set of
 * rows.
 */
using SyneLin.Common;
using SyneLin.MprlManager.Resources;
using PrideZa.SharedSettings.UI;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.Diagnostics.Logging.Sentry;
using SyneLin.WsLibCssService;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.PropertyGrid.Builder;
using System.Linq.Expressions;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Property grid for steel settings - CAN
	/// </summary>
	public class SteelCANPropertyGrid : SteelPropertyGrid<SteelCAN>
	{
		/// <inheritdoc/>
		public SteelCANPropertyGrid(IKeyBuilder keyBuilder)
			: base(keyBuilder)
		{
			// Set in the constructor; BuildSectionChecks passes it to the label helper to pick the
			// symbol appended to the bolt distance row name.
			this.codeType = CodeType.CAN;
		}

		/// <inheritdoc/>
		protected override void Setup(Builder<SteelCAN> builder)
		{
			// The inherited setup runs before any CAN-specific rows are added to the category
			// objects inherited from the base grid.
			base.Setup(builder);

			// analysis section
			BuildSectionAnalysis();

			// When IsMember is true, BuildSectionChecks is never called, so no check rows are
			// registered at all.
			if (!this.IsMember) {
				// checks section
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
			// This three-lambda AddProperty builds a combo from the current
			// ConcreteBreakoutResistance, reads the stored value with the second lambda, and
			// passes a picked value plus an assignment back to ConcreteBreakoutResistance to
			// SetClassTypeComboBox; the row exists only when IsMember is false.
			if (!this.IsMember)
			{
				// concrete breakout resistance
				this.categoryCalculation_SectionAnalysis_GroupAnalysis
					.AddProperty(x => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
								x => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance,
								(steel, value) => SetClassTypeComboBox(value, (v) => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v))
					.WithName(Resources.ConeBreakoutResistanceCheck)
					.WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
			}

			// friction coefficient
			this.categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
				.WithName(Resources.FrictionCoefficientPbolt + " Ks")
				.WithTooltip(Resources.FrictionCoefficientPboltTT)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBeGreaterThanZero();

			// Unlike the friction row above it, this row is added with no tooltip, unit or
			// validation rule.
			this.categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace)
				.WithName(Resources.BaseMetalCapacity);
		}

		/// <summary>
		/// Each of the three factors accepts values with 0 &lt; value ≤ 1: for example 0.9 and 1
		/// pass, while 0 and 1.05 are rejected.
		/// </summary>
		private void BuildGroupCodeFactors()
		{
			// resistance factor - Phi
			this.categoryCalculation_SectionAnalysis_GroupCodeFactors
				.AddProperty(x => x.Calculation.Analysis.CodeFactors.StructuralSteelPhi)
				.WithName(Resources.Structural_Fi)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// resistance factor - Phi b
			this.categoryCalculation_SectionAnalysis_GroupCodeFactors
				.AddProperty(x => x.Calculation.Analysis.CodeFactors.BoltsPhib)
				.WithName(Resources.Bolt_Fib)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

			// resistance factor - Phi w
			this.categoryCalculation_SectionAnalysis_GroupCodeFactors
				.AddProperty(x => x.Calculation.Analysis.CodeFactors.WeldPhiw)
				.WithName(Resources.Weld_Fiw)
				.ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
		}

		/// <summary>
		/// The anchor length row accepts 1 through 20 with both ends included: 1 and 20 pass, while
		/// 0.5 and 21 are rejected.
		/// </summary>
		private void BuildGroupConcreteBlock()
		{
			// anchor length for stiffness calculation (beta)
			this.categoryCalculation_SectionAnalysis_GroupConcreteBlock
				.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
				.WithName(Resources.AnchorLenStiff)
				.WithTooltip(Resources.AnchorLenStiffTT)
				.ShouldBeInRangeInclusive(1, 20);

			// Concrete friction and cracked concrete rows appear only when IsMember is false, the
			// same gating used for the breakout row and the checks section.
			if (!this.IsMember)
			{
				// friction coefficient
				this.categoryCalculation_SectionAnalysis_GroupConcreteBlock
				   .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
				   .WithName(Resources.FrictionCoeff)
				   .WithTooltip(Resources.FrictionCoeffTT);

				// cracked concrete
				this.categoryCalculation_SectionAnalysis_GroupConcreteBlock
					.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
					.WithName(Resources.CrackedConcrete)
					.WithTooltip(Resources.CrackedConcreteTT);
			}
		}

		private void BuildSectionChecks()
		{
			// The name joins localized text with a symbol chosen from codeType, and the tooltip
			// adds that the value is given as a multiple of the bolt diameter.
			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
				.WithName($"{Resources.DistanceDiameterBetween} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(this.codeType)}")
				.WithTooltip($"{Resources.DistanceDiameterBetweenTT} {Resources.AsMultipleOfBoltDiameter}");

			// Anchor pitch uses a fixed label with no code symbol, and its tooltip states a
			// multiple of the anchor diameter instead.
			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.AnchorDetailingMinimumPitch)
				.WithName(Resources.DistanceDiameterBetweenBP)
				.WithTooltip($"{Resources.DistanceDiameterBetweenBP_TT} {Resources.AsMultipleOfAnchorDiameter}");
		}
	}
}
