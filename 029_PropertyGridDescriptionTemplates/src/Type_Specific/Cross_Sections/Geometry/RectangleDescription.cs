/*
 * Holds the property-grid items for a cross-section whose type text is "Rectangle": a type entry
 * under "generalExpander", plus width and height as SmallLength inputs under "geometry" with keys
 * "Width" and "Height", tagged VisibleWhen(false).
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class RectangleDescription : BaseCrossSection
{
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { }) { InternalValue = "Rectangle" };

    [InDataModel("Width")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem width = new("b", TypeUnit.SmallLength);

    [InDataModel("Height")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem height = new("h", TypeUnit.SmallLength);

    /// <summary>
    /// The constructor body is empty, so helper and the possibly null css reach BaseCrossSection
    /// unchanged.
    /// </summary>
    public RectangleDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
