/*
 * Describes how an IMatSteelSIA material appears in the property grid. Setup creates one named
 * group and adds four stress rows to it: fu and fy, plus fu40 and fy40, whose tooltips tie them to
 * the 40 mm thickness case. Unlike the IND and RUS resources, there is no MaterialStrength row and
 * no hide condition, so none of the rows depends on another. Each row has a positivity validator.
 */
using PropertyGrid.DescriptionTemplates;
using GALVENO.StructModel.Libraries.Material.SIA;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    /// <summary>
    /// Resource for SIA steel material properties.
    /// </summary>
    internal class MaterialSteelSiaResource : IPropertyGridResource<IMatSteelSIA>
    {
        /// <summary>
        /// Group key, distinct from the IND and RUS keys.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_steel_sia";

        public void Setup(PGBuilder<IMatSteelSIA> builder, IPropertyGridRepository repository)
        {
            var uiGroup = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

            builder.AddProperty(x => x.fu)
                .WithName("f_u")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
                .WithGroup(uiGroup)
                .ShouldBePositive();

            builder.AddProperty(x => x.fy)
                .WithName("f_y")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
                .WithGroup(uiGroup)
                .ShouldBePositive();

            // fu40 and fy40 use the same Stress unit and validator as fu and fy, so they are
            // entered and checked the same way. Only the bound value, label and tooltip differ.
            builder.AddProperty(x => x.fu40)
                .WithName("f_(u,4o)")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_)
                .WithGroup(uiGroup)
                .ShouldBePositive();

            builder.AddProperty(x => x.fy40)
                .WithName("f_(y,4o)")
                .WithUnit(TypeUnit.Stress)
                .WithTooltip(() => Localization.SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_)
                .WithGroup(uiGroup)
                .ShouldBePositive();
        }
    }
}
