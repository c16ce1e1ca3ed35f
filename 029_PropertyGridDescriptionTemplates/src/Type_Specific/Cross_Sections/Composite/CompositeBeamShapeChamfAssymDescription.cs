/*
 * Describes, for the property grid, an asymmetrical I-shaped cross-section with a composite slab,
 * and DataJoin ties the template to CompositeBeamShapeChamfAssym. Each geometry field sits in the
 * geometry group and is bound by its InDataModel string to one dimension of that shape. phase1 and
 * phase2 bind to the Phase of the first and second components and are grouped under the phase
 * expander. The constructor only creates the items, labelling each dimension with its short symbol
 * and giving all of them a single unit type.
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
    [DataJoin(typeof(CompositeBeamShapeChamfAssym))]
    public class CompositeBeamShapeChamfAssymDescription : BaseCrossSection
    {
        /// <summary>
        /// The only field in generalExpander. It has no InDataModel path, so its text is the one
        /// the constructor sets.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;
        [InDataModel("Bbf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bbf;
        /// <summary>
        /// Hbf keeps its capital letter as a field name. The binding rests on the "Hbf" path and
        /// the visible label is the lower-case "hbf", so the field name affects neither.
        /// </summary>
        [InDataModel("Hbf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem Hbf;
        [InDataModel("Hbfh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbfh;
        [InDataModel("Bw")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw;
        [InDataModel("Bwh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bwh;
        [InDataModel("H2")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h2;
        [InDataModel("Htfh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htfh;
        [InDataModel("Htf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htf;
        [InDataModel("Btfl")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btfl;
        [InDataModel("Btfr")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btfr;
        [InDataModel("Btf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btf;
        [InDataModel("L")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem l;
        [InDataModel("R")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem r;
        [InDataModel("H")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h;
        [InDataModel("Hc")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hc;
        [InDataModel("Bc")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bc;

        /// <summary>
        /// This expander has no attributes of its own. phase1 and phase2 find it through the string
        /// "phase", so this field name and those Parent strings must stay in step.
        /// </summary>
        public IdeaExpanderItem phase;
        /// <summary>
        /// These paths address components by position. The section needs a component at index 0 and
        /// one at index 1 for both entries to bind.
        /// </summary>
        [InDataModel("Components.Items[0].Phase")]
        [Parent("phase")]
        public IdeaUnitTextBoxItem phase1;
        [InDataModel("Components.Items[1].Phase")]
        [Parent("phase")]
        public IdeaUnitTextBoxItem phase2;

        public CompositeBeamShapeChamfAssymDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // The type text is a fixed English string, while its label comes from Localization.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "Asymmetrical I-shaped cross-section with composite slab"
            };

            // Each label is the lower-case form of its InDataModel name; for example, "Btfl" is
            // shown as "btfl". All sixteen geometry entries use the same unit type.
            bbf = new IdeaUnitTextBoxItem("bbf", SyneLin.Common.TypeUnit.kStiffness);
            Hbf = new IdeaUnitTextBoxItem("hbf", SyneLin.Common.TypeUnit.kStiffness);
            hbfh = new IdeaUnitTextBoxItem("hbfh", SyneLin.Common.TypeUnit.kStiffness);
            bw = new IdeaUnitTextBoxItem("bw", SyneLin.Common.TypeUnit.kStiffness);
            bwh = new IdeaUnitTextBoxItem("bwh", SyneLin.Common.TypeUnit.kStiffness);
            h2 = new IdeaUnitTextBoxItem("h2", SyneLin.Common.TypeUnit.kStiffness);
            htfh = new IdeaUnitTextBoxItem("htfh", SyneLin.Common.TypeUnit.kStiffness);
            htf = new IdeaUnitTextBoxItem("htf", SyneLin.Common.TypeUnit.kStiffness);
            btfl = new IdeaUnitTextBoxItem("btfl", SyneLin.Common.TypeUnit.kStiffness);
            btfr = new IdeaUnitTextBoxItem("btfr", SyneLin.Common.TypeUnit.kStiffness);
            btf = new IdeaUnitTextBoxItem("btf", SyneLin.Common.TypeUnit.kStiffness);
            l = new IdeaUnitTextBoxItem("l", SyneLin.Common.TypeUnit.kStiffness);
            r = new IdeaUnitTextBoxItem("r", SyneLin.Common.TypeUnit.kStiffness);
            h = new IdeaUnitTextBoxItem("h", SyneLin.Common.TypeUnit.kStiffness);
            hc = new IdeaUnitTextBoxItem("hc", SyneLin.Common.TypeUnit.kStiffness);
            bc = new IdeaUnitTextBoxItem("bc", SyneLin.Common.TypeUnit.kStiffness);

            // The expander gets a localized title and an empty second argument. Its children are
            // labelled by component position: Component-1 for Items[0] and Component-2 for
            // Items[1].
            phase = new IdeaExpanderItem(Localization.Phase, string.Empty);
            // The phase entries use the same unit type as the geometry entries.
            phase1 = new IdeaUnitTextBoxItem("Component-1", SyneLin.Common.TypeUnit.kStiffness);
            phase2 = new IdeaUnitTextBoxItem("Component-2", SyneLin.Common.TypeUnit.kStiffness);
        }
    }
}
