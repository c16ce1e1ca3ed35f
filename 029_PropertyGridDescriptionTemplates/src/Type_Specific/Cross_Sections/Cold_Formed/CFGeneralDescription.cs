/*
 * Builds the property-grid description of a general cold-formed angle section with a fixed type
 * label and two geometry fields, thickness and inner radius, bound by nameof to
 * IGenerallyFormedAngleSectionCrossSection. Unlike the other cold-formed descriptions here, it
 * derives from BaseCrossSection and declares no material selector, and its constructor only
 * forwards to the base.
 */
using GALVENO.StructModel.Libraries.CrossSection;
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
    public class CFGeneralDescription : BaseCrossSection
    {
        #region data model dependent properties

        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "General cold-formed angle section"
        };

        
        [InDataModel(nameof(IGenerallyFormedAngleSectionCrossSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, TypeUnit.Length);

        [InDataModel(nameof(IGenerallyFormedAngleSectionCrossSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new(Localization.Inner_radius, TypeUnit.Length);

        #endregion

        /// <summary>
        /// The constructor body is empty because everything comes from the field initializers and
        /// the base constructor.
        /// </summary>
        public CFGeneralDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
