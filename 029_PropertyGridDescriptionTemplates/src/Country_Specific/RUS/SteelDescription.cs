/*
 * Describes RUS steel inputs under the inherited propertiesSpecific expander: the R_(un) and
 * R_(yn) strengths, three gamma factors and a MaterialStrength item. The two strength fields and
 * MaterialStrength carry HideIfNullOrEmpty on the same "MaterialStrength" key but with opposite
 * flags, so one condition drives the visibility of both sets in opposite directions.
 */
using PropertyGrid.Atributes;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.RUS;

public class SteelDescription : MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific
	
	// SteelProperties

	#region Runn, Rynn

	[InDataModel("fu")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty("MaterialStrength", true)]
    public IdeaUnitTextBoxItem Run = new ("R_(un)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, SyneLin.Common.TypeUnit.Stress);

    [InDataModel("fy")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty("MaterialStrength", true)]
    public IdeaUnitTextBoxItem Ryn = new ("R_(yn)", Localization.SteelDescription_StrengthFY_Yield_Strength, SyneLin.Common.TypeUnit.Stress);

	#endregion

	/// <summary>
	/// Unlike the two overstrength factors below, GammaM has no Validate attribute, so only those
	/// two go through PredefinedGammaValidator.
	/// </summary>
	[InDataModel("GammaM")]
    [Parent(nameof(propertiesSpecific))]
	public IdeaUnitTextBoxItem GammaM = new ("γ_m", Localization.SteelDescription_GammaM_γm, SyneLin.Common.TypeUnit.Unspecified);

	[InDataModel("GammaOVfu")]
	[Validate(typeof(PredefinedGammaValidator))]
    [Parent(nameof(propertiesSpecific))]
	public IdeaUnitTextBoxItem GammaVOFu = new ("γ_(ov,fu)", Localization.SteelDescription_GammaVOFu_GammaVOFu, SyneLin.Common.TypeUnit.Unspecified);

	[InDataModel("GammaOVfy")]
	[Validate(typeof(PredefinedGammaValidator))]
    [Parent(nameof(propertiesSpecific))]
	public IdeaUnitTextBoxItem GammaVOFy = new ("γ_(ov,fy)", Localization.SteelDescription_GammaVOFy_GammaVOFy, SyneLin.Common.TypeUnit.Unspecified);


    /// <summary>
    /// "Ryn" and "Run" are plain string literals that match the field names above. Renaming those
    /// fields means updating these strings by hand, because nameof is not used here.
    /// </summary>
    [InDataModel("MaterialStrength")]
    [Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty("MaterialStrength", false)]
    public IdeaMaterialStrengthItem MaterialStrength = new ("R_(yn), R_(un)", "", "Thickness", "Ryn", "Run");
    

	#endregion

	#endregion
}
