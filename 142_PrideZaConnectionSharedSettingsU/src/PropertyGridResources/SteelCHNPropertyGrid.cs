/*
 * Registers the CHN code's steel calculation settings on a property grid, extending the shared
 * steel grid for SteelCHN. The constructor fixes the code type. Setup runs the inherited setup,
 * adds an analysis group with friction, weld loading and reinforced concrete rows, and adds a
 * checks group only when IsMember is false. Weld loading is shown as a combo that
 * CreateWeldLoadTypeCombo rebuilds from the stored enum value, with edits written back through
 * SetClassTypeComboBox. Check rows append a symbol obtained from codeType to their names.
 */
using SyneLin.Common;
using SyneLin.MprlManager.Resources;
using PrideZa.SharedSettings.UI;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.Diagnostics.Logging.Sentry;
using SyneLin.WsLibCssService;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.PropertyGrid.Builder;
using System.Collections.Generic;
using System.Linq.Expressions;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.PropertyGrid.Types;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Property grid for steel settings
	/// </summary>
	public class SteelCHNPropertyGrid : SteelPropertyGrid<SteelCHN>
	{
		/// <inheritdoc/>
		public SteelCHNPropertyGrid(IKeyBuilder keyBuilder)
			: base(keyBuilder)
		{
			// BuildSectionChecks passes this to the label helpers, so the symbols in the distance
			// row names are the ones for the CHN code.
			this.codeType = CodeType.CHN;
		}

		/// <inheritdoc/>
		protected override void Setup(Builder<SteelCHN> builder)
		{
			base.Setup(builder);

			// analysis section
			BuildSectionAnalysis();

			// With IsMember true no check rows are registered; the analysis rows are added either
			// way, unlike the CAN grid, which also hides some analysis rows.
			if (!this.IsMember) {
				// checks section
				BuildSectionChecks();
			}
		}

		private void BuildSectionAnalysis()
		{
			// Only the analysis group is built here, so no code factor or concrete block rows
			// exist for this code.
			BuildGroupAnalysis();
		}

		/// <summary>
		/// Weld loading uses the three-lambda AddProperty: the first builds the combo from the
		/// current WeldLoading, the second reads the raw value, and the third passes the picked
		/// value plus an assignment to WeldLoading to SetClassTypeComboBox.
		/// </summary>
		private void BuildGroupAnalysis()
		{
			// friction coefficient
			this.categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
				.WithName(Resources.FrictionCoefficientPbolta)
				.WithTooltip(Resources.FrictionCoefficientPboltTT)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBeGreaterThanZero();

			// weld loading
			this.categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => CreateWeldLoadTypeCombo(x.Calculation.Analysis.AnalysisGeneral.WeldLoading),
							 x => x.Calculation.Analysis.AnalysisGeneral.WeldLoading,
							 (steel, value) => SetClassTypeComboBox(value, (v) => steel.Calculation.Analysis.AnalysisGeneral.WeldLoading = v))
				.WithName(Resources.WeldLoadTypeCHN)
				.WithTooltip(Resources.WeldLoadTypeCHN_TT);

			// reinforced concrete
			this.categoryCalculation_SectionAnalysis_GroupAnalysis
				.AddProperty(x => x.Calculation.Analysis.AnalysisGeneral.ReinforcedConcrete)
				.WithName(Resources.ReinforcedConcretePad)
				.WithTooltip(Resources.ReinforcedConcretePadTT);
		}

		private void BuildSectionChecks()
		{
			// Every distance check here is described as a multiple of the bore hole diameter, not
			// the bolt diameter used by the CAN grid.
			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
				.WithName($"{Resources.DistanceDiameterBetween} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(this.codeType)}")
				.WithTooltip($"{Resources.DistanceDiameterBetweenTT} {Resources.AsMultipleOfBoreHoleDiameter}");

			// The three bolt-to-edge rows all take the same edge symbol for codeType; only their
			// localized text tells parallel, perpendicular bearing and perpendicular preloaded
			// apart.
			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.BoltToEdgeDistanceParallelToLoad)
				.WithName($"{Resources.BoltToEdgeDistParToLoadCHN} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(this.codeType)}")
				.WithTooltip($"{Resources.BoltToEdgeDistParToLoadCHN_TT} {Resources.AsMultipleOfBoreHoleDiameter}");

			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.BoltToEdgeDistancePerpendicularToLoadBearing)
				.WithName($"{Resources.BoltToEdgeDistPerpToLoadBearingCHN} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(this.codeType)}")
				.WithTooltip($"{Resources.BoltToEdgeDistPerpToLoadBearingCHN_TT} {Resources.AsMultipleOfBoreHoleDiameter}");

			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.BoltToEdgeDistancePerpendicularToLoadPreloaded)
				.WithName($"{Resources.BoltToEdgeDistPerpToLoadPreloadedCHN} {ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(this.codeType)}")
				.WithTooltip($"{Resources.BoltToEdgeDistPerpToLoadPreloadedCHN_TT} {Resources.AsMultipleOfBoreHoleDiameter}");

			// Braced system has a plain label, with no code symbol or diameter note.
			this.categoryCalculation_SectionChecks_GroupChecks
				.AddProperty(x => x.Calculation.Checks.BracedSystem)
				.WithName(Resources.StiffnessFrameBraced)
				.WithTooltip(Resources.StiffnessFrameBracedTT);
		}

		private static ComboboxPropertyValue<object, string> CreateWeldLoadTypeCombo(WeldLoadTypeCHN type)
		{
			// Options hold their values as object so the shared combo type can carry enum values;
			// only Static and Dynamic are offered.
			var options = new List<ComboboxPropertyOption<object, string>>
			{
				new ComboboxPropertyOption<object, string>(WeldLoadTypeCHN.Static, Resources.LoadTypeStatic),
				new ComboboxPropertyOption<object, string>(WeldLoadTypeCHN.Dynamic, Resources.LoadTypeDynamic),
			};

			// Find selects the option whose value is a WeldLoadTypeCHN equal to type, so Dynamic
			// selects the second option. A value matching neither option leaves the selection
			// null, since List.Find returns the default when nothing matches.
			return new ComboboxPropertyValue<object, string>(options.Find(x => x.Value is WeldLoadTypeCHN t && t == type), options);
		}
	}
}
