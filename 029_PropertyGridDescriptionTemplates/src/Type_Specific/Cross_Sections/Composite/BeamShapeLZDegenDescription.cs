/*
 * Declares the property-grid items for a composite cross-section shape. There is one text item in
 * the general group naming the shape, then nine unit text items in the geometry group. Each
 * geometry item is tagged with the name of a matching BeamShapeLZDegen property. The attributes
 * carry all binding and grouping data, and the class passes its helper and cross-section straight
 * to BaseCrossSection.
 */
namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Composite
{
    using PropertyGrid.Atributes;
    using PropertyGrid.DescriptionTemplates.Base_Templates;
    using PropertyGrid.Models.PropertyItemModels;
    using PropertyGrid.Tools;
    using SyneLin.OpenModel.CrossSection;
    using GALVENO.StructModel.Libraries.CrossSection;

    public class BeamShapeLZDegenDescription : BaseCrossSection
    {
        /// <summary>
        /// The caption comes from Localization.Type, while InternalValue is a fixed English literal
        /// that this code does not localize.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Composite cross-section"
        };
        /// <summary>
        /// nameof turns the model property into the string "Bn" at compile time, so renaming or
        /// removing that property on BeamShapeLZDegen breaks the build instead of leaving a stale
        /// name; the item's own argument is likewise the field name "bn".
        /// </summary>
        [InDataModel(nameof(BeamShapeLZDegen.Bn))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bn = new(nameof(bn));
        [InDataModel(nameof(BeamShapeLZDegen.Bn3))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem bn3 = new(nameof(bn3));
        [InDataModel(nameof(BeamShapeLZDegen.Hn))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hn = new(nameof(hn));
        [InDataModel(nameof(BeamShapeLZDegen.Hc))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hc = new(nameof(hc));
        [InDataModel(nameof(BeamShapeLZDegen.L))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem l = new(nameof(l));
        [InDataModel(nameof(BeamShapeLZDegen.Hn2))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hn2 = new(nameof(hn2));
        [InDataModel(nameof(BeamShapeLZDegen.Hc2))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hc2 = new(nameof(hc2));
        [InDataModel(nameof(BeamShapeLZDegen.Hc3))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem hc3 = new(nameof(hc3));
        [InDataModel(nameof(BeamShapeLZDegen.R))]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem r = new(nameof(r));
        /// <summary>
        /// Field initializers run before the base constructor call, so every item above already
        /// exists when BaseCrossSection receives the helper and cross-section.
        /// </summary>
        public BeamShapeLZDegenDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
