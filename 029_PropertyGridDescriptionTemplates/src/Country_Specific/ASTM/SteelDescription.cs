/*
 * Describes the ASTM steel entries shown in the property grid: two stresses and two coefficients,
 * all under the propertiesSpecific expander from the ASTM MaterialBaseDescription. Each field
 * carries a data-model key, a validator type and the group it belongs to.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ASTM
{
    public class SteelDescription : PropertyGrid.DescriptionTemplates.Country_Specific.ASTM.MaterialBaseDescription
    {
        /// <summary>
        /// Stress entries are checked with the positive validator; the $ label strings have no
        /// placeholders, so each label is the literal text.
        /// </summary>
        [InDataModel("fu")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem($"f_(u)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

        [InDataModel("fy")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFY = new IdeaUnitTextBoxItem($"f_(y)", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.Stress);

        /// <summary>
        /// Coefficient entries use the gamma validator and the Coefficient unit; CoeffRu is keyed
        /// to Ry.
        /// </summary>
        [InDataModel("Ry")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem CoeffRu = new IdeaUnitTextBoxItem($"R_(y)", Localization.SteelDescription_CoeffRu_ry, TypeUnit.Coefficient);

        [InDataModel("Rt")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedGammaValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem CoeffRt = new IdeaUnitTextBoxItem($"R_(t)", Localization.SteelDescription_CoeffRt_rt, TypeUnit.Coefficient);
    }
}
