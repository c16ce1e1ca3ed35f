/*
 * Sets up the property grid for bolt grades. It builds one group with yield strength, ultimate
 * tensile strength and elongation, and each value must be positive. Like the HKG variant, it
 * implements the interface directly and adds no mutators, so no property becomes read-only.
 */
using SyneLin.Common;
using PrideZa.Translation;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using GALVENO.StructModel.Libraries.Material;

namespace PrideZa.PropertyGrid.Resources
{
	internal class BoltGradeResource : IPropertyGridResource<IMatBoltGrade>
	{
        /// <summary>
        /// Same group id as the HKG bolt grade resource, so both grids share one group key.
        /// </summary>
        private static readonly string BoltGroupId = "boltgrade_bold";

        public void Setup(PGBuilder<IMatBoltGrade> builder, IPropertyGridRepository repository)
		{
            GroupConfiguration group = builder.AddGroup(BoltGroupId).WithName(()=> global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_propertiesSpecific_Properties_specific_to_Bolt_Assembly);

            // The yield and ultimate strength names are literal symbol strings in pressure units,
            // and only their tooltips are localized.
            builder.AddProperty(x => x.fyb).WithGroup(group).WithName("f_(yb)").WithTooltip(()=> global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_StrengthFyb_Yield_strength).WithUnit(TypeUnit.Pressure).ShouldBePositive();
            builder.AddProperty(x => x.fub).WithGroup(group).WithName("f_(ub)").WithTooltip(()=> global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_StrengthFub_Ultimate_tensile_strength).WithUnit(TypeUnit.Pressure).ShouldBePositive();
            // Elongation gets a localized name and a separate localized tooltip. It is shown in
            // percentage units and must also be positive, so a value of zero fails the check.
            builder.AddProperty(x => x.Elongation).WithGroup(group).WithName(()=> global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_Elongation_Elongation).WithTooltip(()=> global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_Elongation_Minimum_elongation_after_fracture).WithUnit(TypeUnit.Percentage).ShouldBePositive();
		}

    }
}
