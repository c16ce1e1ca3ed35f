/*
 * Defines the property-grid template for a box triangle cross-section on top of
 * BaseCrossSectionWithoutMaterial. The constructor passes the helper and the section to the base
 * first, then builds the items, because every field here is declared without an initializer. The
 * flange and web expanders and all geometry boxes carry VisibleWhen(false). A material selector is
 * filtered by the kind of material found on the section's first component.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Box;

/// <summary>
/// Data model for Box Triangle cross-section.
/// </summary>
public class BoxTriangleDescription : BaseCrossSectionWithoutMaterial
{
	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaExpanderItem" />
	[VisibleWhen(false)]
	public IdeaExpanderItem flange;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaExpanderItem" />
	[VisibleWhen(false)]
	public IdeaExpanderItem web;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaTextBoxItem" />
	[Parent("generalExpander")]
	public IdeaTextBoxItem type;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("Height")]
	[Parent("geometry")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem height;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("Width")]
	[Parent("geometry")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem width;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("FlangeThickness")]
	[Parent("flange")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem flangeThickness;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("WebThickness")]
	[Parent("web")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem webThickness;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("WebDistance")]
	[Parent("web")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem webDistance;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaMaterialSelectorItem" />
	[Parent("material")]
	[InDataModel("Material")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaMaterialSelectorItem materialSelector;

	/// <inheritdoc cref="PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Box.BoxTriangleDescription" />
	public BoxTriangleDescription(MaterialProjectHelper helper, ICrossSection css)
		: base(helper, css)
	{
		// These field names are the targets of the Parent("flange") and Parent("web") strings on
		// the thickness fields, so the names must stay in step.
		flange = new IdeaExpanderItem(Localization.Flange, "");
		web = new IdeaExpanderItem(Localization.Web, "");
		// The type box is preset with the fixed text "Box Triangle" instead of a value read from
		// the section.
		type = new IdeaTextBoxItem(Localization.Type)
		{
			InternalValue = "Box Triangle"
		};
		height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
		width = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
		// flangeThickness and webThickness share the Thickness label; only their parent expanders
		// tell them apart in the grid.
		flangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
		webThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
		webDistance = new IdeaUnitTextBoxItem(Localization.Inner_distance, TypeUnit.Length);
		// The null-conditional operators give a null material when Components or the first item is
		// null, and that case falls through to steel.
		IMaterial material = css.Components?.Items[0]?.Material;
		// Steel is the default filter. For example, a concrete first component gives a concrete
		// filter, while a null material or any non-concrete material keeps steel.
		MaterialType filterType = MaterialType.steel;
		if (material != null && material is IMatConcrete)
		{
			filterType = MaterialType.concrete;
		}
		// The arguments are the label, the type label and the filter, followed by the helper's
		// state, country code, materials and project.
		materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, filterType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
	}
}
