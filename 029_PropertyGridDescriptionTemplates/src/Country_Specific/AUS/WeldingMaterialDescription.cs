/*
 * Gives the AUS welding material one ultimate-strength entry, labeled f_(uw), keyed fu,
 * positive-validated and grouped under the simple AUS base's propertiesSpecific expander.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.AUS
{
    public class WeldingMaterialDescription : MaterialBaseSimpleDescription
    {
        [InDataModel("fu")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem($"f_(uw)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);
    }
}
