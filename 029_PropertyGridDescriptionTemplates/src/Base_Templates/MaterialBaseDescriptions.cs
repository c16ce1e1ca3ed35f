/*
 * Defines two layers of material templates. The simple layer holds unit mass, elastic modulus,
 * Poisson's ratio and shear modulus under one physical-properties expander. The full layer adds
 * thermal expansion, conductivity and specific heat to that same expander. Each field pairs a
 * display symbol, a localized label and a unit type. Its attributes name its data-model key, its
 * validator and, by field name, its parent expander.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.PropertyCalculators;

namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    public abstract class MaterialBaseSimpleDescription : BaseDescription
    {
        public IdeaExpanderItem physicalPropertiesExpander = new IdeaExpanderItem(Localization.MaterialBaseDescription_physicalPropertiesExpander_Physical_properties, "");

        
        [Validate(typeof(PredefinedPositiveValidator))]
        [InDataModel("UnitMass")]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpUnitMassM = new IdeaUnitTextBoxItem("m", Localization.MaterialBaseDescription_ExpUnitMassM_Unit_mass, TypeUnit.UnitMass);

        [Validate(typeof(PredefinedPositiveValidator))]
        [InDataModel("E")]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpEmodulus = new IdeaUnitTextBoxItem("E", Localization.MaterialBaseDescription_ExpEmodulus_Modulus_of_elasticity, TypeUnit.Stress);


        /// <summary>
        /// Poisson's ratio uses its own validator instead of the positive-value one, and its unit
        /// type is a zero-to-infinity number interval.
        /// </summary>
        [Validate(typeof(PredefinedPoissonsRatioValidator))]
        [InDataModel("Poisson")]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpPoissonCoefficientM = new IdeaUnitTextBoxItem("ν", Localization.MaterialBaseDescription_ExpPoissonCoefficientM_Poisson_s_ratio, TypeUnit.NumberInterval0Infinity);

        /// <summary>
        /// The strings given to the calculator attribute are data-model keys matching the
        /// InDataModel values of the modulus and Poisson fields, not field names, so renaming a key
        /// means changing it in both places.
        /// </summary>
        [Validate(typeof(PredefinedPositiveValidator))]
        [InDataModel("G")]
        [CalculatedProperty(typeof(GModulusCalculator), new[] { "E", "Poisson" })]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpShearModulusG = new IdeaUnitTextBoxItem("G", Localization.MaterialBaseDescription_ExpShearModulusG_Shear_modulus, TypeUnit.Stress);
    }
    
    /// <summary>
    /// Extends the simple layer, and its thermal fields name the inherited physical-properties
    /// expander as their parent.
    /// </summary>
    public abstract class MaterialBaseDescription : MaterialBaseSimpleDescription
    {
        [InDataModel("ThermalExpansion")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpThermalExpansion = new IdeaUnitTextBoxItem("α", Localization.MaterialBaseDescription_ExpThermalExpansion_Coefficient_of_thermal_expansion, TypeUnit.TempExpans);


        [InDataModel("ThermalConductivity")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpThermalConductivity = new IdeaUnitTextBoxItem("λ", Localization.MaterialBaseDescription_ExpThermalConductivity_Thermal_conductivity, TypeUnit.ThermalConductivity);


        [InDataModel("SpecificHeat")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent(nameof(physicalPropertiesExpander))]
        public IdeaUnitTextBoxItem ExpSpecificHeat = new IdeaUnitTextBoxItem("c", Localization.MaterialBaseDescription_ExpSpecificHeat_Specific_heat_capacity, TypeUnit.SpecificHeat);
    }
}
