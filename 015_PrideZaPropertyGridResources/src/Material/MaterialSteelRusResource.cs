/*
 * Describes how an IMatSteelRUS material appears in the property grid, using the same pattern as
 * the IND resource but with R-style labels and one more coefficient. Setup creates one named group
 * and adds six rows to it: fu and fy, γ_m, the two γ_ov coefficients and MaterialStrength. fu and
 * fy are hidden while MaterialStrength is set, and the numeric rows are validated as positive.
 * MaterialStrength receives header parameters, so its editor can use the same labels as the fu and
 * fy rows.
 */
using PropertyGrid.DescriptionTemplates;
using GALVENO.StructModel.Libraries.Material.RUS;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Controls.Parameters;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    /// <summary>
    /// Resource for RUS steel material properties.
    /// </summary>
    internal class MaterialSteelRusResource : IPropertyGridResource<IMatSteelRUS>
    {
        /// <summary>
        /// Group key passed to AddGroup; the IND and SIA resources use different keys.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_steel_rus";

        public void Setup(PGBuilder<IMatSteelRUS> builder, IPropertyGridRepository repository)
        {
            var uiGroup = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

            // The label R_(un) is repeated below as the FuHeader parameter of MaterialStrength.
            // Change both together to keep the two places consistent.
            builder.AddProperty(x => x.fu)
                .WithName("R_(un)")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
                .WithGroup(uiGroup)
                .MakeHiddenWhen(x => x.MaterialStrength != null)
                .ShouldBePositive();

            builder.AddProperty(x => x.fy)
                .WithName("R_(yn)")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
                .WithGroup(uiGroup)
                .MakeHiddenWhen(x => x.MaterialStrength != null)
                .ShouldBePositive();

            // γ_m is registered only in this resource among the three. Like the other
            // coefficients, it has no hide condition and stays visible whatever MaterialStrength
            // holds.
            builder.AddProperty(x => x.GammaM)
                .WithName("γ_m")
                .WithUnit(TypeUnit.Coefficient)
                .WithTooltip(() => Localization.SteelDescription_GammaM_γm)
                .WithGroup(uiGroup)
                .ShouldBePositive();

            builder.AddProperty(x => x.GammaOVfu)
                .WithName("γ_(ov,fu)")
                .WithUnit(TypeUnit.Coefficient)
                .WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
                .WithGroup(uiGroup)
                .ShouldBePositive();

            builder.AddProperty(x => x.GammaOVfy)
                .WithName("γ_(ov,fy)")
                .WithUnit(TypeUnit.Coefficient)
                .WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
                .WithGroup(uiGroup)
                .ShouldBePositive();

            // Unlike in the IND version, header strings are passed here as parameters. FuHeader
            // gets R_(un) and FyHeader gets R_(yn), the same text as the labels of the fu and fy
            // rows that this row replaces while it is set.
            builder.AddProperty(x => x.MaterialStrength)
                .WithName("R_(yn), R_(un)")
                .WithGroup(uiGroup)
                .WithParameter(MaterialStrengthParameters.FuHeader, "R_(un)")
                .WithParameter(MaterialStrengthParameters.FyHeader, "R_(yn)");
        }
    }
}
