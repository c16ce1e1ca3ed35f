/*
 * Describes ECEN welding material with an ultimate strength keyed "fu" plus the β_w factor fields,
 * all under the simple base's propertiesSpecific expander. Unlike the other descriptions, the β
 * fields take their texts from Resources in PrideZa.Translation instead of Localization. They are
 * also built without a TypeUnit argument.
 */
using SyneLin.Common;
using PrideZa.Translation;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
  public class WeldingMaterialDescription : MaterialBaseSimpleDescription
  {
    [Atr.Validate(typeof(PredefinedPositiveValidator))]
    [Atr.InDataModel("fu")]
    [Atr.Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("f_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.STRENGTH);

    /// <summary>
    /// The flag keyed "UseBetaWMod" and the β_(w,mod) value both carry VisibleWhen(false), while
    /// β_w does not.
    /// </summary>
    [Atr.InDataModel("UseBetaWMod")]
    [Atr.Parent(nameof(propertiesSpecific))]
    [VisibleWhen(false)]
    public IdeaCheckBoxItem UseBetaWmod = new IdeaCheckBoxItem("Use β_(w,mod)", Resources.MaterialDictionary_UseBetaWModDesc);

    /// <summary>
    /// β_w is checked by CorrelationFactorValidator, not by the positive validator used for
    /// β_(w,mod).
    /// </summary>
    [Atr.InDataModel("BetaW")]
    [Atr.Parent(nameof(propertiesSpecific))]
    [Atr.Validate(typeof(CorrelationFactorValidator))]
    public IdeaUnitTextBoxItem BetaW = new IdeaUnitTextBoxItem("β_w", Resources.MaterialDictionary_BetaW);

    [Atr.InDataModel("BetaWMod")]
    [Atr.Parent(nameof(propertiesSpecific))]
    [Atr.Validate(typeof(PredefinedPositiveValidator))]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem BetaWmod = new IdeaUnitTextBoxItem("β_(w,mod)", Resources.MaterialDictionary_BetaWMod);
  }
}
