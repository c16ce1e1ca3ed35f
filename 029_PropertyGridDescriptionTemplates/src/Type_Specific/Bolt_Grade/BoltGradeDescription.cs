using SyneLin.Common;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Bolt_Grade;

/// <summary>
/// Defines an <see cref="T:PropertyGrid.DescriptionTemplates.Base_Templates.BaseDescription" /> data object which specifies visibility, data type,
/// input parameters and validation methods for each property item.
/// </summary>
public class BoltGradeDescription : MaterialBaseDescription
{
	/// <summary>
	/// Bolt grade properties specific data model .
	/// </summary>
	public IdeaExpanderItem propertiesSpecific = new IdeaExpanderItem(Localization.BoltGradeDescription_propertiesSpecific_Properties_specific_to_Bolt_Assembly, "");

	/// <summary>
	/// Yield strength of bolt.
	/// </summary>
	[InDataModel("fyb")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem StrengthFyb = new IdeaUnitTextBoxItem("f_(yb)", Localization.BoltGradeDescription_StrengthFyb_Yield_strength, TypeUnit.Stress);

	/// <summary>
	/// Ultimate tensile strength of bolt.
	/// </summary>
	[InDataModel("fub")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem StrengthFub = new IdeaUnitTextBoxItem("f_(ub)", Localization.BoltGradeDescription_StrengthFub_Ultimate_tensile_strength, TypeUnit.Stress);

	/// <summary>
	/// The Elongation.
	/// </summary>
	[InDataModel("Elongation")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem Elongation = new IdeaUnitTextBoxItem(Localization.BoltGradeDescription_Elongation_Elongation, Localization.BoltGradeDescription_Elongation_Minimum_elongation_after_fracture, TypeUnit.Percentage);
}
