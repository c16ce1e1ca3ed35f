/*
 * Describes the property-grid items for a bolt assembly. Each editable value is one field, bound
 * to a data-model property by its InDataModel name and checked by the validator types in its
 * Validate attributes. Parent strings place the items under three expander fields declared here
 * (boltSpecific, nutSpecific, washerSpecific), or place the material selector under
 * "generalExpander". Because Parent and MaxValue refer to fields by their names, renaming a field
 * means updating every string that points to it. Most items are built in field initializers; only
 * the material selector is built in the constructor, because it needs the helper.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;
using SyneLin.WsLibCssService;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Bolt_Assembly;

/// <summary>
/// Defines an <see cref="T:PropertyGrid.DescriptionTemplates.Base_Templates.BaseDescription" /> data object which specifies visibility, data type,
/// input parameters and validation methods for each property item.
/// </summary>
public class BoltAssemblyDescription : BaseDescription
{
	/// <summary>
	/// Material property data model.
	/// </summary>
	[Parent("generalExpander")]
	[InDataModel("BoltGrade")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaMaterialSelectorItem materialSelector;

	/// <summary>
	/// Properties specific data model.
	/// </summary>
	public IdeaExpanderItem boltSpecific = new IdeaExpanderItem(Localization.BoltAssemblyDescription_boltSpecific_Properties_specific_for_Bolt, "");

	/// <summary>
	/// The Diameter.
	/// </summary>
	[InDataModel("Diameter")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedAttributesValidator))]
	[Validate(typeof(PredefinedPositiveValidator))]
	[MaxValue(nameof(HeadDiameter))]
	public IdeaUnitTextBoxItem Diameter = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_Diameter_Diameter, TypeUnit.Length);

	/// <summary>
	/// The Borehole.
	/// </summary>
	[InDataModel("Borehole")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaUnitTextBoxItem Borehole = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_Borehole_Hole_for_bolt, TypeUnit.Length);

	/// <summary>
	/// The HeadDiameter.
	/// </summary>
	[InDataModel("HeadDiameter")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaUnitTextBoxItem HeadDiameter = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_HeadDiameter_Head_diameter, TypeUnit.Length);

	/// <summary>
	/// The DiagonalHeadDiameter.
	/// </summary>
	[InDataModel("DiagonalHeadDiameter")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaUnitTextBoxItem DiagonalHeadDiameter = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_DiagonalHeadDiameter_Head_diagonal_diameter, TypeUnit.Length);

	/// <summary>
	/// The HeadHeight.
	/// </summary>
	[InDataModel("HeadHeight")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedPositiveValidator))]
	public IdeaUnitTextBoxItem HeadHeight = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_HeadHeight_Head_height, TypeUnit.Length);

	/// <summary>
	/// The GrossArea.
	/// </summary>
	[InDataModel("GrossArea")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaUnitTextBoxItem GrossArea = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_GrossArea_Gross_Cross_section_area, TypeUnit.Area);

	/// <summary>
	/// The TensileStressArea.
	/// </summary>
	[InDataModel("TensileStressArea")]
	[Parent("boltSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaUnitTextBoxItem TensileStressArea = new IdeaUnitTextBoxItem(Localization.BoltAssemblyDescription_TensileStressArea_Tensile_stress_area, TypeUnit.Area);

	/// <summary>
	/// Properties specific data model.
	/// </summary>
	public IdeaExpanderItem nutSpecific = new IdeaExpanderItem(Localization.BoltAssemblyDescription_nutSpecific_Properties_specific_for_Nut, "");

	/// <summary>
	/// The NutThickness.
	/// </summary>
	[InDataModel("NutThickness")]
	[Parent("nutSpecific")]
	[Validate(typeof(PredefinedPositiveValidator))]
	public IdeaUnitTextBoxItem NutThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);

	/// <summary>
	/// Properties specific data model.
	/// </summary>
	public IdeaExpanderItem washerSpecific = new IdeaExpanderItem(Localization.BoltAssemblyDescription_washerSpecific_Properties_specific_for_Washer, "");

	/// <summary>
	/// The WasherThickness.
	/// </summary>
	[InDataModel("WasherThickness")]
	[Parent("washerSpecific")]
	[Validate(typeof(PredefinedPositiveValidator))]
	public IdeaUnitTextBoxItem WasherThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);

	/// <summary>
	/// The WasherAtHead.
	/// </summary>
	[InDataModel("WasherAtHead")]
	[Parent("washerSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaCheckBoxItem WasherAtHead = new IdeaCheckBoxItem(Localization.BoltAssemblyDescription_WasherAtHead_At_the_head);

	/// <summary>
	/// The WasherAtNut.
	/// </summary>
	[InDataModel("WasherAtNut")]
	[Parent("washerSpecific")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaCheckBoxItem WasherAtNut = new IdeaCheckBoxItem(Localization.BoltAssemblyDescription_WasherAtNut_At_the_nut);

	/// <inheritdoc cref="PropertyGrid.DescriptionTemplates.Type_Specific.Bolt_Assembly.BoltAssemblyDescription" />
	public BoltAssemblyDescription(MaterialProjectHelper helper)
	{
		// C# runs the field initializers before this body, so every other item already exists
		// here; materialSelector stays null until this line. The helper must be non-null, since
		// its State, CountryCode, Materials and IdeaProject are read directly. The filter is
		// always MaterialType.bolt. This overload takes the label and then the state before the
		// filter, unlike the cross-section templates, which pass a label, a type label and then
		// the filter before the state. Swapping arguments between the two call shapes would not
		// match.
		materialSelector = new IdeaMaterialSelectorItem(Localization.BoltAssemblyDescription_BoltAssemblyDescription_Bolt_grade, helper.State, MaterialType.bolt, helper.CountryCode, helper.Materials, helper.IdeaProject);
	}
}
