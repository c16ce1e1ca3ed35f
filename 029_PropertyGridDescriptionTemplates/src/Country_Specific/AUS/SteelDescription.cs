/*
 * Describes the AUS steel entries: yield and ultimate strength boxes, two Φ coefficients and a
 * material strength item, all under propertiesSpecific. The strength boxes and the
 * MaterialStrength item test the same MaterialStrength entry with HideIfNullOrEmpty but opposite
 * flags.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.AUS
{
    public class SteelDescription : PropertyGrid.DescriptionTemplates.Country_Specific.AUS.MaterialBaseDescription
    {
        /// <summary>
        /// True here and false on MaterialStrength below are the two opposite halves of that
        /// pairing, so they should change together.
        /// </summary>
        [InDataModel("fu")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        [HideIfNullOrEmpty("MaterialStrength", true)]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem($"f_(u)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

        [InDataModel("fy")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        [HideIfNullOrEmpty("MaterialStrength", true)]
        public IdeaUnitTextBoxItem StrengthFY = new IdeaUnitTextBoxItem($"f_(y)", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.Stress);

        /// <summary>
        /// GammaVOFu and GammaVOFy are keyed to PhiOMFu and PhiOMFy and checked with the gamma
        /// validator.
        /// </summary>
        [InDataModel("PhiOMFu")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaVOFu = new IdeaUnitTextBoxItem($"Φ_(om - fu)", Localization.SteelDescription_GammaVOFu_GammaVOFu, TypeUnit.Coefficient);

        [InDataModel("PhiOMFy")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaVOFy = new IdeaUnitTextBoxItem($"Φ_(om - fy)", Localization.SteelDescription_GammaVOFy_GammaVOFy, TypeUnit.Coefficient);

        /// <summary>
        /// The last two constructor arguments repeat the fy and fu keys of the strength boxes
        /// above, with Thickness passed before them; this item skips validation.
        /// </summary>
        [InDataModel("MaterialStrength")]
        [Parent("propertiesSpecific")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedNoValidation))]
        [HideIfNullOrEmpty("MaterialStrength", false)]
        public IdeaMaterialStrengthItem MaterialStrength = new IdeaMaterialStrengthItem($"f_(y), f_(u)", "", "Thickness", "fy", "fu");
    }
}
