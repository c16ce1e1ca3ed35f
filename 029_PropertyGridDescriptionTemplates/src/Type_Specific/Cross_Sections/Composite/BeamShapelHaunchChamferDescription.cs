/*
 * Declares property-grid items for an I-shaped cross-section: a type label in the general group
 * and nine unit text items in the geometry group, bound by name to BeamShapelHaunchChamfer
 * properties. Unlike the asymmetric class, no item carries a VisibleWhen attribute. The
 * constructor only forwards its arguments to BaseCrossSection.
 */
namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    using PropertyGrid.Atributes;
    using PropertyGrid.DescriptionTemplates.Base_Templates;
    using PropertyGrid.Models.PropertyItemModels;
    using PropertyGrid.Tools;
    using SyneLin.OpenModel.CrossSection;
    using GALVENO.StructModel.Libraries.CrossSection;

    public class BeamShapelHaunchChamferDescription : BaseCrossSection
    {
        /// <summary>
        /// The caption is localized through Localization.Type, but the value is a fixed English
        /// literal.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "I-shaped cross-section"
        };

        /// <summary>
        /// Each item's constructor argument is its own field name via nameof, so renaming a field
        /// also changes that argument, while the InDataModel string follows the model property
        /// instead.
        /// </summary>
        [InDataModel(nameof(BeamShapelHaunchChamfer.Bbf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bbf = new(nameof(bbf));
        [InDataModel(nameof(BeamShapelHaunchChamfer.Hbf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbf = new(nameof(hbf));

        [InDataModel(nameof(BeamShapelHaunchChamfer.Hbfh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hbfh = new(nameof(hbfh));
        [InDataModel(nameof(BeamShapelHaunchChamfer.Bw))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bw = new(nameof(bw));

        [InDataModel(nameof(BeamShapelHaunchChamfer.H))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem h = new(nameof(h));
        [InDataModel(nameof(BeamShapelHaunchChamfer.Htfh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htfh = new(nameof(htfh));
        [InDataModel(nameof(BeamShapelHaunchChamfer.Htf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem htf = new(nameof(htf));

        [InDataModel(nameof(BeamShapelHaunchChamfer.Btf))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem btf = new(nameof(btf));

        [InDataModel(nameof(BeamShapelHaunchChamfer.Bwh))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bwh = new(nameof(bwh));

        /// <summary>
        /// No work beyond the base call; the items are already built by their initializers.
        /// </summary>
        public BeamShapelHaunchChamferDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
