/*
 * Puts the CHN propertiesSpecific expander on the simple base description; CHN
 * WeldingMaterialDescription derives from it and places its strength field under this expander.
 */
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CHN
{
  public abstract class MaterialBaseSimpleDescription : DescriptionTemplates.Base_Templates.MaterialBaseSimpleDescription
  {
	public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard);
  }
}
