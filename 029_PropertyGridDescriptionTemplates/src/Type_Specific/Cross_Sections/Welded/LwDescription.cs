/*
 * Describes the property-grid panel for an lw cross-section. Each public field annotated here
 * becomes a grid item: ParentAttribute places it under a parent item, and InDataModel binds it to
 * a data-model property of that name. The constructor builds every item from the helper and
 * section that it also hands to the base class. It records the section name, creates two hidden
 * expanders and four hidden length inputs, fixes the type text to "lw", and picks steel or
 * concrete for the material selector from the first component's material.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using System;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Welded
{
    public class LwDescription : BaseCrossSectionWithoutMaterial
    {
        /// <summary>
        /// Hidden expander that groups the flange inputs, which name it as their parent by its
        /// field name "flange".
        /// </summary>
        [VisibleWhen(false)]
        public IdeaExpanderItem flange;

        [VisibleWhen(false)]
        public IdeaExpanderItem web;

        [ParentAttribute("generalExpander")]
        public IdeaTextBoxItem type;

        [ParentAttribute("geometry")]
        [InDataModel("Height")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        /// <summary>
        /// This item and webThickness share the Localization.Thickness label, so only their parent
        /// expander, flange or web, tells them apart in the grid.
        /// </summary>
        [ParentAttribute("flange")]
        [InDataModel("FlangeThickness")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem flangeThickness;

        [ParentAttribute("flange")]
        [InDataModel("FlangeWidth")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem flangeWidth;

        [ParentAttribute("web")]
        [InDataModel("WebThickness")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness;

        /// <summary>
        /// Bound to the Material property with no validation applied to the selection.
        /// </summary>
        [ParentAttribute("material")]
        [InDataModel("Material")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// The name of the section being edited (not a field of the panel: the grid takes every
        /// public field as an item).
        /// </summary>
        internal string new_cs_name;

        public LwDescription(Tools.MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // Taken from the section before any item is built, so it holds the name the section
            // had when the panel was opened.
            new_cs_name = css.Name;
            flange = new IdeaExpanderItem(Localization.Flange);
            web = new IdeaExpanderItem(Localization.Web);

            // The type is set through InternalValue to the fixed text "lw" instead of being read
            // from the section.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "lw"
            };

            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.length);

            flangeThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.length);

            flangeWidth = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.length);

            webThickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.length);


            // Only the first component decides the material kind. A null Components list or a null
            // first item leaves firstMaterial null.
            var firstMaterial = css.Components?.Items[0]?.Material;
            // Steel is the default and stays in force for a null material and for any material
            // that is not IMatConcrete.
            SyneLin.WsLibCssService.MaterialType ideaCADMaterialType = SyneLin.WsLibCssService.MaterialType.KIND_Steel;
            if (firstMaterial != null)
            {
                if (firstMaterial is IMatConcrete)
                {
                    ideaCADMaterialType = SyneLin.WsLibCssService.MaterialType.KIND_Concrete;
                }
            }

            // The helper's state, country code, material list and project pass straight through to
            // the selector along with the chosen kind.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, ideaCADMaterialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }
    }
}
