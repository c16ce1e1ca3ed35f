/*
 * Declares a property-grid template for a hollow box cross-section with the same members as
 * BeamShapeBox1Description. That means a fixed type label in the general expander and twelve
 * hidden Section_Size text boxes in the geometry group, each keyed to a data-model member by
 * InDataModel. All work beyond these declarations is left to BaseCrossSection, which receives the
 * constructor arguments as they are.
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
    /// Describes the properties of a Box Shape.
    /// </summary>
    public class BeamShapeBoxDescription : BaseCrossSection
    {
        /// <summary>
        /// The value "Hollow cross-section" is a hard-coded literal, not a Localization entry. Only
        /// the label is localized here.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
        { InternalValue = "Hollow cross-section" };

        /// <summary>
        /// The InDataModel key "Bw" is capitalised, while the label "bw" is lowercase. Both are
        /// plain strings, so a typo in either is not caught at compile time.
        /// </summary>
        [InDataModel("Bw")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem bw = new IdeaUnitTextBoxItem("bw", TypeUnit.Section_Size);

        /// <summary>
        /// The bw2 and bw3 fields extend the width set in the same way. Each one pairs key BwN with
        /// label bwN.
        /// </summary>
        [InDataModel("Bw2")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem bw2 = new IdeaUnitTextBoxItem("bw2", TypeUnit.Section_Size);

        [InDataModel("Bw3")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem bw3 = new IdeaUnitTextBoxItem("bw3", TypeUnit.Section_Size);

        [InDataModel("H")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem h = new IdeaUnitTextBoxItem("h", TypeUnit.Section_Size);

        [InDataModel("H2")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem h2 = new IdeaUnitTextBoxItem("h2", TypeUnit.Section_Size);

        [InDataModel("C")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem c = new IdeaUnitTextBoxItem("c", TypeUnit.Section_Size);

        [InDataModel("C2")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem c2 = new IdeaUnitTextBoxItem("c2", TypeUnit.Section_Size);

        [InDataModel("Bc")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem bc = new IdeaUnitTextBoxItem("bc", TypeUnit.Section_Size);

        /// <summary>
        /// The htf, hf and hf2 boxes keep the same attribute triple as the other geometry fields:
        /// key, geometry parent and browsable: false.
        /// </summary>
        [InDataModel("Htf")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem htf = new IdeaUnitTextBoxItem("htf", TypeUnit.Section_Size);

        [InDataModel("Hf")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem hf = new IdeaUnitTextBoxItem("hf", TypeUnit.Section_Size);

        [InDataModel("Hf2")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem hf2 = new IdeaUnitTextBoxItem("hf2", TypeUnit.Section_Size);

        [InDataModel("O")]
        [Parent("geometry")]
        [VisibleWhen(browsable: false)]
        public IdeaUnitTextBoxItem o = new IdeaUnitTextBoxItem("o", TypeUnit.Section_Size);

        /// <summary>
        /// The constructor passes helper and css straight to the base class. It has an empty body.
        /// </summary>
        public BeamShapeBoxDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {

        }
    }
}
