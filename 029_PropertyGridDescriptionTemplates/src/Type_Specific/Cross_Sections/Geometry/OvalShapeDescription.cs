/*
 * Holds the property-grid items for a cross-section whose type text is "Oval": width and height as
 * SmallLength inputs and alfa as an Angle input under "geometry", all tagged VisibleWhen(false),
 * plus a type entry under "generalExpander".
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class OvalShapeDescription : BaseCrossSection
{
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { }) { InternalValue = "Oval" };

    /// <summary>
    /// Width is labelled "b" and height "h", which are the same labels RectangleDescription uses
    /// for its Width and Height keys.
    /// </summary>
    [InDataModel("Width")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem width = new("b", TypeUnit.SmallLength);

    [InDataModel("Height")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem height = new("h", TypeUnit.SmallLength);

    [InDataModel("ArcDiscrAngle")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem alfa = new("α", TypeUnit.Angle);

    public OvalShapeDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
