/*
 * Describes CAN concrete for the property grid with one positive-validated strength field, keyed
 * "Fcc". The field sits under the propertiesSpecific expander that it inherits from the CAN
 * MaterialBaseDescription.
 */
using SyneLin.Common;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CAN
{
  public class ConcreteDescription : MaterialBaseDescription
  {
	[Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.InDataModel("Fcc")]
    [Atr.Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpFck = new IdeaUnitTextBoxItem("f'c", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, TypeUnit.STRENGTH);
  }
}
