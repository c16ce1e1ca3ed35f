using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.AUS
{
    /// <summary>
    /// ConcreteDescription
    /// </summary>
    public class ConcreteDescription : PropertyGrid.DescriptionTemplates.Country_Specific.AUS.MaterialBaseDescription
    {
        /// <summary>
        /// Characteristic compressive cylinder strength of concrete at 28 days.
        /// </summary>
        [InDataModel("Fcc")]
        [Validate(typeof(PropertyGrid.PredefinedValidators.PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpFck = new IdeaUnitTextBoxItem($"f'c", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, TypeUnit.Stress);
    }
}
