/*
 * Describes how an IMatSteelIND material appears in the property grid. Setup first creates one
 * named group, then adds five rows to it through the builder's fluent calls: the strengths fu and
 * fy, the two γ_ov coefficients and MaterialStrength. The visibility of the strength rows depends
 * on MaterialStrength, and every row except MaterialStrength gets a positivity validator.
 */
using PropertyGrid.DescriptionTemplates;
using GALVENO.StructModel.Libraries.Material.IND;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    /// <summary>
    /// Resource for IND steel material properties.
    /// </summary>
    internal class MaterialSteelIndResource : IPropertyGridResource<IMatSteelIND>
    {
        /// <summary>
        /// Group key passed to AddGroup; the RUS and SIA resources use their own distinct keys.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_steel_ind";

        public void Setup(PGBuilder<IMatSteelIND> builder, IPropertyGridRepository repository)
        {
            // The group is created first because each property below is attached to the returned
            // group through WithGroup. The name is given as a lambda, so the localized text is
            // read whenever the builder invokes it rather than once here.
            var uiGroup = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

            // The hide predicate is x.MaterialStrength != null, so fu and fy are hidden whenever a
            // MaterialStrength value is set.
            builder.AddProperty(x => x.fu)
                .WithName("F_u")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
                .WithGroup(uiGroup)
                .MakeHiddenWhen(x => x.MaterialStrength != null)
                .ShouldBePositive();

            builder.AddProperty(x => x.fy)
                .WithName("F_y")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
                .WithGroup(uiGroup)
                .MakeHiddenWhen(x => x.MaterialStrength != null)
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

            // This row has no unit, tooltip or validator. Its label names both strengths, which
            // matches the rows hidden above when it is non-null.
            builder.AddProperty(x => x.MaterialStrength)
                .WithName("F_(u), F_(y)")
                .WithGroup(uiGroup);
        }
    }
}
