/*
 * Sets up the property-grid view of the SIA concrete material. Setup creates one group and adds
 * fourteen properties in display order. Eleven are numeric values, each with a positivity check
 * and a unit. The last three are values turned into text with ToString, which get only a localized
 * name and tooltip. The first ten numeric labels are literal symbols, while the aggregate size and
 * the three text entries take localized names.
 */
using GALVENO.StructModel.Libraries.Material.SIA;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.PropertyGrid.Resources.Material
{
    internal class MaterialConcreteSiaResource : IPropertyGridResource<IMatConcreteSIA>
    {
        /// <summary>
        /// Key given to AddGroup. The returned group is shared by every property below through
        /// WithGroup.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_concrete_sia";

        public void Setup(PGBuilder<IMatConcreteSIA> builder, IPropertyGridRepository repository)
        {
            // The group's display name is a lambda over a localization entry, so the text is
            // looked up each time the grid invokes it.
            var group = PGBuilderGroups.AddGroup(builder, PropertiesGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard);

            PGBuilderProperties.AddProperty(builder, x => x.Fck, string.Empty).WithGroup(group)
                .WithName(@"f_(ck)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days).ShouldBePositive().WithUnit(TypeUnit.Stress);
            // The modulus and all the strengths, through the two tensile quantiles, use the Stress
            // unit type.
            PGBuilderProperties.AddProperty(builder, x => x.Ecm, string.Empty).WithGroup(group)
                .WithName(@"E_(cm)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete).ShouldBePositive().WithUnit(TypeUnit.Stress);
            PGBuilderProperties.AddProperty(builder, x => x.Fcm, string.Empty).WithGroup(group)
                .WithName(@"f_(cm)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength).ShouldBePositive().WithUnit(TypeUnit.Stress);
            PGBuilderProperties.AddProperty(builder, x => x.Fctm, string.Empty).WithGroup(group)
                .WithName(@"f_(ctm)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete).ShouldBePositive().WithUnit(TypeUnit.Stress);
            // The two tensile quantiles have members ending in _0_05 and _0_95, with labels
            // carrying the matching 0.05 and 0.95 subscripts.
            PGBuilderProperties.AddProperty(builder, x => x.Fctk_0_05, string.Empty).WithGroup(group)
                .WithName(@"f_(ctk,0.05)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile).ShouldBePositive().WithUnit(TypeUnit.Stress);
            PGBuilderProperties.AddProperty(builder, x => x.Fctk_0_95, string.Empty).WithGroup(group)
                .WithName(@"f_(ctk,0.95)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile).ShouldBePositive().WithUnit(TypeUnit.Stress);
            // The two design strains take the Epsilon unit type.
            PGBuilderProperties.AddProperty(builder, x => x.Epsc1d, string.Empty).WithGroup(group)
                .WithName(@"ε_(c1d)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpsc2_Design_value_of_concrete_compressive_strain_at_reaching_the_maximum_strength_fcd).ShouldBePositive().WithUnit(TypeUnit.Epsilon);
            // From here on the labels are regular string literals rather than verbatim ones. This
            // makes no difference to the text, since the labels contain no backslashes.
            PGBuilderProperties.AddProperty(builder, x => x.Epsc2d, string.Empty).WithGroup(group)
                .WithName("ε_(c2d)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpscu2_Design_value_of_ultimate_compressive_strain_of_concrete).ShouldBePositive().WithUnit(TypeUnit.Epsilon);
            // This factor takes the Dimensionless unit type, yet it still gets the positivity
            // check like the physical quantities.
            PGBuilderProperties.AddProperty(builder, x => x.Nfc, string.Empty).WithGroup(group)
                .WithName("η_(fc)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpsc3_Conversion_factor_to_account_for_higher_danger_of_brittle_failure_of_high_strength_concrete).ShouldBePositive().WithUnit(TypeUnit.Dimensionless);
            PGBuilderProperties.AddProperty(builder, x => x.Tck, string.Empty).WithGroup(group)
                .WithName("τ_(ck)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpEpscu3_Characteristic_value_of_shear_stress_limit).ShouldBePositive().WithUnit(TypeUnit.Stress);
            // Aggregate size is the only numeric entry with a localized name instead of a symbol,
            // and it is the only one using the Length unit.
            PGBuilderProperties.AddProperty(builder, x => x.StoneDiameter, string.Empty).WithGroup(group)
                .WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size)
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size)
                .ShouldBePositive().WithUnit(TypeUnit.Length);
            // The selector ends in a ToString call rather than a bare member, so the grid receives
            // the value's text form. No validator or unit is attached, and the name and tooltip
            // share one localization entry.
            PGBuilderProperties.AddProperty(builder, x => x.AggregateType.ToString(), string.Empty).WithGroup(group)
                .WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_AggregateType_Aggregate_type)
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_AggregateType_Aggregate_type);
            // Cement class follows the same text-form pattern as the aggregate type, again with
            // one localization entry for both name and tooltip.
            PGBuilderProperties.AddProperty(builder, x => x.CementClass.ToString(), string.Empty).WithGroup(group)
                .WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_CementClass_Cement_class)
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_CementClass_Cement_class);
            // Same text-form pattern as the two above, but the tooltip uses a separate
            // localization entry from the name.
            PGBuilderProperties.AddProperty(builder, x => x.DiagramType.ToString(), string.Empty).WithGroup(group)
                .WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_DiagramType_Diagram_Type)
                .WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram);
        }
    }
}
