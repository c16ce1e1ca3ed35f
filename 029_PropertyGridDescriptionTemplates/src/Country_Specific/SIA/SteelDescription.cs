/*
 * Describes SIA steel strengths under the inherited propertiesSpecific expander: f_u and f_y, plus
 * a second pair bound to keys "fu40" and "fy40". All four are stresses, and
 * PredefinedPositiveValidator checks each of them.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.SIA;

public class SteelDescription : MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific
	
	// SteelProperties

    [InDataModel("fu")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem StrengthFU = new ("f_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, SyneLin.Common.TypeUnit.Stress);

    [InDataModel("fy")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem StrengthFY = new ("f_(y)", Localization.SteelDescription_StrengthFY_Yield_Strength, SyneLin.Common.TypeUnit.Stress);
    
    /// <summary>
    /// This pair reuses localized texts whose resource names mention 40 mm, while f_u and f_y above
    /// are bound to the plain "fu" and "fy" keys.
    /// </summary>
    [InDataModel("fu40")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem StrengthFU40 = new ("f_(u,4o)", Localization.SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_, SyneLin.Common.TypeUnit.Stress);

    [InDataModel("fy40")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem StrengthFY40 = new ("f_(y,4o)", Localization.SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_, SyneLin.Common.TypeUnit.Stress);

	#endregion

	#endregion
}
