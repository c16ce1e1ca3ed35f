/*
 * Describes, for the property grid, an I-shaped cross-section with a composite slab, bound by
 * DataJoin to CompositeBeamShapeChamf. Thirteen dimension fields sit in the geometry group, each
 * bound through its InDataModel string to the matching property. Two phase fields in a phase
 * expander bind to the Phase of the first two components. The constructor creates every item with
 * its short dimension symbol as the label and one shared unit type, and gives the type field a
 * fixed descriptive text.
 */
using System;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using SyneLin.WsLibCssService;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    [DataJoin(typeof(CompositeBeamShapeChamf))]
    public class CompositeBeamShapeChamfDescription : BaseCrossSection
    {
        /// <summary>
        /// The only generalExpander entry. It carries no InDataModel, so its content is just the
        /// constructor's text.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;
        /// <summary>
        /// The binding uses the attribute string ("Bbf"), not the field name, so renaming the field
        /// keeps the path.
        /// </summary>
        [InDataModel("Bbf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bbf;
        [InDataModel("Hbf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbf;
        [InDataModel("Hbfh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbfh;
        [InDataModel("Bw")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw;
        [InDataModel("Bwh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bwh;
        [InDataModel("H")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h;
        [InDataModel("H2")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h2;
        [InDataModel("Htfh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htfh;
        [InDataModel("Htf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htf;
        [InDataModel("Btf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btf;
        [InDataModel("L")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem l;
        [InDataModel("R")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem r;
        [InDataModel("Bc")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bc;

        /// <summary>
        /// This is an unattributed expander that phase1 and phase2 reference by the name "phase",
        /// so that string and this field name must match.
        /// </summary>
        public IdeaExpanderItem phase;
        /// <summary>
        /// These are positional paths. The section must hold components at indexes 0 and 1 for both
        /// phase entries to bind.
        /// </summary>
        [InDataModel("Components.Items[0].Phase")]
        [Parent("phase")]
        public IdeaUnitTextBoxItem phase1;
        [InDataModel("Components.Items[1].Phase")]
        [Parent("phase")]
        public IdeaUnitTextBoxItem phase2;

        public CompositeBeamShapeChamfDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // The type text is a literal English string rather than a Localization entry.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "I-shaped cross-section with composite slab"
            };

            // Labels are the lower-case forms of the bound names; for example, "Htfh" appears as
            // "htfh". All thirteen geometry items share one unit type.
            bbf = new IdeaUnitTextBoxItem("bbf", SyneLin.Common.TypeUnit.kStiffness);
            hbf = new IdeaUnitTextBoxItem("hbf", SyneLin.Common.TypeUnit.kStiffness);
            hbfh = new IdeaUnitTextBoxItem("hbfh", SyneLin.Common.TypeUnit.kStiffness);
            bw = new IdeaUnitTextBoxItem("bw", SyneLin.Common.TypeUnit.kStiffness);
            bwh = new IdeaUnitTextBoxItem("bwh", SyneLin.Common.TypeUnit.kStiffness);
            h = new IdeaUnitTextBoxItem("h", SyneLin.Common.TypeUnit.kStiffness);
            h2 = new IdeaUnitTextBoxItem("h2", SyneLin.Common.TypeUnit.kStiffness);
            htfh = new IdeaUnitTextBoxItem("htfh", SyneLin.Common.TypeUnit.kStiffness);
            htf = new IdeaUnitTextBoxItem("htf", SyneLin.Common.TypeUnit.kStiffness);
            btf = new IdeaUnitTextBoxItem("btf", SyneLin.Common.TypeUnit.kStiffness);
            l = new IdeaUnitTextBoxItem("l", SyneLin.Common.TypeUnit.kStiffness);
            r = new IdeaUnitTextBoxItem("r", SyneLin.Common.TypeUnit.kStiffness);
            bc = new IdeaUnitTextBoxItem("bc", SyneLin.Common.TypeUnit.kStiffness);

            // The phase entries are labelled by position, Component-1 for Items[0] and Component-2
            // for Items[1], and use the same unit type as the geometry.
            phase = new IdeaExpanderItem(Localization.Phase, string.Empty);
            phase1 = new IdeaUnitTextBoxItem("Component-1", SyneLin.Common.TypeUnit.kStiffness);
            phase2 = new IdeaUnitTextBoxItem("Component-2", SyneLin.Common.TypeUnit.kStiffness);
        }
    }
}
