/*
 * Holds the property-grid items for a cross-section whose type text is "O Shape": a type entry
 * under "generalExpander" and two "geometry" inputs, a SmallLength diameter and an Angle-unit
 * alfa, both tagged VisibleWhen(false).
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class OShapeDescription : BaseCrossSection
{
    [Parent("generalExpander")]
    public IdeaTextBoxItem type =
        new(Localization.Type, new IdeaTextBoxItem[] { }) { InternalValue = "O Shape" };

    [InDataModel("Diameter")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem diameter = new("d", TypeUnit.SmallLength);

    /// <summary>
    /// This is the only input here that uses TypeUnit.Angle; OvalShapeDescription tags its own alfa
    /// with the same "ArcDiscrAngle" key.
    /// </summary>
    [InDataModel("ArcDiscrAngle")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem alfa = new("α", TypeUnit.Angle);

    public OShapeDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
