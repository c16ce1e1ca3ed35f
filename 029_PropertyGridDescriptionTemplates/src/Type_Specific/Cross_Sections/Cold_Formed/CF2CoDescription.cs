/*
 * Defines the property-grid description of a back-to-back pair of open cold-formed C sections. The
 * grid places each field in the group named by its Parent attribute and binds it to a
 * cross-section value through its InDataModel path. The constructor builds every item: a fixed
 * type text, six geometry entries that share one unit type, and a material selector. The
 * selector's starting material type is taken from the section's first component.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;
using SyneLin.WsLibCssService;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Cold_Formed
{
    public class CF2CoDescription : BaseCrossSectionWithoutMaterial
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;
        /// <summary>
        /// All six geometry fields carry VisibleWhen(false), which type and materialSelector do
        /// not. The InDataModel string, not the field name, is the bound path: liplength binds
        /// "Lip" and innerRadius binds "Radius", so renaming a field leaves its binding unchanged.
        /// </summary>
        [InDataModel("Height")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;
        [InDataModel("Width")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width;
        [InDataModel("Lip")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem liplength;
        [InDataModel("Thickness")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness;
        [InDataModel("Radius")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius;
        [InDataModel("Distance")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem distance;
        /// <summary>
        /// Bound to the section's Material path and validated with PredefinedNoValidation, unlike
        /// the geometry entries, which name no validator.
        /// </summary>
        [Parent("material")]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public CF2CoDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "Cold-formed pair 2C - open (back to back)"
            };

            // Labels come from Localization, and all six entries share the same unit type.
            height = new IdeaUnitTextBoxItem(Localization.Height, SyneLin.Common.TypeUnit.kStiffness);
            width = new IdeaUnitTextBoxItem(Localization.Width, SyneLin.Common.TypeUnit.kStiffness);
            liplength = new IdeaUnitTextBoxItem(Localization.Lip_length, SyneLin.Common.TypeUnit.kStiffness);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, SyneLin.Common.TypeUnit.kStiffness);
            innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius, SyneLin.Common.TypeUnit.kStiffness);
            distance = new IdeaUnitTextBoxItem(Localization.Distance, SyneLin.Common.TypeUnit.kStiffness);
            // If Components is null, the null-conditional chain yields null and the selector keeps
            // the steel default. A null material on the first item does the same.
            IMaterial mat = css.Components?.Items[0]?.Material;
            MaterialType selType = MaterialType.kSteel;
            if (mat != null)
            {
                // Only a material that is IMatConcrete changes the choice. Any other non-null
                // material still leaves selType at kSteel.
                if (mat is IMatConcrete)
                    selType = MaterialType.kConcrete;
            }

            // The helper passed to the constructor supplies every remaining selector input: state,
            // country code, material list and project.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, selType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }
    }
}
