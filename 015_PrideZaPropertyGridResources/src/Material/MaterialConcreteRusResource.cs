/*
 * Exposes the RUS concrete material in the property grid as a single group holding one strength
 * property, which is checked as positive and shown in stress units.
 */
using GALVENO.StructModel.Libraries.Material.RUS;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    internal class MaterialConcreteRusResource : IPropertyGridResource<IMatConcreteRUS>
    {
        private static readonly string PropertiesGroupId = "material_concrete_rus";

        public void Setup(PGBuilder<IMatConcreteRUS> builder, IPropertyGridRepository repository)
        {
            var group = PGBuilderGroups.AddGroup(builder, PropertiesGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard);

            // The label is the literal R_(bn) rather than the member name Fck. The tooltip reuses
            // the same characteristic-strength localization entry that the IND and SIA setups use.
            PGBuilderProperties.AddProperty(builder, x => x.Fck, string.Empty).WithGroup(group)
                .WithName(@"R_(bn)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days).ShouldBePositive().WithUnit(TypeUnit.Stress);
        }
    }
}
