/*
 * Declares the property-grid template for a Z cross-section. It has a fixed type label and six
 * Section_Size text boxes in the geometry group, each tagged with its InDataModel key and declared
 * with VisibleWhen(browsable: false). The constructor forwards its arguments to BaseCrossSection
 * and does nothing else.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

/// <summary>
/// Describes the properties of a Z Shape.
/// </summary>
public class ZShapeDescription : BaseCrossSection
{
    /// <summary>
    /// "Z Shape" is a hard-coded literal, and the label comes from Localization.Type.
    /// </summary>
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
    {
        InternalValue = "Z Shape"
    };

    /// <summary>
    /// The h field is the only height here. The remaining fields are widths (bt, bb, bw) and
    /// thicknesses (tt, tb), all using Section_Size.
    /// </summary>
    [InDataModel("H")]
    [Parent("geometry")]
    [VisibleWhen(browsable: false)]
    public IdeaUnitTextBoxItem h = new IdeaUnitTextBoxItem("h", TypeUnit.Section_Size);

    [InDataModel("Bt")]
    [Parent("geometry")]
    [VisibleWhen(browsable: false)]
    public IdeaUnitTextBoxItem bt = new IdeaUnitTextBoxItem("bt", TypeUnit.Section_Size);

    [InDataModel("Bb")]
    [Parent("geometry")]
    [VisibleWhen(browsable: false)]
    public IdeaUnitTextBoxItem bb = new IdeaUnitTextBoxItem("bb", TypeUnit.Section_Size);

    [InDataModel("Bw")]
    [Parent("geometry")]
    [VisibleWhen(browsable: false)]
    public IdeaUnitTextBoxItem bw = new IdeaUnitTextBoxItem("bw", TypeUnit.Section_Size);

    /// <summary>
    /// The tt and tb boxes use the same pattern: a capitalised key, a lowercase label, the geometry
    /// parent and browsable: false.
    /// </summary>
    [InDataModel("Tt")]
    [Parent("geometry")]
    [VisibleWhen(browsable: false)]
    public IdeaUnitTextBoxItem tt = new IdeaUnitTextBoxItem("tt", TypeUnit.Section_Size);

    [InDataModel("Tb")]
    [Parent("geometry")]
    [VisibleWhen(browsable: false)]
    public IdeaUnitTextBoxItem tb = new IdeaUnitTextBoxItem("tb", TypeUnit.Section_Size);

    /// <summary>
    /// The constructor calls the base constructor with helper and css unchanged, and its body is
    /// empty.
    /// </summary>
    public ZShapeDescription(MaterialProjectHelper helper, ICrossSection css)
        : base(helper, css)
    {
    }
}
