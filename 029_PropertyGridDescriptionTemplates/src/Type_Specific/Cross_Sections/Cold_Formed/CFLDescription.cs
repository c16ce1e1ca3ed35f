/*
 * Builds the property-grid description of a cold-formed angle section: a fixed type label, a
 * material selector and four geometry fields (height, width, thickness and inner radius) bound by
 * nameof to IColdFormedAngleSectionCrossSection. The geometry fields are ready from their
 * initializers. The constructor supplies the selector once the cross-section's first component has
 * been checked for a concrete material.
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
    /// Base description for <see cref="IColdFormedAngleSectionCrossSection"/>
    /// </summary>
    public class CFLDescription : BaseCrossSectionWithoutMaterial
    {
        #region data model dependent properties

        /// <summary>
        /// This field is display text only: it is fixed here and not bound to a data-model
        /// property.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Cold-formed angle section"
        };

        [InDataModel(nameof(IColdFormedAngleSectionCrossSection.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new(Localization.Height, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedAngleSectionCrossSection.Width))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width = new(Localization.Width, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedAngleSectionCrossSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedAngleSectionCrossSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new(Localization.Inner_radius, TypeUnit.Length);

        /// <summary>
        /// This field is null until the constructor body runs, and because its material type
        /// depends on the cross-section argument, it cannot be set in an initializer.
        /// </summary>
        [Parent("material")]
        [InDataModel(nameof(ICrossSectionConnectable.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        #endregion

        public CFLDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // get material type
            IMaterial? material = css.Components?.Items[0]?.Material;

            // For example, a cross-section whose first component carries an IMatConcrete yields
            // Concrete, while one with no Components, or with any non-concrete material, yields
            // Steel.
            MaterialType materialType = MaterialType.Steel;
            if (material != null && material is IMatConcrete)
                materialType = MaterialType.Concrete;

            // The labels come from Localization, the context values from the helper, and the
            // material type from the check above.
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
