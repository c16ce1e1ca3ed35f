/*
 * Describes the CAN steel entries, matching the ASTM set: ultimate and yield strength plus the Ry
 * and Rt coefficients, each grouped under propertiesSpecific.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CAN
{
    public class SteelDescription : MaterialBaseDescription
    {
        /// <summary>
        /// Labels here are verbatim @ strings; with no escapes or placeholders they give the same
        /// text as the $ labels used for ASTM.
        /// </summary>
        [InDataModel("fu")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem(@"f_(u)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

        [InDataModel("fy")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFY = new IdeaUnitTextBoxItem(@"f_(y)", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.Stress);

        /// <summary>
        /// Coefficients use the gamma validator rather than the positive one; CoeffRu maps to the
        /// Ry key.
        /// </summary>
        [InDataModel("Ry")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem CoeffRu = new IdeaUnitTextBoxItem(@"R_(y)", Localization.SteelDescription_CoeffRu_ry, TypeUnit.Coefficient);

        [InDataModel("Rt")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem CoeffRt = new IdeaUnitTextBoxItem(@"R_(t)", Localization.SteelDescription_CoeffRt_rt, TypeUnit.Coefficient);
    }
}
