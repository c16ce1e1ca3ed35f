/*
 * Describes a cross-section whose shape has no dedicated template. It shows a type label plus two
 * data-model text boxes in the general expander.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.General;

/// <summary>
/// Describes the properties of any shape not declared in IOM.
/// </summary>
public class UnknownDescription : BaseCrossSection
{
    /// <summary>
    /// The type value is the literal "Unknown!".
    /// </summary>
    [Parent("generalExpander")]
    public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
    {
        InternalValue = "Unknown!"
    };

    /// <summary>
    /// These two fields have no VisibleWhen attribute and sit in the general expander, not the
    /// geometry group.
    /// </summary>
    [InDataModel("MPRLName")]
    [Parent("generalExpander")]
    public IdeaTextBoxItem mprl = new IdeaTextBoxItem("MRPL Name");

    [InDataModel("Id")]
    [Parent("generalExpander")]
    public IdeaTextBoxItem Id = new IdeaTextBoxItem("ID");

    public UnknownDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
    {

    }
}
