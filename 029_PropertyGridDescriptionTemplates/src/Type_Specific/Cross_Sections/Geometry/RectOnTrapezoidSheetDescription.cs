/*
 * Holds the property-grid items for a cross-section whose type text is "Slab on trapezoidal steel
 * sheet": a type entry under "generalExpander" and six SmallLength inputs under "geometry", two
 * keyed Width and Height and four with Sheet-prefixed keys, each tagged VisibleWhen(false). The
 * constructor only forwards to BaseCrossSection.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class RectOnTrapezoidSheetDescription : BaseCrossSection
{
    /// <summary>
    /// This text is the only difference from RectOnTrapezoidSheetNegDescription, which declares the
    /// same six keys and labels.
    /// </summary>
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { })
    { InternalValue = "Slab on trapezoidal steel sheet" };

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

    /// <summary>
    /// The labels keep the comma form "sw,A", "sw,B" and "sw,Btot" as literal text, while the
    /// matching keys contain no comma.
    /// </summary>
    [InDataModel("SheetWidthBTot")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sheetWidthBTot = new("sw,Btot", TypeUnit.SmallLength);

    public RectOnTrapezoidSheetDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
