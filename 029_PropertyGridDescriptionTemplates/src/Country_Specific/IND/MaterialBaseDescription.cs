/*
 * Gives IND material templates the propertiesSpecific expander. Derived descriptions name it
 * through nameof in their Parent attributes, so a rename here carries over to them.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.IND;

public abstract class MaterialBaseDescription : Base_Templates.MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific

    public IdeaExpanderItem propertiesSpecific = new (Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard, "");


	#endregion

	#endregion
}
