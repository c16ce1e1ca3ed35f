/*
 * Registers the IND concrete material's specific fields with the property grid. Setup makes one
 * group from the local key, then attaches four properties to it in order. Each property carries a
 * literal symbol label, a deferred localized tooltip, a positivity check and a unit.
 */
using GALVENO.StructModel.Libraries.Material.IND;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    internal class MaterialConcreteIndResource : IPropertyGridResource<IMatConcreteIND>
    {
        /// <summary>
        /// Group key that differs from the other standards' keys. The group returned for it is what
        /// ties the four properties together.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_concrete_ind";

        public void Setup(PGBuilder<IMatConcreteIND> builder, IPropertyGridRepository repository)
        {
            var group = PGBuilderGroups.AddGroup(builder, PropertiesGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

            // Every chain follows the same order: AddProperty selects the member by expression,
            // WithGroup places it in the group, and then the label, tooltip, validator and unit
            // are added.
            PGBuilderProperties.AddProperty(builder, x => x.Fck, string.Empty).WithGroup(group)
                .WithName(@"f_(ck)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days).ShouldBePositive().WithUnit(TypeUnit.Stress);
            PGBuilderProperties.AddProperty(builder, x => x.E, string.Empty).WithGroup(group)
                .WithName(@"E_(cm)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete).ShouldBePositive().WithUnit(TypeUnit.Stress);
            // The two strain values follow here, both in the Epsilon unit type, after the two
            // Stress values above.
            PGBuilderProperties.AddProperty(builder, x => x.Epsc2, string.Empty).WithGroup(group)
                .WithName(@"ε_(c2)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength).ShouldBePositive().WithUnit(TypeUnit.Epsilon);
            PGBuilderProperties.AddProperty(builder, x => x.Epscu2, string.Empty).WithGroup(group)
                .WithName(@"ε_(cu2)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete).ShouldBePositive().WithUnit(TypeUnit.Epsilon);
        }
    }
}
