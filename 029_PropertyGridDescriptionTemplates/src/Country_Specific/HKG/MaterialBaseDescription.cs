/*
 * Adds the HKG expander group that HKG full material descriptions attach to by the name
 * propertiesSpecific.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.HKG
{
    public abstract class MaterialBaseDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseDescription
    {
        /// <summary>
        /// The Parent strings in subclasses must match this field name exactly.
        /// </summary>
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard, "");

    }
}
