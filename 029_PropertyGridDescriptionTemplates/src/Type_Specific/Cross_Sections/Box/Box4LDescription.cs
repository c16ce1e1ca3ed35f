/*
 * Builds the property-grid description of a Box 4L cross-section: a type text box preset to "Box
 * 4L" under the general expander and a material selector bound to ParamCS.Material. The
 * constructor maps the first component's material to a material type and hands it to the selector,
 * together with the helper's state, country code, materials and project.
 */
using GALVENO.StructModel.Libraries.Material;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.CrossSection;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;
using System;
using TypeUnit = SyneLin.Common.TypeUnit;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Box
{
    public class Box4LDescription : BaseCrossSectionWithoutMaterial
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
        {
            InternalValue = "Box 4L"
        };

        [Parent("material")]
        [InDataModel(nameof(ParamCS.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public Box4LDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // Reads the first component's material. A null Components or a null first item yields
            // null.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType materialType = MaterialType.Steel;
            // Example: an IMatConcrete material gives Concrete; anything else, including null,
            // keeps Steel.
            if (material != null && material is IMatConcrete)
            {
                materialType = MaterialType.Concrete;
            }
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }
    }

}
