/*
 * Declares property-grid items for an inverted T-shaped cross-section: a type label and eleven
 * unit text items in the geometry group, bound by name to BeamShaperevDegenAdd properties. It
 * holds the same seven geometry items as BeamShapelrevDegenDescription plus h2, hc, l and r, and
 * shows the same type text.
 */
namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    using PropertyGrid.Atributes;
    using PropertyGrid.DescriptionTemplates.Base_Templates;
    using PropertyGrid.Models.PropertyItemModels;
    using PropertyGrid.Tools;
    using SyneLin.OpenModel.CrossSection;
    using GALVENO.StructModel.Libraries.CrossSection;

    public class BeamShapelrevDegenAddDescription : BaseCrossSection
    {
        /// <summary>
        /// This text is identical to the one in BeamShapelrevDegenDescription, so the type value
        /// alone does not tell the two shapes apart in the grid.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Inverted T-shaped cross-section"
        }; 
        
        /// <summary>
        /// nameof resolves against BeamShaperevDegenAdd, so each model property named in these
        /// attributes must exist on that type for the file to compile.
        /// </summary>
        [InDataModel(nameof(BeamShaperevDegenAdd.Bbf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bbf = new(nameof(bbf));
        [InDataModel(nameof(BeamShaperevDegenAdd.Bw))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw = new(nameof(bw));

        [InDataModel(nameof(BeamShaperevDegenAdd.Hbf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbf = new(nameof(hbf));
        [InDataModel(nameof(BeamShaperevDegenAdd.Hbfh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbfh = new(nameof(hbfh));
        /// <summary>
        /// h2 and the later hc, l and r are the items this class has beyond the plain inverted T
        /// description.
        /// </summary>
        [InDataModel(nameof(BeamShaperevDegenAdd.H2))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h2 = new(nameof(h2));
        [InDataModel(nameof(BeamShaperevDegenAdd.Htfh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htfh = new(nameof(htfh));
        [InDataModel(nameof(BeamShaperevDegenAdd.Btf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btf = new(nameof(btf));
        [InDataModel(nameof(BeamShaperevDegenAdd.H))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h = new(nameof(h));
        [InDataModel(nameof(BeamShaperevDegenAdd.Hc))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hc = new(nameof(hc));
        [InDataModel(nameof(BeamShaperevDegenAdd.L))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem l = new(nameof(l));
        [InDataModel(nameof(BeamShaperevDegenAdd.R))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem r = new(nameof(r));

        /// <summary>
        /// Field initializers have already created all eleven items before BaseCrossSection runs.
        /// </summary>
        public BeamShapelrevDegenAddDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
