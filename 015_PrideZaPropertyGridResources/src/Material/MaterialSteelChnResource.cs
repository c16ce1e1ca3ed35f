/*
 * Registers the CHN steel material's properties with a property-grid builder. Setup creates one
 * group and attaches each property to it with a display symbol, a localized tooltip and a unit,
 * and every numeric property gets a positivity check. The fu and fy entries carry a predicate that
 * is true when MaterialStrength is non-null, so they are hidden once a MaterialStrength value is
 * assigned.
 */
using GALVENO.StructModel.Libraries.Material.CHN;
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

internal class MaterialSteelChnResource : IPropertyGridResource<IMatSteelCHN>
{
	/// <summary>
	/// Key passed to AddGroup; the group's display text is supplied separately through WithName.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_steel_chn";

	public void Setup(PGBuilder<IMatSteelCHN> builder, IPropertyGridRepository repository)
	{
		// The name is passed as a lambda, so Localization is read each time the builder invokes it
		// rather than once here.
		GroupConfiguration group = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard);
		builder.AddProperty(x => x.fu).WithGroup(group).WithName("f_u")
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelCHN x) => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy).WithGroup(group).WithName("f_y")
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelCHN x) => x.MaterialStrength != null)
			.ShouldBePositive();
		// Unlike f_u and f_y, the design strength f has no hide predicate and stays visible even
		// when MaterialStrength is set.
		builder.AddProperty(x => x.f).WithGroup(group).WithName("f")
			.WithTooltip(() => Localization.SteelDescription_StrengthF_Design_yield_strength)
			.WithUnit(TypeUnit.stress)
			.ShouldBePositive();
		builder.AddProperty(x => x.PhiOMFu).WithGroup(group).WithName("Φ_(om - fu)")
			.WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
			.WithUnit(TypeUnit.dimensionless)
			.ShouldBePositive();
		builder.AddProperty(x => x.PhiOMFy).WithGroup(group).WithName("Φ_(om - fy)")
			.WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
			.WithUnit(TypeUnit.dimensionless)
			.ShouldBePositive();
		// Added with no unit or validator. Its being non-null is what hides f_u and f_y above.
		builder.AddProperty(x => x.MaterialStrength).WithGroup(group).WithName("F_(u), F_(y)");
	}
}
