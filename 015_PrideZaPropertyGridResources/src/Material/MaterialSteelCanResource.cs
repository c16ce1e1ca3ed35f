/*
 * Adds a group of Canadian steel rows to the property grid for IMatSteelCAN objects. The rows are
 * ultimate and yield strength in stress units, plus the dimensionless R_y and R_t factors. Each
 * row has a localized tooltip and ShouldBePositive. The rows are identical to the ASTM resource
 * except for the group key and group name.
 */
using GALVENO.StructModel.Libraries.Material.Canadian;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialSteelCanResource : IPropertyGridResource<IMatSteelCAN>
	{
		/// <summary>
		/// Key passed to AddGroup; each property below joins this group through WithGroup.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_steel_can";

		public void Setup(PGBuilder<IMatSteelCAN> builder, IPropertyGridRepository repository)
		{
			var propertiesGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CAN_standard);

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

			// R_y and R_t reuse the same tooltip keys as the ASTM resource.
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
