/*
 * Describes a Box Delta cross-section for the property grid, deriving from BaseCrossSection rather
 * than BaseCrossSectionWithoutMaterial and adding no material selector. Three expanders group the
 * flange and web fields. Each geometry field is bound by nameof to a CssBoxDeltaI member,
 * including the web alignment, which is offered as a combo of Center, Left and Right. Every
 * expander, geometry field and combo item carries VisibleWhen(false), and the constructor only
 * forwards to the base.
 */
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.CrossSection;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using System;
using PropertyGrid.Tools;
using TypeUnit = SyneLin.Common.TypeUnit;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Box
{
    public class BoxDeltaDescription : BaseCrossSection
    {
        /// <summary>
        /// The Parent attributes below refer to uFlange, bFlange and web by string literal, so
        /// renaming one of these fields means updating those strings too.
        /// </summary>
        [VisibleWhen(false)]
        public IdeaExpanderItem uFlange = new IdeaExpanderItem(Localization.Upper_Flange);

        [VisibleWhen(false)]
        public IdeaExpanderItem bFlange = new IdeaExpanderItem(Localization.Bottom_Flange);

        [VisibleWhen(false)]
        public IdeaExpanderItem web = new IdeaExpanderItem(Localization.Web);

        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
        {
            InternalValue = "Box Delta"
        };

        #region geometry
        /// <summary>
        /// nameof(CssBoxDeltaI.Height) passes only "Height", not the type name. The type part only
        /// makes the compiler check that the member exists.
        /// </summary>
        [InDataModel(nameof(CssBoxDeltaI.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new IdeaUnitTextBoxItem(Localization.Height,TypeUnit.Length);

        [InDataModel(nameof(CssBoxDeltaI.UpperFlangeThickness))]
        [Parent("uFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem upperFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        [InDataModel(nameof(CssBoxDeltaI.UpperFlangeWidth))]
        [Parent("uFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem upperFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width,TypeUnit.Length);

        [InDataModel(nameof(CssBoxDeltaI.BottomFlangeThickness))]
        [Parent("bFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        [InDataModel(nameof(CssBoxDeltaI.BottomFlangeWidth))]
        [Parent("bFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width,TypeUnit.Length);

        [InDataModel(nameof(CssBoxDeltaI.WebThickness))]
        [Parent("web")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        [InDataModel(nameof(CssBoxDeltaI.WebDistance))]
        [Parent("web")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webDistance = new IdeaUnitTextBoxItem(Localization.Inner_distance,TypeUnit.Length);

        /// <summary>
        /// Bound to WebAlignment. Its options are the three combo items below, each tied to a
        /// CssAlignment value.
        /// </summary>
        [InDataModel(nameof(CssBoxDeltaI.WebAlignment))]
        [Parent("web")]
        [VisibleWhen(false)]
        public IdeaComboBox webAlignment = new IdeaComboBox(Localization.Alignment);

        /// <summary>
        /// Parent uses nameof here, so renaming webAlignment updates the link, unlike the string
        /// literals used for the expanders.
        /// </summary>
        [Parent(nameof(webAlignment))]
        [VisibleWhen(false)]
        public IdeaComboItem center = new IdeaComboItem(Localization.BoxDeltaDescription_center_Center, CssAlignment.Center);

        [Parent(nameof(webAlignment))]
        [VisibleWhen(false)]
        public IdeaComboItem left = new IdeaComboItem(Localization.BoxDeltaDescription_left_Left, CssAlignment.Left);

        [Parent(nameof(webAlignment))]
        [VisibleWhen(false)]
        public IdeaComboItem right = new IdeaComboItem(Localization.BoxDeltaDescription_right_Right, CssAlignment.Right);
        #endregion

        /// <summary>
        /// Field initializers above run before this base constructor call, so every item already
        /// exists when the base constructor runs.
        /// </summary>
        public BoxDeltaDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {

        }
    }
}
