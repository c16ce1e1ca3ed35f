/*
 * Builds the property-grid template for the lwn welded section on BaseCrossSectionWithoutMaterial
 * and adds its own material selector. Three expanders group the inputs: upper and bottom flange
 * thickness/width pairs, and a web thickness, each item tagged with its expander as Parent. A
 * height input sits under geometry. The constructor creates the expanders, then the length inputs,
 * then reads the first component's material to pick the selector's starting material type.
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
    /// LWN crossection
    /// </summary>
    public class LwnDescription : BaseCrossSectionWithoutMaterial
    {
        [VisibleWhen(false)]
        public IdeaExpanderItem upperFlange;

        [VisibleWhen(false)]
        public IdeaExpanderItem bottomFlange;

        [VisibleWhen(false)]
        public IdeaExpanderItem web;

        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;

        /// <summary>
        /// Unlike the other keys in this class, height uses the dotted path Bounds.Height.
        /// </summary>
        [InDataModel("Bounds.Height")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        /// <summary>
        /// Upper and bottom flange items share the Thickness and Width labels, so only their Parent
        /// expander and data key tell them apart.
        /// </summary>
        [InDataModel("UpperFlangeThickness")]
        [Parent(nameof(upperFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem flangeThickness;

        [InDataModel("UpperFlangeWidth")]
        [Parent(nameof(upperFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem flangeWidth;

        [InDataModel("BottomFlangeThickness")]
        [Parent(nameof(bottomFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomflangeThickness;

        [InDataModel("BottomFlangeWidth")]
        [Parent(nameof(bottomFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomflangeWidth;

        [InDataModel("WebThickness")]
        [Parent(nameof(web))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness;

        /// <summary>
        /// Its Parent is material, not one of the three expanders declared above.
        /// </summary>
        [Parent(nameof(material))]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="css"></param>
        public LwnDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            upperFlange = new IdeaExpanderItem(Localization.Upper_Flange)
                { MinWidth = 250, MinHeight = 50 };
            bottomFlange = new IdeaExpanderItem(Localization.Bottom_Flange)
                { MinWidth = 250, MinHeight = 50 };
            web = new IdeaExpanderItem(Localization.Web) { MinWidth = 250, MinHeight = 50 };
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "lwn" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
            flangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
            flangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
            bottomflangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
            bottomflangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
            webThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);

            // If Components is null, the chain yields a null material, so the filter stays at All.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType selectedMaterialType = MaterialType.All;
            // Only a concrete material switches the filter to Concrete; a null material or any
            // other material keeps All.
            if (material is IMatConcrete concrete)
            {
                selectedMaterialType = MaterialType.Concrete;
            }

            // The selector receives the helper's state, country code, materials and project, plus
            // a trailing 0 argument that the box delta selector leaves out.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType,
                selectedMaterialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0);
        }
    }
}
