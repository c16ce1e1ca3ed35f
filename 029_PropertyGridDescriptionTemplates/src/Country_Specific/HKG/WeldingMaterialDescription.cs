/*
 * Gives the HKG welding material an ultimate strength input labelled U_e and a check box bound to
 * EcenElectrode.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Mat = PrideZa.Translation.Resources;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.HKG
{
    public class WeldingMaterialDescription : MaterialBaseSimpleDescription
    {
        [InDataModel("fu")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("U_e", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

        /// <summary>
        /// The check box text comes from the Mat alias for the PrideZa resources, while the
        /// strength description uses Localization; the check box carries no Validate attribute.
        /// </summary>
        [InDataModel("EcenElectrode")]
        [Parent("propertiesSpecific")]
        public IdeaCheckBoxItem EnElectrode = new IdeaCheckBoxItem(Mat.MaterialDictionary_EcenElectrode, Mat.MaterialDictionary_EcenElectrodeDesc);

    }
}
