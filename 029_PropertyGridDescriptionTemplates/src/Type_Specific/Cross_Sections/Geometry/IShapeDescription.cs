/*
 * Holds the property-grid items for a cross-section whose type text is "I Shape": a type entry
 * under "generalExpander" and five SmallLength inputs under "geometry", each tagged with a
 * data-model key and VisibleWhen(false).
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class IShapeDescription : BaseCrossSection
{
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { }) { InternalValue = "I Shape" };

    [InDataModel("H")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem h = new("h", TypeUnit.SmallLength);

    /// <summary>
    /// The field name, its label and its key all differ here (b, "btf", "Bh"), as they do for s and
    /// ts below, so renaming one leaves the other two unchanged.
    /// </summary>
    [InDataModel("Bh")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem b = new("btf", TypeUnit.SmallLength);

    [InDataModel("Bs")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem s = new("bbf", TypeUnit.SmallLength);

    [InDataModel("Ts")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem ts = new("hbf", TypeUnit.SmallLength);

    [InDataModel("Tw")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem tw = new("bw", TypeUnit.SmallLength);

    /// <summary>
    /// Field initializers run before the base constructor, so every item exists by the time
    /// BaseCrossSection receives helper and css, which may be null.
    /// </summary>
    public IShapeDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
