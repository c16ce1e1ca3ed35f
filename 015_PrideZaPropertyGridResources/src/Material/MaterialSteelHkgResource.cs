/*
 * Registers the HKG steel material's properties with a property-grid builder, in one group created
 * by Setup. The same fu, fy and overstrength members as the other standards are shown under this
 * standard's symbols, U_s and Y_s. Every numeric property is checked for positivity. The two
 * strengths are hidden when MaterialStrength is non-null.
 */
using GALVENO.StructModel.Libraries.Material.HKG;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.Parameters;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material;

internal class MaterialSteelHkgResource : IPropertyGridResource<IMatSteelHKG>
{
	/// <summary>
	/// Key passed to AddGroup; every property below is attached to the resulting group.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_steel_hkg";

	public void Setup(PGBuilder<IMatSteelHKG> builder, IPropertyGridRepository repository)
	{
		GroupConfiguration group = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard);
		// The underlying member is fu, but the grid shows it under the symbol U_s.
		builder.AddProperty(x => x.fu).WithGroup(group).WithName("U_s")
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelHKG x) => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy).WithGroup(group).WithName("Y_s")
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelHKG x) => x.MaterialStrength != null)
			.ShouldBePositive();
		// The factor symbols use us and ys to match U_s and Y_s, while still binding GammaOVfu and
		// GammaOVfy.
		builder.AddProperty(x => x.GammaOVfu).WithGroup(group).WithName("γ_(ov,us)")
			.WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
			.WithUnit(TypeUnit.dimensionless)
			.ShouldBePositive();
		builder.AddProperty(x => x.GammaOVfy).WithGroup(group).WithName("γ_(ov,ys)")
			.WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
			.WithUnit(TypeUnit.dimensionless)
			.ShouldBePositive();
		// The two WithParameter calls pass Us and Ys under the FuHeader and FyHeader keys, so the
		// MaterialStrength editor receives this standard's symbols as its header labels.
		builder.AddProperty(x => x.MaterialStrength).WithGroup(group).WithName("U_(s), Y_(s)")
			.WithParameter(MaterialStrengthParameters.FuHeader, "Us")
			.WithParameter(MaterialStrengthParameters.FyHeader, "Ys");
	}
}
