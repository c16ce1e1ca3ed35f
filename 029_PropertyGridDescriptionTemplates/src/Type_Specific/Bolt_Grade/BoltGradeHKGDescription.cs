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
public class BoltGradeHKGDescription : MaterialBaseDescription
{
	/// <summary>
	/// Bolt grade properties specific data model.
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
	/// Bolt design strength Ps in shear.
	/// </summary>
	[InDataModel("Ps")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem StrengthPs = new IdeaUnitTextBoxItem("p_(s)", Localization.BoltGradeDescription_StrengthPs, TypeUnit.Stress);

	/// <summary>
	/// Bolt design strength Pbb in bearing.
	/// </summary>
	[InDataModel("Pbb")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem StrengthPbb = new IdeaUnitTextBoxItem("p_(bb)", Localization.BoltGradeDescription_StrengthPbb, TypeUnit.Stress);

	/// <summary>
	/// Bolt design strength Pt in tension.
	/// </summary>
	[InDataModel("Pt")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem StrengthPt = new IdeaUnitTextBoxItem("p_(t)", Localization.BoltGradeDescription_StrengthPt, TypeUnit.Stress);

	/// <summary>
	/// The Elongation.
	/// </summary>
	[InDataModel("Elongation")]
	[Validate(typeof(PredefinedPositiveValidator))]
	[Parent("propertiesSpecific")]
	public IdeaUnitTextBoxItem Elongation = new IdeaUnitTextBoxItem(Localization.BoltGradeDescription_Elongation_Elongation, Localization.BoltGradeDescription_Elongation_Minimum_elongation_after_fracture, TypeUnit.Percentage);
}
