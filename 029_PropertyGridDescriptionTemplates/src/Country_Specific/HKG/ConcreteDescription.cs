/*
 * Declares the HKG concrete grid items: a strength f_(cu), a modulus and an ultimate strain. Each
 * is checked by PredefinedPositiveValidator and grouped under the HKG propertiesSpecific expander.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Interfaces;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Validators;
using SyneLin.Common;
using Localization = PropertyGrid.DescriptionTemplates.Localization;
using GALVENO.StructModel.Libraries.Material;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.HKG
{
    /// <summary>
    /// MaterialBaseDescription here resolves to the HKG class in this namespace, ahead of the
    /// imported Base_Templates one.
    /// </summary>
    public class ConcreteDescription : MaterialBaseDescription
    {
        [InDataModel("Fcu")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpFcu = new IdeaUnitTextBoxItem("f_(cu)", Localization.ConcreteDescription_ExpFcu, TypeUnit.Stress);

        /// <summary>
        /// The modulus is shown as E_(cm) but binds to the data-model member E, not Ecm as in the
        /// ECEN template.
        /// </summary>
        [InDataModel("E")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpEcm = new IdeaUnitTextBoxItem("E_(cm)", Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete, TypeUnit.Stress);

        [InDataModel("Epscu2")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpEpscu2 = new IdeaUnitTextBoxItem("ε_(cu2)", Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete, TypeUnit.Strain);

    }
}
