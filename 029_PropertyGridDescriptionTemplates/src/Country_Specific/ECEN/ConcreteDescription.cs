/*
 * Declares the property-grid items for an ECEN concrete material. Most fields carry an InDataModel
 * attribute naming the data-model member they edit, a Parent attribute naming the item they hang
 * under, and a Validate attribute choosing their validator. Text boxes take a symbol, a localized
 * description and a unit type. Each of the three combo boxes gets its options from the
 * IdeaComboItem fields whose Parent string is that combo box's field name, so a box and its
 * options are linked only by that string. Every item other than a combo option sits under the
 * propertiesSpecific expander.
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

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
    /// <summary>
    /// MaterialBaseDescription resolves to the ECEN class in this namespace rather than the
    /// Base_Templates one imported by using, because enclosing-namespace types take precedence;
    /// that class supplies propertiesSpecific.
    /// </summary>
    public class ConcreteDescription : MaterialBaseDescription
    {
        /// <summary>
        /// Every numeric text box in this class, including this one, uses
        /// PredefinedPositiveValidator.
        /// </summary>
        [InDataModel("Fck")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpFck = new IdeaUnitTextBoxItem("f_(ck)", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, TypeUnit.Stress);

        /// <summary>
        /// The check box is given PredefinedNoValidation explicitly, while the combo boxes have no
        /// Validate attribute at all; the same localized string is passed for both constructor
        /// arguments.
        /// </summary>
        [InDataModel("CalculateDependentValues")]
        [Parent("propertiesSpecific")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaCheckBoxItem CalculateDependentValues = new IdeaCheckBoxItem(Localization.ConcreteDescription_CalculateDependentValues_Calculate_Dependent_Values, Localization.ConcreteDescription_CalculateDependentValues_Calculate_Dependent_Values);

        /// <summary>
        /// The modulus is declared with TypeUnit.Stress, matching the stress dimensions of a
        /// modulus of elasticity.
        /// </summary>
        [InDataModel("Ecm")]
        [Parent("propertiesSpecific")]
        [Validate(typeof(PredefinedPositiveValidator))]
        public IdeaUnitTextBoxItem ExpEcm = new IdeaUnitTextBoxItem("E_(cm)", Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete, TypeUnit.Stress);

        [InDataModel("Fcm")]
        [Parent("propertiesSpecific")]
        [Validate(typeof(PredefinedPositiveValidator))]
        public IdeaUnitTextBoxItem ExpFcm = new IdeaUnitTextBoxItem("f_(cm)", Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength, TypeUnit.Stress);

        [InDataModel("Fctm")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpFctm = new IdeaUnitTextBoxItem("f_(ctm)", Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete, TypeUnit.Stress);

        /// <summary>
        /// The data-model name uses underscores (Fctk_0_05) while the displayed symbol keeps commas
        /// (f_(ctk,0,05)); the two strings are independent and are changed separately.
        /// </summary>
        [InDataModel("Fctk_0_05")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpFctk05 = new IdeaUnitTextBoxItem("f_(ctk,0,05)", Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile, TypeUnit.Stress);

        [InDataModel("Fctk_0_95")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpFctk95 = new IdeaUnitTextBoxItem("f_(ctk,0,95)", Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile, TypeUnit.Stress);

        [InDataModel("Epsc2")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpEpsc2 = new IdeaUnitTextBoxItem("ε_(c2)", Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength, TypeUnit.Strain);

        [InDataModel("Epscu2")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpEpscu2 = new IdeaUnitTextBoxItem("ε_(cu2)", Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete, TypeUnit.Strain);


        /// <summary>
        /// The parabola exponent is declared with TypeUnit.None and shown with the plain word
        /// "Exponent" in place of a symbol.
        /// </summary>
        [InDataModel("NFactor")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpNfactor = new IdeaUnitTextBoxItem("Exponent", Localization.ConcreteDescription_ExpNfactor_Exponent_of_parabola_in_the_formula_for_parabolic_part_of_stress_strain_relationship, TypeUnit.None);

        /// <summary>
        /// The c3 strain pair (Epsc3, Epscu3) is bound to data-model members separate from the c2
        /// pair above.
        /// </summary>
        [InDataModel("Epsc3")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpEpsc3 = new IdeaUnitTextBoxItem("ε_(c3)", Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength, TypeUnit.Strain);

        [InDataModel("Epscu3")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpEpscu3 = new IdeaUnitTextBoxItem("ε_(cu3)", Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete, TypeUnit.Strain);

        /// <summary>
        /// Aggregate size binds to StoneDiameter, a name that differs from the field's, and uses
        /// the Thickness unit type, so it is entered as a length.
        /// </summary>
        [InDataModel("StoneDiameter")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem ExpAggregateSize = new IdeaUnitTextBoxItem(Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size, Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size, TypeUnit.Thickness);

        /// <summary>
        /// Its options are the four fields below whose Parent string is "AggregateType", each
        /// holding a ConcAggregateType value; renaming this field means changing all four strings.
        /// </summary>
        [InDataModel("AggregateType")]
        [Parent("propertiesSpecific")]
        public IdeaComboBox AggregateType = new IdeaComboBox(Localization.ConcreteDescription_AggregateType_Aggregate_type, Localization.ConcreteDescription_AggregateType_Aggregate_type, 0);

        [Parent("AggregateType")]
        public IdeaComboItem Quartzite = new IdeaComboItem(Localization.ConcreteDescription_Quartzite_Quartzite, ConcAggregateType.Quartzite);

        [Parent("AggregateType")]
        public IdeaComboItem Limestone = new IdeaComboItem(Localization.ConcreteDescription_Limestone_Limestone, ConcAggregateType.Limestone);

        [Parent("AggregateType")]
        public IdeaComboItem Sandstone = new IdeaComboItem(Localization.ConcreteDescription_Sandstone_Sandstone, ConcAggregateType.Sandstone);

        [Parent("AggregateType")]
        public IdeaComboItem Basalt = new IdeaComboItem(Localization.ConcreteDescription_Basalt_Basalt, ConcAggregateType.Basalt);

        /// <summary>
        /// Options S, R and N are labelled with the raw letters, not localized text, and carry the
        /// matching ConcCementClass values.
        /// </summary>
        [InDataModel("CementClass")]
        [Parent("propertiesSpecific")]
        public IdeaComboBox CementClass = new IdeaComboBox(Localization.ConcreteDescription_CementClass_Cement_class, Localization.ConcreteDescription_CementClass_Cement_class, 0);

        [Parent("CementClass")]
        public IdeaComboItem S = new IdeaComboItem("S", ConcCementClass.S);

        [Parent("CementClass")]
        public IdeaComboItem R = new IdeaComboItem("R", ConcCementClass.R);

        [Parent("CementClass")]
        public IdeaComboItem N = new IdeaComboItem("N", ConcCementClass.N);

        /// <summary>
        /// Offers Bilinear and Parabolic, each holding a ConcDiagramType value; both items find
        /// this box through the Parent string "DiagramType".
        /// </summary>
        [InDataModel("DiagramType")]
        [Parent("propertiesSpecific")]
        public IdeaComboBox DiagramType = new IdeaComboBox(Localization.ConcreteDescription_DiagramType_Diagram_Type, Localization.ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram, 0);

        [Parent("DiagramType")]
        public IdeaComboItem Bilinear = new IdeaComboItem(Localization.ConcreteDescription_Bilinear_Bilinear, ConcDiagramType.Bilinear);

        [Parent("DiagramType")]
        public IdeaComboItem Parabolic = new IdeaComboItem(Localization.ConcreteDescription_Parabolic_Parabolic, ConcDiagramType.Parabolic);

    }
}
