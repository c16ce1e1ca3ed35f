/*
 * Supplies the two abstract ASTM base templates, one over the simple base template and one over
 * the full one, each adding its own propertiesSpecific expander titled with the ASTM localized
 * string.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ASTM
{
    public abstract class MaterialBaseSimpleDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseSimpleDescription
    {
        /// <summary>
        /// Derived fields point to this member by the string in their Parent attributes, so
        /// renaming it means changing those strings too.
        /// </summary>
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard);
    }

    /// <summary> MaterialBaseDescription </summary>
    public abstract class MaterialBaseDescription : PropertyGrid.DescriptionTemplates.Base_Templates.MaterialBaseDescription
    {
        //Expanders
        public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard);
    }
}
