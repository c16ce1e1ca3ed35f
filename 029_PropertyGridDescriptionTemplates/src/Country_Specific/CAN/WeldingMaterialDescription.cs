/*
 * Gives the CAN welding material one ultimate-strength entry labeled X_u, keyed fu and
 * positive-validated, reusing the steel ultimate-strength text and grouped under
 * propertiesSpecific.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CAN
{
    public class WeldingMaterialDescription : MaterialBaseSimpleDescription
    {
        [InDataModel("fu")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem(@"X_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);
    }
}
