/*
 * Registers the ECEN steel material's properties with a property-grid builder, all in one group
 * created by Setup. Each numeric property is given a display symbol, a localized tooltip, a stress
 * or dimensionless unit and a positivity check. Four strength fields (fu, fy, fu40, fy40) share
 * one predicate that is true when MaterialStrength is non-null, so they are hidden together once a
 * MaterialStrength value exists. MaterialStrength itself is added last, with no unit or validator.
 */
using GALVENO.StructModel.Libraries.Material.ECEN;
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

internal class MaterialSteelEcenResource : IPropertyGridResource<IMatSteelECEN>
{
	/// <summary>
	/// Key for the single group that all seven properties in Setup are attached to.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_steel_ecen";

	public void Setup(PGBuilder<IMatSteelECEN> builder, IPropertyGridRepository repository)
	{
		// The lambda defers the Localization lookup until the builder calls it.
		GroupConfiguration group = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard);
		builder.AddProperty(x => x.fu).WithGroup(group).WithName("f_u")
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelECEN x) => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy).WithGroup(group).WithName("f_y")
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelECEN x) => x.MaterialStrength != null)
			.ShouldBePositive();
		// The fu40 and fy40 strengths use the same hide predicate as fu and fy, so all four
		// strength fields disappear together when MaterialStrength is non-null.
		builder.AddProperty(x => x.fu40).WithGroup(group).WithName("f_(u,4o)")
			.WithTooltip(() => Localization.SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelECEN x) => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy40).WithGroup(group).WithName("f_(y,4o)")
			.WithTooltip(() => Localization.SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_)
			.WithUnit(TypeUnit.stress)
			.MakeHiddenWhen((IMatSteelECEN x) => x.MaterialStrength != null)
			.ShouldBePositive();
		// The overstrength factors are dimensionless and have no hide predicate. They stay
		// editable and must be positive whether or not MaterialStrength is set.
		builder.AddProperty(x => x.GammaOVfu).WithGroup(group).WithName("γ_(ov,fu)")
			.WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
			.WithUnit(TypeUnit.dimensionless)
			.ShouldBePositive();
		builder.AddProperty(x => x.GammaOVfy).WithGroup(group).WithName("γ_(ov,fy)")
			.WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
			.WithUnit(TypeUnit.dimensionless)
			.ShouldBePositive();
		// No WithParameter calls are made here, so no custom header labels are passed for this
		// editor.
		builder.AddProperty(x => x.MaterialStrength).WithGroup(group).WithName("F_(u), F_(y)");
	}
}
