/*
 * Builds the property-grid template for the box delta welded section on
 * BaseCrossSectionWithoutMaterial. It has upper flange, bottom flange and web expanders, a height
 * input under geometry, web spacing and alignment inputs, and its own material selector. Web
 * alignment is a combo box; its three options are separate fields tagged with webAlignment as
 * Parent, and each carries a CssAlignment value. The constructor builds the expanders, then the
 * length inputs, then the combo and its options, and finally the material selector, whose starting
 * type comes from the first component's material.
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
    /// Box_delta crossection
    /// </summary>
    public class WeldedBoxDeltaDescription : BaseCrossSectionWithoutMaterial
    {
        /// <summary>
        /// These expanders get MinWidth 300 in the constructor, wider than the 250 used by the lwn
        /// and Tw templates.
        /// </summary>
        [VisibleWhen(false)]
        public IdeaExpanderItem uFlange;
        [VisibleWhen(false)]
        public IdeaExpanderItem bFlange;
        [VisibleWhen(false)]
        public IdeaExpanderItem web;

        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;

        [InDataModel("Height")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        /// <summary>
        /// Both flanges reuse the Thickness and Width labels; the uFlange or bFlange parent and the
        /// Upper/Bottom data keys separate them.
        /// </summary>
        [InDataModel("UpperFlangeThickness")]
        [Parent(nameof(uFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem upperFlangeThickness;

        [InDataModel("UpperFlangeWidth")]
        [Parent(nameof(uFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem upperFlangeWidth;

        [InDataModel("BottomFlangeThickness")]
        [Parent(nameof(bFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomFlangeThickness;

        [InDataModel("BottomFlangeWidth")]
        [Parent(nameof(bFlange))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomFlangeWidth;

        [InDataModel("WebThickness")]
        [Parent(nameof(web))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness;

        /// <summary>
        /// webDistance reads the WebDistance key but is labelled Inner_distance.
        /// </summary>
        [InDataModel("WebDistance")]
        [Parent(nameof(web))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webDistance;

        /// <summary>
        /// The combo is bound to WebAlignment. Its options are the center, left and right fields
        /// below, which are linked to it only through their Parent attribute.
        /// </summary>
        [InDataModel("WebAlignment")]
        [Parent(nameof(web))]
        [VisibleWhen(false)]
        public IdeaComboBox webAlignment;

        [Parent(nameof(webAlignment))]
        [VisibleWhen(false)]
        public IdeaComboItem center;

        [Parent(nameof(webAlignment))]
        [VisibleWhen(false)]
        public IdeaComboItem left;

        [Parent(nameof(webAlignment))]
        [VisibleWhen(false)]
        public IdeaComboItem right;

        [Parent(nameof(material))]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="css"></param>
        public WeldedBoxDeltaDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            uFlange = new IdeaExpanderItem(Localization.Upper_Flange)
                { MinWidth = 300, MinHeight = 50 };
            bFlange = new IdeaExpanderItem(Localization.Bottom_Flange)
                { MinWidth = 300, MinHeight = 50 };
            web = new IdeaExpanderItem(Localization.Web) { MinWidth = 300, MinHeight = 50 };
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Box Delta" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
            upperFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
            upperFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
            bottomFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
            bottomFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
            webThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.Length);
            webDistance = new IdeaUnitTextBoxItem(Localization.Inner_distance, TypeUnit.Length);
            webAlignment = new IdeaComboBox(Localization.Alignment);
            // Each option pairs a localized label with one CssAlignment member: Center, Left or
            // Right.
            center = new IdeaComboItem(Localization.BoxDeltaDescription_center_Center, CssAlignment.Center);
            left = new IdeaComboItem(Localization.BoxDeltaDescription_left_Left, CssAlignment.Left);
            right = new IdeaComboItem(Localization.BoxDeltaDescription_right_Right, CssAlignment.Right);

            // When Components is null, the material is null and the filter stays at All; only an
            // IMatConcrete selects Concrete.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType selectedMaterialType = MaterialType.All;
            if (material is IMatConcrete concrete)
            {
                selectedMaterialType = MaterialType.Concrete;
            }

            // Unlike the lwn and Tw selectors, this call omits the trailing 0 argument.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType,
                selectedMaterialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }
    }
}
