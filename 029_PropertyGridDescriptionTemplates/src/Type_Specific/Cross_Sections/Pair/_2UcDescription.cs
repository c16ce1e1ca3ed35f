/*
 * Describes the 2Uc paired cross-section. It derives from BaseCrossSectionWithoutMaterial and
 * supplies its own material selector. The constructor derives the selector's material type from
 * the first component of css, then builds the selector from helper's state, country code,
 * materials and project.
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
    public class _2UcDescription : BaseCrossSectionWithoutMaterial
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "2Uc"
        };

        [InDataModel(nameof(ccsDoubleU.DistaceBetweenProfiles))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem distance = new(Localization.Distance, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// The field is left unassigned here because its arguments come from the constructor's
        /// helper, so it is still null while the base constructor runs.
        /// </summary>
        [Parent(ParentsFactory.MATERIAL)]
        [InDataModel(nameof(CompoundCrossSection.MaterialPart1))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;



        public _2UcDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // Null-conditional access yields null when Components or the first item is null. Null
            // is not IMatConcrete, so that case falls to Steel, as does any non-concrete material.
            IMaterial materialInPart = css.Components?.Items[0]?.Material;
            MaterialType materialType = materialInPart is IMatConcrete ? MaterialType.Concrete : MaterialType.Steel;

            materialSelector = new(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);

        }

    }
}
