/*
 * Declares property-grid items for an asymmetrical I-shaped cross-section. There is a type label,
 * then eleven unit text items in the geometry group, bound by name to BeamShapelHaunchChamferAsym
 * properties and all marked VisibleWhen(false). Compared with BeamShapelHaunchChamferDescription,
 * it adds btfl and btfr beside btf.
 */
namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    using PropertyGrid.Atributes;
    using PropertyGrid.DescriptionTemplates.Base_Templates;
    using PropertyGrid.Models.PropertyItemModels;
    using PropertyGrid.Tools;
    using SyneLin.OpenModel.CrossSection;
    using GALVENO.StructModel.Libraries.CrossSection;

    public class BeamShapelHaunchChamferAsymDescription : BaseCrossSection
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Asymmetrical I-shaped cross-section"
        };

        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Bbf))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bbf = new(nameof(bbf));
        /// <summary>
        /// This field is named Hbf, so its argument is written as the literal "hbf" rather than
        /// nameof(Hbf), which would give "Hbf"; that keeps the argument lowercase like every other
        /// item here, and renaming the field does not change this string.
        /// </summary>
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Hbf))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem Hbf = new("hbf");

        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Hbfh))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem hbfh = new(nameof(hbfh));
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Bw))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bw = new(nameof(bw));
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Bwh))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bwh = new(nameof(bwh));

        [InDataModel(nameof(BeamShapelHaunchChamferAsym.H))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h = new(nameof(h));
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Htfh))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem htfh = new(nameof(htfh));
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Htf))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem htf = new(nameof(htf));

        /// <summary>
        /// btfl, btfr and btf are three separate items bound to three separate model properties;
        /// nothing in this class ties their values together.
        /// </summary>
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Btfl))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem btfl = new(nameof(btfl));
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Btfr))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem btfr = new(nameof(btfr));
        [InDataModel(nameof(BeamShapelHaunchChamferAsym.Btf))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem btf = new(nameof(btf));

        /// <summary>
        /// Field initializers run before this base call, so all eleven items exist when
        /// BaseCrossSection gets the helper and cross-section.
        /// </summary>
        public BeamShapelHaunchChamferAsymDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
