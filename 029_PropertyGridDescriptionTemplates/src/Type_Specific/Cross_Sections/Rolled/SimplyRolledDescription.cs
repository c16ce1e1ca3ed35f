/*
 * Describes a simply rolled cross-section with no section-specific geometry items: only a fixed
 * "Simply rolled" type row, while the constructor forwards helper and css to BaseCrossSection.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Rolled
{

    public class SimplyRolledDescription : BaseCrossSection
    {
        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Simply rolled"
        };
        public SimplyRolledDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }
    }
}
