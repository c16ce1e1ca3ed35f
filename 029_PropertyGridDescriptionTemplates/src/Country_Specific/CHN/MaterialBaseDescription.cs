/*
 * Supplies the CHN propertiesSpecific expander to derived descriptions such as CHN
 * SteelDescription, whose fields name it by nameof in their Parent attributes.
 */
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CHN
{
  public abstract class MaterialBaseDescription : DescriptionTemplates.Base_Templates.MaterialBaseDescription
  {
	public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard);
  }
}
