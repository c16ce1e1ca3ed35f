/*
 * Gives the ECEN welding material one grid item, the ultimate strength bound to fu, under the ECEN
 * simple-description group.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Interfaces;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Validators;
using SyneLin.Common;
using Localization = GalvaVia.Translation.Resources;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
    /// <summary>
    /// The base class resolves to the ECEN MaterialBaseSimpleDescription in this namespace, which
    /// supplies propertiesSpecific.
    /// </summary>
    public class WeldingMaterialDescription : MaterialBaseSimpleDescription
    {
        [InDataModel("fu")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("f_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

    }
}
