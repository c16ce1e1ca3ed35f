using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Welded
{
    public class WeldedRolledIParDescription : BaseCrossSectionWithoutMaterial
    {
        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;

        /// <summary>
        /// The selector is bound to MaterialPart1, not to the Material key used by the other welded
        /// templates.
        /// </summary>
        [Parent(nameof(material))]
        [InDataModel("MaterialPart1")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public WeldedRolledIParDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Rolled I" };
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType selectedMaterialType = MaterialType.All;
            if (material is IMatConcrete concrete)
            {
                selectedMaterialType = MaterialType.Concrete;
            }

            // No trailing 0 argument is passed here, matching the box delta selector rather than
            // lwn and Tw.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType,
                selectedMaterialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
            
        }
    }
}
