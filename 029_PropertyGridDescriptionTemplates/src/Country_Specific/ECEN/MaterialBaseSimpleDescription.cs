/*
 * Adds the same ECEN expander group to the simple material descriptions, such as the welding
 * material.
 */
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
    public abstract class MaterialBaseSimpleDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseSimpleDescription
    {
        /// <summary>
        /// Parent attributes in subclasses refer to this field by its name.
        /// </summary>
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard, "");

    }
}
