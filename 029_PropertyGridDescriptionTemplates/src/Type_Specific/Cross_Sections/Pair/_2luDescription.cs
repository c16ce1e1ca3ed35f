/*
 * Describes the 2Lu paired cross-section with the same members and constructor logic as the 2Lt
 * template, but binds distance and mirror to ccsDoubleLu properties. The material selector is
 * created in the constructor because its arguments come from helper, which field initializers
 * cannot reference.
 */
using SyneLin.OpenModel.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using PropertyGrid.Validators;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.OpenModel.Material;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using SyneLin.WsLibCssService;
using PropertyGrid.PredefinedValidators;
using GALVENO.StructModel.Libraries.Material;


namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Pair
{
    public class _2luDescription : BaseCrossSectionWithoutMaterial
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "2Lu"
        };

        [InDataModel(nameof(ccsDoubleLu.DistaceBetweenProfiles))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem distance = new(Localization.Distance, SyneLin.Common.TypeUnit.Length);

        [InDataModel(nameof(ccsDoubleLu.MirrorZ))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaCheckBoxItem mirror = new(Localization.Mirrored);

        [Parent(ParentsFactory.MATERIAL)]
        [InDataModel(nameof(CompoundCrossSection.MaterialPart1))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;


        public _2luDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // Only the first component is inspected, so a later component with a different
            // material does not change the chosen type.
            IMaterial materialInPart = css.Components?.Items[0]?.Material;
            MaterialType materialType = materialInPart is IMatConcrete ? MaterialType.Concrete : MaterialType.Steel;

            // The arguments pass in this order: the label, the material-type label, the derived
            // type, then helper's State, CountryCode, Materials and IdeaProject.
            materialSelector = new(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);


        }

    }
}
