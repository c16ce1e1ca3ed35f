/*
 * Supplies the same IND expander for templates built on the simple base. It uses the same
 * localized header resource as the full base, so both kinds show identical group text.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.IND;

public abstract class MaterialBaseSimpleDescription : Base_Templates.MaterialBaseSimpleDescription
{
	#region Properties

	#region propertiesSpecific

    public IdeaExpanderItem propertiesSpecific = new (Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard, "");

	#endregion

	#endregion
}
