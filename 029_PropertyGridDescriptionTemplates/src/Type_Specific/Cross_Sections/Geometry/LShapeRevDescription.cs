/*
 * Holds the property-grid items for a cross-section whose type text is "L Shape rev", with the
 * same four "geometry" inputs as LShapeDescription (keys "H", "B", "Th" and "Sh"); the constructor
 * only passes helper and the nullable css to BaseCrossSection.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;

public class LShapeRevDescription : BaseCrossSection
{
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new(Localization.Type, new IdeaTextBoxItem[] { }) { InternalValue = "L Shape rev" };

    [InDataModel("H")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem h = new("h", TypeUnit.SmallLength);

    [InDataModel("B")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem b = new("b", TypeUnit.SmallLength);

    /// <summary>
    /// The labels "hf" and "bw" do not match their keys "Th" and "Sh", so searching by key will not
    /// find the label text.
    /// </summary>
    [InDataModel("Th")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem th = new("hf", TypeUnit.SmallLength);

    [InDataModel("Sh")]
    [Parent("geometry")]
    [VisibleWhen(false)]
    public IdeaUnitTextBoxItem sh = new("bw", TypeUnit.SmallLength);

    public LShapeRevDescription(MaterialProjectHelper helper, ICrossSection? css) : base(helper, css)
    {
    }
}
