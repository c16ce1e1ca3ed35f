/*
 * Declares property-grid items for an inverted T-shaped cross-section: a type label in the general
 * group and seven unit text items in the geometry group, bound by name to BeamShaperevDegen
 * properties, with no visibility attributes. The constructor only forwards its arguments to
 * BaseCrossSection.
 */
namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    using PropertyGrid.Atributes;
    using PropertyGrid.DescriptionTemplates.Base_Templates;
    using PropertyGrid.Models.PropertyItemModels;
    using PropertyGrid.Tools;
    using SyneLin.OpenModel.CrossSection;
    using GALVENO.StructModel.Libraries.CrossSection;

    public class BeamShapelrevDegenDescription : BaseCrossSection
    {
        /// <summary>
        /// Same fixed text as BeamShapelrevDegenAddDescription uses.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Inverted T-shaped cross-section"
        };

        /// <summary>
        /// For example, nameof(BeamShaperevDegen.Bbf) yields "Bbf" for the binding, while the item
        /// itself receives the lowercase field name "bbf".
        /// </summary>
        [InDataModel(nameof(BeamShaperevDegen.Bbf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bbf = new(nameof(bbf));
        [InDataModel(nameof(BeamShaperevDegen.Bw))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw = new(nameof(bw));

        [InDataModel(nameof(BeamShaperevDegen.Hbf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbf = new(nameof(hbf));
        [InDataModel(nameof(BeamShaperevDegen.Hbfh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbfh = new(nameof(hbfh));
        [InDataModel(nameof(BeamShaperevDegen.H))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h = new(nameof(h));
        [InDataModel(nameof(BeamShaperevDegen.Htfh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htfh = new(nameof(htfh));
        [InDataModel(nameof(BeamShaperevDegen.Btf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btf = new(nameof(btf));

        /// <summary>
        /// Field initializers run before this base call, so the seven items exist when
        /// BaseCrossSection gets its arguments.
        /// </summary>
        public BeamShapelrevDegenDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
