/*
 * Holds the property-grid items for a cross-section whose type text is "L Shape": a type entry
 * under "generalExpander" and four SmallLength inputs under "geometry", each with a data-model key
 * and VisibleWhen(false); the constructor adds nothing to what BaseCrossSection does.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class LShapeDescription : BaseCrossSection
{
    /// <summary>
    /// This InternalValue is the only thing that sets this class apart from LShapeRevDescription,
    /// whose fields, keys and labels are otherwise identical.
    /// </summary>
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { }) { InternalValue = "L Shape" };

    [InDataModel("H")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem h = new("h", TypeUnit.SmallLength);

    [InDataModel("B")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem b = new("b", TypeUnit.SmallLength);

    [InDataModel("Th")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem th = new("hf", TypeUnit.SmallLength);

    [InDataModel("Sh")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sh = new("bw", TypeUnit.SmallLength);

    public LShapeDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
