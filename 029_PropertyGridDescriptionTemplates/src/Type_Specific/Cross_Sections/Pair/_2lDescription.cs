/*
 * Describes the 2l paired cross-section, whose one editable geometry item is the distance bound to
 * ccsDoubleL.DistaceBetweenProfiles.
 */
using SyneLin.OpenModel.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Pair
{
    public class _2lDescription : BaseCrossSection
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "2l"
        };

        /// <summary>
        /// Unlike the 2Uc, 2Uo, 2Lt and 2Lu templates, this one derives from BaseCrossSection,
        /// declares no material selector and puts no VisibleWhen attribute on distance.
        /// </summary>
        [InDataModel(nameof(ccsDoubleL.DistaceBetweenProfiles))]
        [Parent(ParentsFactory.GEOMETRY)]
        public IdeaUnitTextBoxItem distance = new(Localization.Distance, SyneLin.Common.TypeUnit.Length);

        public _2lDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }

    }
}
