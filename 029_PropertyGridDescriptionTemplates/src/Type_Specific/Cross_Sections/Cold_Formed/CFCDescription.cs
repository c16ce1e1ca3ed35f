/*
 * Builds the property-grid description of a cold-formed C section. Five geometry fields are
 * created in initializers and tied by nameof to properties of IColdFormedplSectionCrossSection,
 * alongside a fixed type label. The constructor picks steel or concrete from the first component's
 * material and builds the material selector from the helper's state, country code, material list
 * and project.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.OpenModel.CrossSection;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using TypeUnit = SyneLin.Common.TypeUnit;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Cold_Formed
{
    /// <summary>
    /// Base description for <see cref="IColdFormedplSectionCrossSection"/>
    /// </summary>
    public class CFCDescription : BaseCrossSectionWithoutMaterial
    {
        #region data model dependent properties

        /// <summary>
        /// The label text is fixed once in the initializer, and nothing in this class changes it.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Cold-formed C section"
        };

        [InDataModel(nameof(IColdFormedplSectionCrossSection.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new(Localization.Height, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionCrossSection.Width))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width = new(Localization.Width, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionCrossSection.Lip))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem liplength = new(Localization.Lip_length, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionCrossSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionCrossSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new(Localization.Inner_radius, TypeUnit.Length);

        /// <summary>
        /// This field is assigned only in the constructor body, after the base constructor has
        /// returned, because the selector's material type comes from the cross-section.
        /// </summary>
        [Parent("material")]
        [InDataModel(nameof(ICrossSectionConnectable.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        #endregion

        public CFCDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // get material type
            IMaterial? material = css.Components?.Items[0]?.Material;

            // For example, a first component holding an IMatConcrete gives Concrete, while a null
            // Components, first item or material gives Steel through the null-conditional chain.
            MaterialType materialType = MaterialType.Steel;
            if (material != null && material is IMatConcrete)
                materialType = MaterialType.Concrete;

            // The helper supplies every value the selector receives except the two labels, the
            // material type chosen above and the trailing zero.
            materialSelector = new IdeaMaterialSelectorItem(
                Localization.Material,
                Localization.MaterialType,

                materialType,
                helper.State,
                helper.CountryCode,
                helper.Materials,
                helper.IdeaProject,
               0);
        }
    }
}
