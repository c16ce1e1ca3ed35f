/*
 * Describes the SIA concrete inputs shown under the inherited propertiesSpecific expander. Numeric
 * items are bound to data-model keys through InDataModel and checked by
 * PredefinedPositiveValidator. AggregateType, CementClass and DiagramType are combo boxes whose
 * options are the fields that name them in Parent. Option values come from the imported SIA
 * material enums, except the diagram option, which uses the general ConcDiagramType. A checkbox
 * marked VisibleWhen(false) is also bound to "CalculateDependentValues".
 */
using GALVENO.StructModel.Libraries.Material.SIA;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.SIA;

public class ConcreteDescription : MaterialBaseDescription
{
	#region Properties

	#region propertiesSpecific

	[InDataModel("Fck")]
	[Parent(nameof(propertiesSpecific))]
	[Validate(typeof(PredefinedPositiveValidator))]
	public IdeaUnitTextBoxItem ExpFck = new("f_(ck)", Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days, SyneLin.Common.TypeUnit.Stress);

	/// <summary>
	/// VisibleWhen takes a constant false here, so this checkbox's visibility never depends on
	/// other inputs. It still carries the "CalculateDependentValues" key to the data model.
	/// </summary>
	[InDataModel("CalculateDependentValues")]
    [VisibleWhen(false)]
    [Parent(nameof(propertiesSpecific))]
    public IdeaCheckBoxItem CalculateDependentValues = new(Localization.ConcreteDescription_CalculateDependentValues_Calculate_Dependent_Values, Localization.ConcreteDescription_CalculateDependentValues_Calculate_Dependent_Values);

    /// <summary>
    /// This item is bound to key "Ecm", whereas the IND template binds its E_(cm) item to "E", so
    /// the two standards read different data-model members.
    /// </summary>
    [InDataModel("Ecm")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public IdeaUnitTextBoxItem ExpEcm = new("E_(cm)", Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete, SyneLin.Common.TypeUnit.Stress);
	
    [InDataModel("Fcm")]
	[Parent(nameof(propertiesSpecific))]
    [Validate(typeof(PredefinedPositiveValidator))]
    public IdeaUnitTextBoxItem ExpFcm = new ("f_(cm)", Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength, SyneLin.Common.TypeUnit.Stress);
    
    /// <summary>
    /// The mean tensile strength and the two characteristic quantiles f_(ctk,0,05) and f_(ctk,0,95)
    /// follow here, and each must be positive.
    /// </summary>
    [InDataModel("Fctm")]
	[Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpFctm = new ("f_(ctm)", Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete, SyneLin.Common.TypeUnit.Stress);
    
    [InDataModel("Fctk_0_05")]
	[Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpFctk05 = new ("f_(ctk,0,05)", Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile, SyneLin.Common.TypeUnit.Stress);

    [InDataModel("Fctk_0_95")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpFctk95 = new ("f_(ctk,0,95)", Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile, SyneLin.Common.TypeUnit.Stress);
    
    /// <summary>
    /// From here on, the field names do not match the keys: ExpEpsc2 is bound to "Epsc1d",
    /// ExpEpscu2 to "Epsc2d", ExpEpsc3 to "Nfc" and ExpEpscu3 to "Tck". The InDataModel key, not
    /// the field name, selects the data-model member that is edited.
    /// </summary>
    [InDataModel("Epsc1d")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpEpsc2 = new ("ε_(c1d)", Localization.ConcreteDescription_ExpEpsc2_Design_value_of_concrete_compressive_strain_at_reaching_the_maximum_strength_fcd, SyneLin.Common.TypeUnit.Strain);

    [InDataModel("Epsc2d")]
	[Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpEpscu2 = new ("ε_(c2d)", Localization.ConcreteDescription_ExpEpscu2_Design_value_of_ultimate_compressive_strain_of_concrete, SyneLin.Common.TypeUnit.Strain);
    
    /// <summary>
    /// η_(fc) uses TypeUnit.Coefficient, so it is a unitless factor and not a stress like its
    /// neighbours.
    /// </summary>
    [InDataModel("Nfc")]
	[Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpEpsc3 = new ("η_(fc)", Localization.ConcreteDescription_ExpEpsc3_Conversion_factor_to_account_for_higher_danger_of_brittle_failure_of_high_strength_concrete, SyneLin.Common.TypeUnit.Coefficient);

    [InDataModel("Tck")]
	[Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpEpscu3 = new ("τ_(ck)", Localization.ConcreteDescription_ExpEpscu3_Characteristic_value_of_shear_stress_limit, SyneLin.Common.TypeUnit.Stress);


    /// <summary>
    /// The label comes from Localization rather than a symbol string. The value uses
    /// TypeUnit.Millimeter, which is a length and not a stress.
    /// </summary>
    [InDataModel("StoneDiameter")]
	[Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem ExpAggregateSize = new (Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size, Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size, SyneLin.Common.TypeUnit.Millimeter);
    
    /// <summary>
    /// The options are the three fields below that name AggregateType in Parent, and each passes a
    /// ConcAggregateTypeSIA value. The same localized text serves as both caption and description.
    /// </summary>
    [InDataModel("AggregateType")]
	[Parent(nameof(propertiesSpecific))]
    public IdeaComboBox AggregateType = new (Localization.ConcreteDescription_AggregateType_Aggregate_type, Localization.ConcreteDescription_AggregateType_Aggregate_type, 0);

    [Parent(nameof(AggregateType))]
    public IdeaComboItem AlluvialGravel = new (Localization.ConcreteDescription_AlluvialGravel_AlluvialGravel, ConcAggregateTypeSIA.AlluvialGravel);

    [Parent(nameof(AggregateType))]
    public IdeaComboItem CrushedLimestone = new (Localization.ConcreteDescription_CrushedLimestone_CrushedLimestone, ConcAggregateTypeSIA.CrushedLimestone);

    [Parent(nameof(AggregateType))]
    public IdeaComboItem Micaceous = new (Localization.ConcreteDescription_Micaceous_Micaceous, ConcAggregateTypeSIA.Micaceous);

    [InDataModel("CementClass")]
	[Parent(nameof(propertiesSpecific))]
    public IdeaComboBox CementClass = new (Localization.ConcreteDescription_CementClass_Cement_class, Localization.ConcreteDescription_CementClass_Cement_class, 0);

    /// <summary>
    /// S, R and N use plain, untranslated letters as captions, matching their ConcCementClassSIA
    /// members.
    /// </summary>
    [Parent(nameof(CementClass))]
    public IdeaComboItem S = new ("S", ConcCementClassSIA.S);

    [Parent(nameof(CementClass))]
	public IdeaComboItem R = new ("R", ConcCementClassSIA.R);

    [Parent(nameof(CementClass))]
	public IdeaComboItem N = new ("N", ConcCementClassSIA.N);

    /// <summary>
    /// Only one field, Parabolic, has DiagramType as its Parent, so this list offers a single
    /// stress-strain diagram.
    /// </summary>
    [InDataModel("DiagramType")]
	[Parent(nameof(propertiesSpecific))]
    public IdeaComboBox DiagramType = new (Localization.ConcreteDescription_DiagramType_Diagram_Type, Localization.ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram, 0);

    [Parent(nameof(DiagramType))]
    public IdeaComboItem Parabolic = new (Localization.ConcreteDescription_Parabolic_Parabolic, GALVENO.StructModel.Libraries.Material.ConcDiagramType.ParabolicDiagram);

    #endregion

    #endregion
}
