/*
 * Describes ECEN steel for the property grid with the same layout as CHN steel: single strength
 * values and a MaterialStrength item under the inherited propertiesSpecific expander. Each
 * strength field is tagged HideIfNullOrEmpty on MaterialStrength, with the flag true on the single
 * values and false on the item. Compared with CHN, it adds a second strength pair tied to 40 mm
 * and has no design strength "f".
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
  public class SteelDescription : MaterialBaseDescription
  {
    [Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.InDataModel("fu")]
    [Atr.Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty(nameof(MaterialStrength), true)]
    public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("f_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.STRENGTH);


    [Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.InDataModel("fy")]
    [Atr.Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty(nameof(MaterialStrength), true)]
    public IdeaUnitTextBoxItem StrengthFY = new IdeaUnitTextBoxItem("f_(y)", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.STRENGTH);

    /// <summary>
    /// A second ultimate/yield pair, keyed "fu40" and "fy40", whose labels refer to a 40 mm
    /// thickness. It carries the same HideIfNullOrEmpty flag as fu and fy, so all four single
    /// values share one condition.
    /// </summary>
    [InDataModel("fu40")]
    [Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty(nameof(MaterialStrength), true)]
    public IdeaUnitTextBoxItem StrengthFU40 = new IdeaUnitTextBoxItem("f_(u,4o)", Localization.SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_, TypeUnit.STRENGTH);


    [InDataModel("fy40")]
    [Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty(nameof(MaterialStrength), true)]
    public IdeaUnitTextBoxItem StrengthFY40 = new IdeaUnitTextBoxItem("f_(y,4o)", Localization.SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_, TypeUnit.STRENGTH);

    /// <summary>
    /// The factors keyed "GammaOVfu" and "GammaOVfy" use the gamma validator and the GAMA unit; CHN
    /// steel stores the fields of the same names under "PhiOMFu" and "PhiOMFy".
    /// </summary>
    [Atr.Validate(typeof(PredefinedGammaValidator))]
    [Atr.InDataModel("GammaOVfu")]
    [Atr.Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem GammaVOFu = new IdeaUnitTextBoxItem("γ_(ov,fu)", Localization.SteelDescription_GammaVOFy_GammaVOFy, TypeUnit.GAMA);

    [Atr.Validate(typeof(PredefinedGammaValidator))]
    [Atr.InDataModel("GammaOVfy")]
    [Atr.Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem GammaVOFy = new IdeaUnitTextBoxItem("γ_(ov,fy)", Localization.SteelDescription_GammaVOFu_GammaVOFu, TypeUnit.GAMA);

    [InDataModel("MaterialStrength")]
    [Atr.Parent(nameof(propertiesSpecific))]
    [HideIfNullOrEmpty(nameof(MaterialStrength), false)]
    public IdeaMaterialStrengthItem MaterialStrength = new IdeaMaterialStrengthItem("F_(u), F_(y)", "", "Thickness", "Fu", "Fy");
  }
}
