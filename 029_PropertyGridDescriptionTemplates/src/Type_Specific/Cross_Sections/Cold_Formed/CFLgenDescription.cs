/*
 * Builds the property-grid description of a simple general cold-formed angle section, bound by
 * nameof to ISimpleGenerallyFormedAngleSectionCrossSection. Besides the fixed type label it holds
 * five geometry fields, one of which uses the Angle unit. It also holds a material selector,
 * created in the constructor after the first component's material decides between steel and
 * concrete.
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
    /// Base description for <see cref="ISimpleGenerallyFormedAngleSectionCrossSection"/>
    /// </summary>
    public class CFLgenDescription : BaseCrossSectionWithoutMaterial
    {
        #region data model dependent properties

        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "General cold-formed angle section"
        };

        /// <summary>
        /// Height and Width take the leg labels from Localization instead of its Height and Width
        /// labels.
        /// </summary>
        [InDataModel(nameof(ISimpleGenerallyFormedAngleSectionCrossSection.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new(Localization.length_from_vertical_leg, TypeUnit.Length);

        [InDataModel(nameof(ISimpleGenerallyFormedAngleSectionCrossSection.Width))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width = new(Localization.length_from_horizontal_leg, TypeUnit.Length);

        [InDataModel(nameof(ISimpleGenerallyFormedAngleSectionCrossSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, TypeUnit.Length);

        /// <summary>
        /// This is the only field in these descriptions created with TypeUnit.Angle, and every
        /// other geometry field uses TypeUnit.Length.
        /// </summary>
        [InDataModel(nameof(ISimpleGenerallyFormedAngleSectionCrossSection.Angle))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem angle = new(Localization.Angle, TypeUnit.Angle);

        [InDataModel(nameof(ISimpleGenerallyFormedAngleSectionCrossSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new(Localization.Inner_radius, TypeUnit.Length);

        [Parent("material")]
        [InDataModel(nameof(ICrossSectionConnectable.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        #endregion

        /// <summary>
        /// Field initializers run before this base call, so materialSelector is the only field left
        /// to assign here.
        /// </summary>
        public CFLgenDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // get material type
            IMaterial? material = css.Components?.Items[0]?.Material;

            MaterialType materialType = MaterialType.Steel;
            // A null Components, first item or material gives Steel, as does any material that is
            // not IMatConcrete.
            if (material != null && material is IMatConcrete)
                materialType = MaterialType.Concrete;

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
