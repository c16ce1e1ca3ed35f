/*
 * Gives the IND welding material a single grid item under propertiesSpecific: the ultimate
 * strength f_u, bound to fu and checked by the positive validator.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.IND
{
    public class WeldingMaterialDescription : MaterialBaseSimpleDescription
    {
        [InDataModel("fu")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("f_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);
    }
}
