/*
 * Declares the property-grid template for a general cross-section. It adds only a type label on
 * top of whatever BaseCrossSection supplies.
 */
using SyneLin.Common;
using PrideZa.Plugin;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.General
{
    /// <summary>
    /// A general cross-section description.
    /// </summary>
    public class GeneralDescription : BaseCrossSection
    {
        /// <summary>
        /// Unlike most sibling templates, both the label and the value come from Localization
        /// resources.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
        {
            InternalValue = Localization.General_CrossSection
        };

        public GeneralDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {

        }
    }
}
