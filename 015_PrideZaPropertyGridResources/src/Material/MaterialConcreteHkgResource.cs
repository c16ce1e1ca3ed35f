/*
 * Shows the HKG concrete material in the property grid. Setup creates one named group and adds
 * three properties to it, each with a fixed symbol label, a localized tooltip, a positivity check
 * and a unit.
 */
using GALVENO.StructModel.Libraries.Material.HKG;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    internal class MaterialConcreteHkgResource : IPropertyGridResource<IMatConcreteHKG>
    {
        /// <summary>
        /// Key handed to AddGroup. The group object it returns is what each property joins through
        /// WithGroup, which keeps all three together.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_concrete_hng";

        public void Setup(PGBuilder<IMatConcreteHKG> builder, IPropertyGridRepository repository)
        {
            // The group name and the tooltips are passed as lambdas, so the localized text is read
            // each time the grid invokes them rather than fixed once at setup.
            var group = PGBuilderGroups.AddGroup(builder, PropertiesGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard);

            PGBuilderProperties.AddProperty(builder, x => x.Fcu, string.Empty).WithGroup(group).WithName(@"f_(cu)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFcu).ShouldBePositive().WithUnit(TypeUnit.Stress);
            PGBuilderProperties.AddProperty(builder, x => x.E, string.Empty).WithGroup(group).WithName(@"E_(cm)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete).ShouldBePositive().WithUnit(TypeUnit.Stress);
            // This strain value uses the Epsilon unit type, while the two values above both use
            // Stress.
            PGBuilderProperties.AddProperty(builder, x => x.Epscu2, string.Empty).WithGroup(group).WithName(@"ε_(cu2)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete).ShouldBePositive().WithUnit(TypeUnit.Epsilon);
        }
    }
}
