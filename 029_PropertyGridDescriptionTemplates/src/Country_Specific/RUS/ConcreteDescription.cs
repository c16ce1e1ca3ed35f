/*
 * Adds one RUS concrete input under the inherited propertiesSpecific expander. It is bound to key
 * "Fck" and must be positive. It reuses the shared f_ck description text but shows the label
 * R_(bn).
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.RUS;

public class ConcreteDescription : MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific

    [InDataModel("Fck")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public IdeaUnitTextBoxItem ExpFck = new ("R_(bn)", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, SyneLin.Common.TypeUnit.Stress);
    #endregion

    #endregion
}
