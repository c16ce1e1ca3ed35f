/*
 * Describes an annulus-sector cross-section for the property grid as public item fields.
 * Attributes group each field under a parent expander, and on the geometry items they name, via
 * nameof, the ccsAnnulusSector property the item maps to. The constructor only forwards helper and
 * css to BaseCrossSection.
 */
using SyneLin.OpenModel.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry
{
    public class AnnulusSectorShapeDescription : BaseCrossSection
    {

        /// <summary>
        /// The type row holds fixed text set in its initializer. It has no InDataModel attribute,
        /// so it names no model property.
        /// </summary>
        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Rounded plate"
        };

        [InDataModel(nameof(ccsAnnulusSector.Radius))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem radius = new(Localization.Radius, SyneLin.Common.TypeUnit.Length);


        [InDataModel(nameof(ccsAnnulusSector.Thickness))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// γ1, γ2 and alfa use TypeUnit.Angle, while radius and thickness use TypeUnit.Length.
        /// </summary>
        [InDataModel(nameof(ccsAnnulusSector.Angle1))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem γ1 = new("γ1", SyneLin.Common.TypeUnit.Angle);


        [InDataModel(nameof(ccsAnnulusSector.Angle2))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem γ2 = new("γ2", SyneLin.Common.TypeUnit.Angle);


        [InDataModel(nameof(ccsAnnulusSector.ArcDiscrAngle))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem alfa = new("α", SyneLin.Common.TypeUnit.Angle);


        public AnnulusSectorShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }

    }
}
