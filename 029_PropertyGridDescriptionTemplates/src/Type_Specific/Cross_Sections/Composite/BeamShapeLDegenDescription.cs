/*
 * Declares the property-grid template for a degenerate L cross-section. It has a type label plus
 * six Section_Size text boxes in the geometry group, each keyed to a data-model member. Unlike the
 * box templates, none of these geometry fields carries a VisibleWhen attribute.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    /// <summary>
    /// Describes the properties of a degenerate L Shape.
    /// </summary>
    public class BeamShapeLDegenDescription : BaseCrossSection
    {
        /// <summary>
        /// The value "Cross-section" is a fixed literal. It is more generic than the "Hollow
        /// cross-section" used by the box templates.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
        { InternalValue = "Cross-section" };

        /// <summary>
        /// These fields have no VisibleWhen(browsable: false), which distinguishes them from the
        /// box and Z templates.
        /// </summary>
        [InDataModel("Bw")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw = new IdeaUnitTextBoxItem("bw", TypeUnit.Section_Size);

        [InDataModel("H")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h = new IdeaUnitTextBoxItem("h", TypeUnit.Section_Size);

        [InDataModel("H2")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h2 = new IdeaUnitTextBoxItem("h2", TypeUnit.Section_Size);

        [InDataModel("Bw2")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw2 = new IdeaUnitTextBoxItem("bw2", TypeUnit.Section_Size);

        [InDataModel("Bw3")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw3 = new IdeaUnitTextBoxItem("bw3", TypeUnit.Section_Size);

        /// <summary>
        /// The field bla uses key "Bla", which does not appear in any other template here.
        /// </summary>
        [InDataModel("Bla")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bla = new IdeaUnitTextBoxItem("bla", TypeUnit.Section_Size);

        public BeamShapeLDegenDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {

        }
    }
}
