/*
 * Describes the 2Lt paired cross-section: a type row, a distance item and a mirror checkbox bound
 * to ccsDoubleLt properties, and a material selector whose material type the constructor picks
 * from the first component of css.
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
    public class _2ltDescription : BaseCrossSectionWithoutMaterial
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "2Lt"
        };

        [InDataModel(nameof(ccsDoubleLt.DistaceBetweenProfiles))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem distance = new(Localization.Distance, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// A checkbox item bound to the MirrorZ property, whose only constructor argument is the
        /// localized label.
        /// </summary>
        [InDataModel(nameof(ccsDoubleLt.MirrorZ))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaCheckBoxItem mirror = new(Localization.Mirrored);

        /// <summary>
        /// The attribute uses the fully qualified
        /// SyneLin.OpenModel.CrossSection.CompoundCrossSection, but nameof still yields just
        /// "MaterialPart1", the same string the other pair templates bind.
        /// </summary>
        [Parent(ParentsFactory.MATERIAL)]
        [InDataModel(nameof(SyneLin.OpenModel.CrossSection.CompoundCrossSection.MaterialPart1))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public _2ltDescription(MaterialProjectHelper helper, ICrossSection css) 
            : base(helper, css)
        {
            // If css.Components is null, the selector gets Steel, since a null material does not
            // match IMatConcrete.
            IMaterial materialInPart = css.Components?.Items[0]?.Material;
            MaterialType materialType = materialInPart is IMatConcrete ? MaterialType.Concrete : MaterialType.Steel;

            materialSelector = new(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }

    }
}
