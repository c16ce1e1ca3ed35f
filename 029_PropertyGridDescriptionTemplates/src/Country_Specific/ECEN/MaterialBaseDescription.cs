/*
 * Adds the expander group that ECEN full material descriptions use to group their
 * standard-specific items.
 */
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
    public abstract class MaterialBaseDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseDescription
    {
        /// <summary>
        /// Derived items attach here through Parent("propertiesSpecific"), so that string must
        /// match this field name.
        /// </summary>
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard, "");

    }
}
