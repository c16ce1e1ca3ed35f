/*
 * Describes a Box Fi cross-section for the property grid on BaseCrossSectionWithoutMaterial. Upper
 * flange, bottom flange and web expanders group length fields bound by nameof to CssBoxFiI
 * members, and a material selector is bound to ParamCS.Material. The expanders and geometry fields
 * carry VisibleWhen(false). The constructor maps the first component's material to Steel or
 * Concrete and builds the selector from the helper's state, country code, materials and project.
 */
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.CrossSection;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.PredefinedValidators;
using System;
using PropertyGrid.Tools;
using TypeUnit = SyneLin.Common.TypeUnit;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Box
{
    public class BoxFiDescription : BaseCrossSectionWithoutMaterial
    {
        /// <summary>
        /// Parent("uFlange"), Parent("bFlange") and Parent("web") below name these fields as
        /// literals, so a rename must update both sides.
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
            InternalValue = "Box Fi"
        };

        #region geometry
        [InDataModel(nameof(CssBoxFiI.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new IdeaUnitTextBoxItem(Localization.Height,TypeUnit.Length);

        [InDataModel(nameof(CssBoxFiI.UpperFlangeThickness))]
        [Parent("uFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem upperFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        [InDataModel(nameof(CssBoxFiI.UpperFlangeWidth))]
        [Parent("uFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem upperFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width,TypeUnit.Length);

        [InDataModel(nameof(CssBoxFiI.BottomFlangeThickness))]
        [Parent("bFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomFlangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        [InDataModel(nameof(CssBoxFiI.BottomFlangeWidth))]
        [Parent("bFlange")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bottomFlangeWidth = new IdeaUnitTextBoxItem(Localization.Width,TypeUnit.Length);

        [InDataModel(nameof(CssBoxFiI.WebThickness))]
        [Parent("web")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        /// <summary>
        /// Labelled as the inner distance and bound to CssBoxFiI.WebDistance. Like the other
        /// lengths, it uses TypeUnit.Length.
        /// </summary>
        [InDataModel(nameof(CssBoxFiI.WebDistance))]
        [Parent("web")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webDistance = new IdeaUnitTextBoxItem(Localization.Inner_distance,TypeUnit.Length);
        #endregion

        #region Material
        /// <summary>
        /// Unlike the geometry fields, it has no initializer and stays null until the constructor
        /// body runs, which is after the base constructor.
        /// </summary>
        [Parent("material")]
        [InDataModel(nameof(ParamCS.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;
        #endregion

        public BoxFiDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // A null Components or a null first item yields a null material. The first entry of
            // Items is indexed directly.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType materialType = MaterialType.Steel;
            // Example: a first material implementing IMatConcrete gives Concrete; a steel or null
            // one keeps the Steel default.
            if (material != null && material is IMatConcrete)
            {
                materialType = MaterialType.Concrete;
            }
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }
    }
}
