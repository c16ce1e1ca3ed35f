/*
 * Supplies the propertiesSpecific expander that SIA descriptions attach their items to. Its header
 * is a literal English string instead of a Localization resource.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.SIA;

public abstract class MaterialBaseDescription : Base_Templates.MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific

    public IdeaExpanderItem propertiesSpecific = new ("Properties specific to SIA standard", "");

	#endregion

	#endregion
}
