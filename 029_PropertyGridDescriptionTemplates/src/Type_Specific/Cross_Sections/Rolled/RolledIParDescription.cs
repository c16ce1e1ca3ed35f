using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Rolled
{
    /// <summary>
    /// Rolled template that inherits material handling from BaseCrossSection and adds only the type
    /// field.
    /// </summary>
    public class RolledIParDescription : BaseCrossSection
    {
        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;

        public RolledIParDescription(MaterialProjectHelper helper, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css) : base(helper, css)
        {
            // Shares the "Rolled I" internal value with the welded rolled-I template.
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Rolled I" };
        }
    }
}
