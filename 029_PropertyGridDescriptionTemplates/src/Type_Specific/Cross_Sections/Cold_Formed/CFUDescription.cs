/*
 * Builds the property-grid description of a U section. It has four metre-based geometry items
 * (height, width, thickness and inner radius) and a fixed type caption. A material selector is
 * seeded with steel or concrete. The seed depends only on whether the first component of the
 * cross-section holds a concrete material.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;
using System;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Cold_Formed
{
    public class CFUDescription : BaseCrossSectionWithoutMaterial
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;

        /// <summary>
        /// Each geometry field maps to a same-named data-model property, except innerRadius, which
        /// maps to Radius. All carry VisibleWhen(false).
        /// </summary>
        [InDataModel("Height")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        [InDataModel("Width")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width;

        [InDataModel("Thickness")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness;

        [InDataModel("Radius")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius;

        /// <summary>
        /// Material item mapped to the data-model Material property. It uses the predefined
        /// no-validation validator.
        /// </summary>
        [Parent("material")]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public CFUDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type, new PropertyItem[0]) { InternalValue = "Cold-formed U section" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.meter, null, new PropertyItem[0]);
            width = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.meter, null, new PropertyItem[0]);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.meter, null, new PropertyItem[0]);
            innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius, TypeUnit.meter, null, new PropertyItem[0]);
            // Null-conditional access gives null when Components or the first item is null. In
            // that case the steel default applies.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType stewe = MaterialType.steel;
            // For example, a first component made of a concrete material gives
            // MaterialType.concrete; otherwise the type stays steel.
            if (material != null && material is IMatConcrete)
            {
                stewe = MaterialType.concrete;
            }
            // Only the starting material type varies between sections. The other selector
            // arguments come straight from the helper.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, stewe,
                helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0, new IdeaComboItem[0]);
        }
    }
}
