/*
 * Gives RUS material templates the propertiesSpecific expander with a localized RUS header.
 * Derived classes refer to it through nameof in their Parent attributes.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.RUS;

public abstract class MaterialBaseDescription : Base_Templates.MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific

    public IdeaExpanderItem propertiesSpecific = new (Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard, "");

	#endregion

	#endregion
}
