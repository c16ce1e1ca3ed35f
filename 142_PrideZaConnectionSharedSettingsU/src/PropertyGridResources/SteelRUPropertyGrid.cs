/*
 * Builds the property-grid rows for editing SteelRU settings under the SNIP code type. Setup runs
 * the base grid's setup first, then adds the analysis section, whose rows are grouped into
 * analysis, code factors and concrete block. It adds the checks section only when IsMember is
 * false. The rows attach to category objects inherited from the base grid. Enum settings appear as
 * comboboxes: a static factory wraps the current value with its fixed option list, and a setter
 * writes the chosen option back through SetClassTypeComboBox.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using System.Collections.Generic;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
	public class SteelRUPropertyGrid : SteelPropertyGrid<SteelRU>
	{
		public SteelRUPropertyGrid(IKeyBuilder keyBuilder)
		: base(keyBuilder)
		{
			// Sets the inherited codeType field to SNIP after the base constructor has received
			// the key builder.
			this.codeType = CodeType.SNIP;
		}

		protected override void Setup(Builder<SteelRU> builder)
		{
			// The base rows are added first, and the SNIP-specific rows below follow them into the
			// same inherited categories.
			base.Setup(builder);

			BuildSectionAnalysis();
			// When IsMember is true, the checks section is skipped. The concrete block group then
			// also shows only the anchor length row.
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
			// This row binds through CalculationCommon, unlike most rows here, which bind through
			// Calculation. Zero and negative values fail validation.
			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
				.WithName(Resources.FrictionCoefficientPboltSNIP)
					.WithTooltip(Resources.FrictionCoefficientPboltTT)
						.ShouldBeGreaterThanZero();

			// The first lambda turns the stored enum into a combobox value, and the second names
			// the bound property. The setter hands the selected option to SetClassTypeComboBox
			// typed to PreloadedBoltsLoadTypeSNIP, which assigns it back to the same property.
			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => CreatePreloadedBoltsLoadTypeCombo(x.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType), x => x.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType)
				.WithSetter((steel, value) =>
					SetClassTypeComboBox<PreloadedBoltsLoadTypeSNIP>(value, v => steel.Calculation.Analysis.AnalysisGeneral.PreloadedBoltsLoadType = v))
					.WithName(Resources.PreloadedBoltsLoadTypeSNIP)
						.WithTooltip(Resources.PreloadedBoltsLoadTypeSNIP_TT);

			// Uses the same combobox pattern as the preloaded bolts row, with the four-option
			// service factor list.
			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => CreateFrictionJointServiceFactorCombo(x.Calculation.Analysis.AnalysisGeneral.FrictionJointServiceFactor), x => x.Calculation.Analysis.AnalysisGeneral.FrictionJointServiceFactor)
				.WithSetter((steel, value) =>
					SetClassTypeComboBox<FrictionJointServiceFactorSNIP>(value, v => steel.Calculation.Analysis.AnalysisGeneral.FrictionJointServiceFactor = v))
					.WithName(Resources.FrictionJointServiceFactorSNIP)
						.WithTooltip(Resources.FrictionJointServiceFactorSNIP_TT);

			// A plain row with no validation rule.
			categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.FactorForAnchorLoadingType)
				.WithName(Resources.AnchorsLoadTypeSNIP)
					.WithTooltip(Resources.AnchorsLoadTypeSNIP_TT);
		}

		private void BuildGroupCodeFactors()
		{
			// Every factor in this group must be at least 1.0. For example, 1.0 passes and 0.95 is
			// rejected.
			categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.ServiceFactorGammaC)
				.WithName(Resources.ServiceFactorSNIP)
					.ShouldBeGreaterThanOrEqualTo(1.0);

			// This label and the other Greek symbol labels in the group are literal strings rather
			// than Resources entries, so they read the same in every language.
			categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForConcreteGammaBt)
				.WithName("γ bt")
					.WithTooltip(Resources.PartialFactorBtSNIP)
						.ShouldBeGreaterThanOrEqualTo(1.0);

			categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaNp)
				.WithName("γ Np")
					.WithTooltip(Resources.PartialFactorNpSNIP)
						.ShouldBeGreaterThanOrEqualTo(1.0);

			categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaNc)
				.WithName("γ Nc")
					.WithTooltip(Resources.PartialFactorNcSNIP)
						.ShouldBeGreaterThanOrEqualTo(1.0);

			categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaVcp)
				.WithName("γ Vcp")
					.WithTooltip(Resources.PartialFactorVcpSNIP)
						.ShouldBeGreaterThanOrEqualTo(1.0);

			categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.FactorForAnchorInstalationGammaVc)
				.WithName("γ Vc")
					.WithTooltip(Resources.PartialFactorVcSNIP)
						.ShouldBeGreaterThanOrEqualTo(1.0);
		}

		private void BuildGroupConcreteBlock()
		{
			// Shown in both member and non-member modes. The inclusive bounds accept 1 and 20 but
			// reject 0.5 and 21.
			categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
				.WithName(Resources.AnchorLenStiff)
					.WithTooltip(Resources.AnchorLenStiffTT)
						.ShouldBeInRangeInclusive(1, 20);

			// The cracked concrete, pryout factor and concrete friction rows appear only outside
			// member mode.
			if (!IsMember)
			{
				categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
					.WithName(Resources.CrackedConcrete)
						.WithTooltip(Resources.CrackedConcreteTT);

				// Has a name only, with no tooltip and no validation rule.
				categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.Calculation.Analysis.ConcreteBlock.FactorForConcretePryoutFailure)
					.WithName(Resources.coeffPryOutK_SNIP);

				categoryCalculation_SectionAnalysis_GroupConcreteBlock.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
					.WithName(Resources.FrictionFactor)
						.WithTooltip(Resources.FrictionFactorTT);
			}
		}

		private void BuildSectionChecks()
		{
			categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.BracedSystem)
				.WithName(Resources.StiffnessFrameBraced)
					.WithTooltip(Resources.StiffnessFrameBracedTT);

			// The tooltip joins two resource strings with a single space between them.
			categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.DetailingAnchorSpacing)
				.WithName(Resources.DistanceDiameterBetweenBP)
					.WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);
		}
		/// <summary>
		/// Offers two options, Static and Dynamic. The option objects are typed as object so the
		/// generic combobox value can hold any enum.
		/// </summary>
		private static ComboboxPropertyValue<object, string> CreatePreloadedBoltsLoadTypeCombo(PreloadedBoltsLoadTypeSNIP type)
		{
			var items = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(PreloadedBoltsLoadTypeSNIP.Static, Resources.LoadTypeStatic),
				new ComboboxPropertyOption<object, string>(PreloadedBoltsLoadTypeSNIP.Dynamic, Resources.LoadTypeDynamic),
			};

			// Find returns the first option whose boxed Value is a PreloadedBoltsLoadTypeSNIP
			// equal to type. If no option matches, Find gives the element type's default as the
			// selection.
			return new ComboboxPropertyValue<object, string>(items.Find(x => x.Value is PreloadedBoltsLoadTypeSNIP t && t == type), items);
		}

		private static ComboboxPropertyValue<object, string> CreateFrictionJointServiceFactorCombo(FrictionJointServiceFactorSNIP type)
		{
			var items = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(FrictionJointServiceFactorSNIP.ProgramDetermined, Resources.SnipGammaB_ProgramDetermined),
				new ComboboxPropertyOption<object, string>(FrictionJointServiceFactorSNIP.GammaB_1_0, "γb = 1.0"),
				new ComboboxPropertyOption<object, string>(FrictionJointServiceFactorSNIP.GammaB_0_9, "γb = 0.9"),
				new ComboboxPropertyOption<object, string>(FrictionJointServiceFactorSNIP.GammaB_0_8, "γb = 0.8"),
			};

			// Matches the same way as the preloaded bolts combo. For example, GammaB_0_9 selects
			// the option labelled "γb = 0.9".
			return new ComboboxPropertyValue<object, string>(items.Find(x => x.Value is FrictionJointServiceFactorSNIP t && t == type), items);
		}
	}
}
