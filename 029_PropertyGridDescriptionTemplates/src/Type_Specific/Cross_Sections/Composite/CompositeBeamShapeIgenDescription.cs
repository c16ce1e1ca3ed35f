/*
 * Describes, for the property grid, an I-shaped cross-section with a composite slab, tied by
 * DataJoin to CompositeBeamShapeIgen. Twelve dimension fields are grouped under geometry, and each
 * is bound by its InDataModel string to a property of that shape. A phase expander holds two
 * fields bound to the Phase of the first and second components. The constructor only instantiates
 * the items, labelling each with the lower-case dimension symbol and giving all of them one unit
 * type.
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
    [DataJoin(typeof(CompositeBeamShapeIgen))]
    public class CompositeBeamShapeIgenDescription : BaseCrossSection
    {
        /// <summary>
        /// Sits alone in generalExpander and has no binding path, so it shows only the text
        /// assigned in the constructor.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;
        /// <summary>
        /// The InDataModel string, not the field name, selects the bound property, so field renames
        /// leave bindings intact.
        /// </summary>
        [InDataModel("Bbf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bbf;
        [InDataModel("Bw")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw;
        [InDataModel("Hbf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbf;
        [InDataModel("Hbfh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbfh;
        [InDataModel("H2")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h2;
        [InDataModel("Htfh")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htfh;
        [InDataModel("Btf")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btf;
        [InDataModel("H")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h;
        [InDataModel("Hc")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hc;
        [InDataModel("Bc")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bc;
        [InDataModel("L")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem l;
        [InDataModel("R")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem r;

        /// <summary>
        /// Carries no attributes. phase1 and phase2 point to it with Parent("phase"), so the field
        /// name must keep matching that string.
        /// </summary>
        public IdeaExpanderItem phase;
        /// <summary>
        /// Components are addressed by index, so both entries bind only when the section has
        /// components at positions 0 and 1.
        /// </summary>
        [InDataModel("Components.Items[0].Phase")]
        [Parent("phase")]
        public IdeaUnitTextBoxItem phase1;
        [InDataModel("Components.Items[1].Phase")]
        [Parent("phase")]
        public IdeaUnitTextBoxItem phase2;

        public CompositeBeamShapeIgenDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // The type text is fixed English text; only its label is localized.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "I-shaped cross-section with composite slab"
            };

            // Labels mirror the bound names in lower case; for example, "Hc" is shown as "hc". All
            // twelve geometry entries share one unit type.
            bbf = new IdeaUnitTextBoxItem("bbf", SyneLin.Common.TypeUnit.kStiffness);
            bw = new IdeaUnitTextBoxItem("bw", SyneLin.Common.TypeUnit.kStiffness);
            hbf = new IdeaUnitTextBoxItem("hbf", SyneLin.Common.TypeUnit.kStiffness);
            hbfh = new IdeaUnitTextBoxItem("hbfh", SyneLin.Common.TypeUnit.kStiffness);
            h2 = new IdeaUnitTextBoxItem("h2", SyneLin.Common.TypeUnit.kStiffness);
            htfh = new IdeaUnitTextBoxItem("htfh", SyneLin.Common.TypeUnit.kStiffness);
            btf = new IdeaUnitTextBoxItem("btf", SyneLin.Common.TypeUnit.kStiffness);
            h = new IdeaUnitTextBoxItem("h", SyneLin.Common.TypeUnit.kStiffness);
            hc = new IdeaUnitTextBoxItem("hc", SyneLin.Common.TypeUnit.kStiffness);
            bc = new IdeaUnitTextBoxItem("bc", SyneLin.Common.TypeUnit.kStiffness);
            l = new IdeaUnitTextBoxItem("l", SyneLin.Common.TypeUnit.kStiffness);
            r = new IdeaUnitTextBoxItem("r", SyneLin.Common.TypeUnit.kStiffness);

            // The expander has a localized title and an empty second argument. Its children are
            // labelled Component-1 and Component-2 after the component index they bind to, and use
            // the geometry unit type.
            phase = new IdeaExpanderItem(Localization.Phase, string.Empty);
            phase1 = new IdeaUnitTextBoxItem("Component-1", SyneLin.Common.TypeUnit.kStiffness);
            phase2 = new IdeaUnitTextBoxItem("Component-2", SyneLin.Common.TypeUnit.kStiffness);
        }
    }
}
