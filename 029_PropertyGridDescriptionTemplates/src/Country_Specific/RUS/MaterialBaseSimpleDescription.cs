/*
 * Supplies the RUS expander for templates on the simple base. It reuses the header resource of the
 * full RUS base, so both kinds show the same group text.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.RUS;

public abstract class MaterialBaseSimpleDescription : Base_Templates.MaterialBaseSimpleDescription
{
	#region Properties

	#region propertiesSpecific

    public IdeaExpanderItem propertiesSpecific = new (Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard, "");

	#endregion

	#endregion
}
