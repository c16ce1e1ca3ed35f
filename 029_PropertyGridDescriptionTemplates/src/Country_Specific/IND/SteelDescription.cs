/*
 * Lays out the IND steel grid items: ultimate and yield strengths F_u and F_y, gamma factors bound
 * to GammaOVfu and GammaOVfy, and a material strength item keyed on Thickness, Fu and Fy, all
 * under propertiesSpecific.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.IND
{
    public class SteelDescription : MaterialBaseDescription
    {
        /// <summary>
        /// HideIfNullOrEmpty points at MaterialStrength with true here and with false on the
        /// MaterialStrength item itself, so both inputs depend on that one member.
        /// </summary>
        [InDataModel("fu")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        [HideIfNullOrEmpty("MaterialStrength", true)]
        public IdeaUnitTextBoxItem Run = new IdeaUnitTextBoxItem("F_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

        [InDataModel("fy")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        [HideIfNullOrEmpty("MaterialStrength", true)]
        public IdeaUnitTextBoxItem Ryn = new IdeaUnitTextBoxItem("F_y", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.Stress);


        /// <summary>
        /// The gamma labels use fu/fy subscripts where the HKG template uses us/ys, though both
        /// bind to the same data-model names.
        /// </summary>
        [InDataModel("GammaOVfu")]
        [Validate(typeof(PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaVOFu = new IdeaUnitTextBoxItem("γ_(ov,fu)", Localization.SteelDescription_GammaVOFu_GammaVOFu, TypeUnit.Unitless);

        [InDataModel("GammaOVfy")]
        [Validate(typeof(PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaVOFy = new IdeaUnitTextBoxItem("γ_(ov,fy)", Localization.SteelDescription_GammaVOFy_GammaVOFy, TypeUnit.Unitless);

        /// <summary>
        /// The label lists both strengths this item covers.
        /// </summary>
        [InDataModel("MaterialStrength")]
        [Parent("propertiesSpecific")]
        [HideIfNullOrEmpty("MaterialStrength", false)]
        public IdeaMaterialStrengthItem MaterialStrength = new IdeaMaterialStrengthItem("F_(u), F_(y)", "", "Thickness", "Fu", "Fy");

    }
}
