/*
 * Builds the property-grid template for the Tw welded section on BaseCrossSectionWithoutMaterial.
 * A flange expander holds thickness and width, and a web expander holds thickness. The class also
 * adds a height input under geometry and its own material selector. The constructor creates the
 * expanders, then the length inputs, then picks the selector's starting material type from the
 * first component's material, as the lwn template does.
 */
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
    /// <summary>
    /// Tw crossection
    /// </summary>
    public class TwDescription : BaseCrossSectionWithoutMaterial
    {
        [VisibleWhen(false)]
        public IdeaExpanderItem flange;
        [VisibleWhen(false)]
        public IdeaExpanderItem web;
        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;
        /// <summary>
        /// Here height is bound to the plain Height key, not to the Bounds.Height path that the lwn
        /// template uses.
        /// </summary>
        [InDataModel("Height")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;
        [InDataModel("FlangeThickness")]
        [Parent(nameof(flange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem flangeThickness;
        [InDataModel("FlangeWidth")]
        [Parent(nameof(flange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem flangeWidth;
        [InDataModel("WebThickness")]
        [Parent(nameof(web))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness;
        [Parent(nameof(material))]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="css"></param>
        public TwDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            flange = new IdeaExpanderItem(Localization.Flange)
            { MinWidth = 250, MinHeight = 50 };
            web = new IdeaExpanderItem(Localization.Web) { MinWidth = 250, MinHeight = 50 };
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Tw" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
            // Flange and web items share the Thickness label, so only the Parent expander and the
            // data key separate them.
            flangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
            flangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
            webThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);

            // A null Components collection gives a null material and leaves the filter at All;
            // only an IMatConcrete switches it to Concrete.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType selectedMaterialType = MaterialType.All;
            if (material is IMatConcrete concrete)
            {
                selectedMaterialType = MaterialType.Concrete;
            }

            // The arguments match the lwn selector, including the trailing 0.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType,
                selectedMaterialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0);
        }
    }
}
