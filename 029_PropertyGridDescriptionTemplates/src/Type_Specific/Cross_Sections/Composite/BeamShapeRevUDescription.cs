/*
 * Declares property-grid items for a U-shaped cross-section: a type label in the general group and
 * five unit text items in the geometry group, bound by name to BeamShapeRevU properties. Every
 * geometry item here carries VisibleWhen(false).
 */
namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    using PropertyGrid.Atributes;
    using PropertyGrid.DescriptionTemplates.Base_Templates;
    using PropertyGrid.Models.PropertyItemModels;
    using PropertyGrid.Tools;
    using SyneLin.OpenModel.CrossSection;
    using GALVENO.StructModel.Libraries.CrossSection;

    public class BeamShapeRevUDescription : BaseCrossSection
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "U-shaped cross-section"
        };
        /// <summary>
        /// VisibleWhen receives a constant, so its condition depends on no other value in this
        /// class; the same flag is set on all five geometry fields.
        /// </summary>
        [InDataModel(nameof(BeamShapeRevU.H))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h = new(nameof(h));
        [InDataModel(nameof(BeamShapeRevU.B))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem b = new(nameof(b));
        [InDataModel(nameof(BeamShapeRevU.Tl))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tl = new(nameof(tl));
        [InDataModel(nameof(BeamShapeRevU.Tr))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tr = new(nameof(tr));
        [InDataModel(nameof(BeamShapeRevU.Tb))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tb = new(nameof(tb));

        /// <summary>
        /// The body is empty: all setup lives in the field initializers, which run first, and in
        /// the base constructor.
        /// </summary>
        public BeamShapeRevUDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
