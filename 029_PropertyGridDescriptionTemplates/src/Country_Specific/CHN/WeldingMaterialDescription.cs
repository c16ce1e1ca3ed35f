/*
 * Describes CHN welding material with a single ultimate-strength field keyed "fu", placed under
 * the simple base's propertiesSpecific expander. It reuses the steel label text but shows the
 * symbol f_(fw).
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CHN
{
  public class WeldingMaterialDescription : MaterialBaseSimpleDescription
  {
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
        [Atr.InDataModel("fu")]
        [Atr.Parent(nameof(propertiesSpecific))]
        public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("f_(fw)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.STRENGTH);
    }
}
