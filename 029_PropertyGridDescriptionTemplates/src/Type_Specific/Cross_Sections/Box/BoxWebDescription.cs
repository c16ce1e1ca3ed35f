/*
 * Defines the property-grid template for a box-web cross-section, with separate upper and bottom
 * flanges, on top of BaseCrossSectionWithoutMaterial. The constructor hands the helper and the
 * section to the base, then builds every field, since none has an initializer. The expanders and
 * all dimension boxes carry VisibleWhen(false). Each dimension is bound to a data-model name and
 * grouped by a Parent string naming an expander field. The material selector's filter is steel
 * unless the first component's material is concrete.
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
/// Data model for Box Web cross-section.
/// </summary>
public class BoxWebDescription : BaseCrossSectionWithoutMaterial
{
	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaExpanderItem" />
	[VisibleWhen(false)]
	public IdeaExpanderItem uFlange;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaExpanderItem" />
	[VisibleWhen(false)]
	public IdeaExpanderItem bFlange;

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
	[InDataModel("UpperFlangeThickness")]
	[Parent("uFlange")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem upperFlangeThickness;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("UpperFlangeWidth")]
	[Parent("uFlange")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem upperFlangeWidth;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("BottomFlangeThickness")]
	[Parent("bFlange")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem bottomFlangeThickness;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("BottomFlangeWidth")]
	[Parent("bFlange")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem bottomFlangeWidth;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("FlangeDistance")]
	[Parent("bFlange")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem flangeDistance;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem" />
	[InDataModel("WebThickness")]
	[Parent("web")]
	[VisibleWhen(false)]
	public IdeaUnitTextBoxItem webThickness;

	/// <inheritdoc cref="PropertyGrid.Models.PropertyItemModels.IdeaMaterialSelectorItem" />
	[Parent("material")]
	[InDataModel("Material")]
	[Validate(typeof(PredefinedNoValidation))]
	public IdeaMaterialSelectorItem materialSelector;

	/// <inheritdoc cref="PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Box.BoxWebDescription" />
	public BoxWebDescription(MaterialProjectHelper helper, ICrossSection css)
		: base(helper, css)
	{
		// uFlange, bFlange and web must keep these names, because the Parent attributes on the
		// thickness, width and distance fields refer to them as strings.
		uFlange = new IdeaExpanderItem(Localization.Upper_Flange, "");
		bFlange = new IdeaExpanderItem(Localization.Bottom_Flange, "");
		web = new IdeaExpanderItem(Localization.Web, "");
		// The type box is preset with the fixed text "Box Web", which identifies the section kind
		// in the general group.
		type = new IdeaTextBoxItem(Localization.Type)
		{
			InternalValue = "Box Web"
		};
		height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
		// Several boxes share the Thickness or Width label; the upper and bottom flange items are
		// told apart only by their uFlange or bFlange parent.
		upperFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
		upperFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
		bottomFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
		bottomFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
		// flangeDistance, labelled as an inner distance, is grouped under bFlange rather than the
		// web expander.
		flangeDistance = new IdeaUnitTextBoxItem(Localization.Inner_distance, TypeUnit.Length);
		webThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
		// A null Components collection or a null first item yields a null material, which leads to
		// the steel filter below.
		IMaterial material = css.Components?.Items[0]?.Material;
		// Steel is the default. Only a first-component material that implements IMatConcrete
		// switches the filter to concrete; a null material or any other material type keeps steel.
		MaterialType filterType = MaterialType.steel;
		if (material != null && material is IMatConcrete)
		{
			filterType = MaterialType.concrete;
		}
		// The arguments are the label, the type label and the chosen filter, followed by the
		// helper's state, country code, materials and project, in the same order as the box
		// triangle template.
		materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, filterType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
	}
}
