/*
 * Adds a group of ASTM steel rows to the property grid for IMatSteelASTM objects. The rows are
 * ultimate and yield strength in stress units, plus the R_y and R_t factors as dimensionless
 * values. Each row has a localized tooltip and ShouldBePositive. This class implements the
 * resource interface directly and defines no mutator hooks.
 */
using GALVENO.StructModel.Libraries.Material.American;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.Common;
using SyneLin.MprlModel.Material;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialSteelAstmResource : IPropertyGridResource<IMatSteelASTM>
	{
		/// <summary>
		/// Key passed to AddGroup; every property below joins this group through WithGroup.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_steel_astm";

		public void Setup(PGBuilder<IMatSteelASTM> builder, IPropertyGridRepository repository)
		{
			var propertiesGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard);

			builder.AddProperty(x => x.fu)
				.WithGroup(propertiesGroup)
				.WithName("f_u")
				.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			builder.AddProperty(x => x.fy)
				.WithGroup(propertiesGroup)
				.WithName("f_y")
				.WithTooltip(() =>
					Localization.SteelDescription_StrengthFY_Yield_Strength)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			// The two factors use TypeUnit.Dimensionless, while the strengths above use
			// TypeUnit.Stress.
			builder.AddProperty(x => x.Ry)
				.WithGroup(propertiesGroup)
				.WithName("R_y")
				.WithTooltip(() =>
					Localization.SteelDescription_CoeffRu_ry)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBePositive();

			builder.AddProperty(x => x.Rt)
				.WithGroup(propertiesGroup)
				.WithName("R_t")
				.WithTooltip(() =>
					Localization.SteelDescription_CoeffRt_rt)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBePositive();
		}
	}
}
