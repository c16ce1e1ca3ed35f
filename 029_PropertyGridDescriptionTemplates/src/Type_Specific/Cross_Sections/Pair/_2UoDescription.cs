/*
 * Describes the 2Uo paired cross-section with the same members as the 2Uc template: a type row, a
 * distance item bound to ccsDoubleUo.DistaceBetweenProfiles, and a material selector built in the
 * constructor from the first component's material and helper data.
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
using GALVENO.StructModel.Libraries;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Pair
{
    public class _2UoDescription : BaseCrossSectionWithoutMaterial
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "2Uo"
        };

        [InDataModel(nameof(ccsDoubleUo.DistaceBetweenProfiles))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem distance = new(Localization.Distance, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// The bound name is MaterialPart1, and the constructor likewise reads the material of
        /// Items[0], the first component.
        /// </summary>
        [Parent(ParentsFactory.MATERIAL)]
        [InDataModel(nameof(CompoundCrossSection.MaterialPart1))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;


        public _2UoDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            IMaterial materialInPart = css.Components?.Items[0]?.Material;
            // There are only two outcomes: Concrete when the material implements IMatConcrete, and
            // Steel otherwise, including when no material is found.
            MaterialType materialType = materialInPart is IMatConcrete ? MaterialType.Concrete : MaterialType.Steel;

            materialSelector = new(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);

        }

    }
}
