/*
 * Holds the property-grid items for a cross-section whose type text is "ROShape": a type entry
 * under "generalExpander" and six SmallLength inputs under "geometry" with keys "H", "B", "Tl",
 * "Tr", "Tt" and "Tb", each tagged VisibleWhen(false); the constructor only forwards to
 * BaseCrossSection.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class Rectangle2DHollowDescription : BaseCrossSection
{
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { })
        { InternalValue = "ROShape" };

    [InDataModel("H")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem height = new("h", TypeUnit.SmallLength);

    [InDataModel("B")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem bt = new("b", TypeUnit.SmallLength);

    /// <summary>
    /// The field names bt, bb and bw do not follow their keys ("B", "Tl", "Tr") or their labels
    /// ("b", "tl", "tr"); the key and label, not the field name, tell which value an item carries.
    /// </summary>
    [InDataModel("Tl")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem bb = new("tl", TypeUnit.SmallLength);

    [InDataModel("Tr")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem bw = new("tr", TypeUnit.SmallLength);

    [InDataModel("Tt")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem tt = new("tt", TypeUnit.SmallLength);

    [InDataModel("Tb")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem tb = new("tb", TypeUnit.SmallLength);

    public Rectangle2DHollowDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
