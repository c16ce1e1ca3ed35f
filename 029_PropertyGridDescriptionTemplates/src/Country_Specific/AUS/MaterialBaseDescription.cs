/*
 * Mirrors the ASTM base pair for the AUS standard: a simple and a full abstract base template,
 * each declaring its own propertiesSpecific expander with the AUS localized title.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.AUS
{
    /// <summary> MaterialBaseSimpleDescription </summary>
    public abstract class MaterialBaseSimpleDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseSimpleDescription
    {
        /// <summary>
        /// Each class holds its own copy because the two derive from different base templates;
        /// Parent attributes in derived fields refer to this name.
        /// </summary>
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard);
    }

    /// <summary> MaterialBaseDescription </summary>
    public abstract class MaterialBaseDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseDescription
    {
        //Expanders
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard);
    }
}
