/*
 * Holds the property-grid items for a cross-section whose type text is "Slab on trapezoidal steel
 * sheet - negative", with the same six SmallLength "geometry" inputs, keys and labels as
 * RectOnTrapezoidSheetDescription, each tagged VisibleWhen(false).
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class RectOnTrapezoidSheetNegDescription : BaseCrossSection
{
    /// <summary>
    /// Only this InternalValue tells the two slab classes apart, so a change to the shared geometry
    /// keys must be made in both classes to keep them alike.
    /// </summary>
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { })
    { InternalValue = "Slab on trapezoidal steel sheet - negative" };
    
    [InDataModel("Width")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem width = new("bw", TypeUnit.SmallLength);

    [InDataModel("Height")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem height = new("h", TypeUnit.SmallLength);

    [InDataModel("SheetHeight")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sheetHeight = new("sh", TypeUnit.SmallLength);

    [InDataModel("SheetWidthA")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sheetWidthA = new("sw,A", TypeUnit.SmallLength);

    [InDataModel("SheetWidthB")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sheetWidthB = new("sw,B", TypeUnit.SmallLength);

    [InDataModel("SheetWidthBTot")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sheetWidthBTot = new("sw,Btot", TypeUnit.SmallLength);

    /// <summary>
    /// Field initializers run before this base call, so all seven items already exist when
    /// BaseCrossSection receives helper and the possibly null css.
    /// </summary>
    public RectOnTrapezoidSheetNegDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
