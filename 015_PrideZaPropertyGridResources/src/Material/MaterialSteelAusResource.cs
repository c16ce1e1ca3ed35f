/*
 * Adds a group of AUS steel rows to the property grid for IMatSteelAUS objects. The rows are
 * ultimate and yield strength, two dimensionless Φ factors and a MaterialStrength row. The
 * strength rows depend on MaterialStrength through conditional visibility. There are no mutator
 * hooks, so visibility is the only dynamic behaviour here.
 */
using GALVENO.StructModel.Libraries.Material.AUS;
using SyneLin.Common;
using SyneLin.MprlModel.Material;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialSteelAusResource : IPropertyGridResource<IMatSteelAUS>
	{
		private static readonly string PropertiesGroupId = "material_steel_aus";

		public void Setup(PGBuilder<IMatSteelAUS> builder, IPropertyGridRepository repository)
		{
			var propertiesGroup = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard);

			// fu and fy are hidden whenever MaterialStrength is non-null. Example: once a
			// MaterialStrength value is set, only the MaterialStrength row and the two Φ rows
			// remain visible in this group.
			builder.AddProperty(x => x.fu)
				.WithGroup(propertiesGroup)
				.WithName("f_u")
				.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
				.WithUnit(TypeUnit.Stress)
				.MakeHiddenWhen(x => x.MaterialStrength != null)
				.ShouldBePositive();

			builder.AddProperty(x => x.fy)
				.WithGroup(propertiesGroup)
				.WithName("f_y")
				.WithTooltip(() =>
					Localization.SteelDescription_StrengthFY_Yield_Strength)
				.WithUnit(TypeUnit.Stress)
				.MakeHiddenWhen(x => x.MaterialStrength != null)
				.ShouldBePositive();

			builder.AddProperty(x => x.PhiOMFu)
				.WithGroup(propertiesGroup)
				.WithName("Φ_(om - fu)")
				.WithTooltip(() =>
					Localization.SteelDescription_GammaVOFu_GammaVOFu)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBePositive();
			builder.AddProperty(x => x.PhiOMFy)
				.WithGroup(propertiesGroup)
				.WithName("Φ_(om - fy)")
				.WithTooltip(() =>
					Localization.SteelDescription_GammaVOFy_GammaVOFy)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBePositive();

			// This row has no tooltip, unit or validator, unlike every other row in the group; its
			// value drives the MakeHiddenWhen conditions on fu and fy.
			builder.AddProperty(x => x.MaterialStrength)
				.WithGroup(propertiesGroup)
				.WithName("F_(u), F_(y)");
		}
	}
}
