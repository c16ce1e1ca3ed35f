/*
 * Sets up the property grid for HKG bolt grades. It builds one group with three strength values,
 * each shown in pressure units and checked to be positive. The class implements the resource
 * interface directly, so it registers no mutators and leaves the repository unused.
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
using GALVENO.StructModel.Libraries.Material.HKG;

namespace PrideZa.PropertyGrid.Resources
{
	internal class BoltGradeHkgResource : IPropertyGridResource<IMatBoltGradeHKG>
	{
        /// <summary>
        /// Same id as the group in BoltGradeResource.
        /// </summary>
        private static readonly string BoltGroupId = "boltgrade_bold";

        public void Setup(PGBuilder<IMatBoltGradeHKG> builder, IPropertyGridRepository repository)
		{
            GroupConfiguration group = builder.AddGroup(BoltGroupId).WithName(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_propertiesSpecific_Properties_specific_to_Bolt_Assembly);

            // The display names are literal symbol strings and are not localized; only the
            // tooltips come from the localization resources.
            builder.AddProperty(x => x.Ps).WithGroup(group).WithName("p_(s)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_StrengthPs).WithUnit(TypeUnit.Pressure).ShouldBePositive();
            builder.AddProperty(x => x.Pbb).WithGroup(group).WithName("p_(bb)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_StrengthPbb).WithUnit(TypeUnit.Pressure).ShouldBePositive();
            // ShouldBePositive adds a validator that requires the value to be positive.
            builder.AddProperty(x => x.Pt).WithGroup(group).WithName("p_(t)").WithTooltip(() => global::PropertyGrid.DescriptionTemplates.Localization.BoltGradeDescription_StrengthPt).WithUnit(TypeUnit.Pressure).ShouldBePositive();
        }

    }
}
