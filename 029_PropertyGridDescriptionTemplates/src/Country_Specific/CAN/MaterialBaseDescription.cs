/*
 * Adds the CAN propertiesSpecific expander, which derived material descriptions name through
 * nameof in their Parent attributes, so renaming it stops them compiling.
 */
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CAN
{
	public abstract class MaterialBaseDescription : DescriptionTemplates.Base_Templates.MaterialBaseDescription
	{
		public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CAN_standard);
	}
}
