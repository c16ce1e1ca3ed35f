/*
 * Adds the HKG expander group used by simple HKG material descriptions, such as the welding
 * material.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.HKG
{
    public abstract class MaterialBaseSimpleDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseSimpleDescription
    {
        /// <summary>
        /// Parent("propertiesSpecific") in subclasses finds this field by name, so renaming it
        /// needs matching attribute changes.
        /// </summary>
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard, "");

    }
}
