/*
 * Describes CHN concrete for the property grid with two positive-validated strength fields, keyed
 * "Fcc" and "Ft". Both fields sit under the inherited CHN propertiesSpecific expander.
 */
using SyneLin.Common;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CHN
{
  public class ConcreteDescription : MaterialBaseDescription
  {
	[Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.InDataModel("Fcc")]
    [Atr.Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpFck = new IdeaUnitTextBoxItem("f'c", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, TypeUnit.STRENGTH);

	/// <summary>
	/// Unlike the CAN concrete description, CHN adds this second strength, with the same STRENGTH
	/// unit type and validator as ExpFck.
	/// </summary>
	[Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.InDataModel("Ft")]
    [Atr.Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ft = new IdeaUnitTextBoxItem("f't", Localization.ConcreteDescription_ft_ft, TypeUnit.STRENGTH);
  }
}
