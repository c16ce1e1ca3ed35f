/*
 * Describes a circle cross-section for the property grid: a fixed type row plus two geometry items
 * whose InDataModel attributes name ccsCircle properties through nameof, so renaming those
 * properties updates the strings at compile time.
 */
using SyneLin.OpenModel.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry
{
    public class CircleDescription : BaseCrossSection
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Circle"
        };

        [InDataModel(nameof(ccsCircle.Diameter))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem diameter = new("d", SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// The label is the literal "α" and the unit is an angle, unlike the length-valued
        /// diameter.
        /// </summary>
        [InDataModel(nameof(ccsCircle.ArcDiscrAngle))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem alfa = new("α", SyneLin.Common.TypeUnit.Angle);

        public CircleDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }

    }
}
