/*
 * Adds the IND concrete inputs to the property grid. Each item field is placed under the inherited
 * propertiesSpecific expander by its Parent attribute and tied to a data-model key by InDataModel.
 * PredefinedPositiveValidator checks each one. The symbol string is the label, and the unit type
 * selects stress or strain.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.IND;

public class ConcreteDescription : MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific

    [InDataModel("Fck")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public IdeaUnitTextBoxItem ExpFck = new ("f_(ck)", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, SyneLin.Common.TypeUnit.Stress);

    
    /// <summary>
    /// With new, this field hides any inherited member named ExpEcm, so code that reads ExpEcm
    /// through a base-class reference gets that member and not this one bound to "E".
    /// </summary>
    [InDataModel("E")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public new IdeaUnitTextBoxItem ExpEcm = new ("E_(cm)", Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete, SyneLin.Common.TypeUnit.Stress);
    
    [InDataModel("Epsc2")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public IdeaUnitTextBoxItem ExpEpsc2 = new ("ε_(c2)", Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength, SyneLin.Common.TypeUnit.Strain);

    [InDataModel("Epscu2")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public IdeaUnitTextBoxItem ExpEpscu2 = new ("ε_(cu2)", Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete, SyneLin.Common.TypeUnit.Strain);
    
    #endregion

    #endregion
}
