/*
 * Builds the property-grid description of a regular polygon section. Its geometry has radius,
 * vertex count, thickness and fold radius. The vertex count is unitless and the rest are in
 * metres. The constructor picks the material selector's starting type, steel or concrete, from the
 * first component's material. It then builds the selector from the helper's state, country code,
 * material list and project.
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
    public class CFRegPolygonDescription : BaseCrossSectionWithoutMaterial
    {
        /// <summary>
        /// Caption item holding the fixed section-type text. It has no data-model mapping.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;

        [InDataModel("Radius")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem radius;

        /// <summary>
        /// Vertices is held in a unit text box, but with TypeUnit.unitLess, so it carries no length
        /// unit.
        /// </summary>
        [InDataModel("Vertices")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem vertices;

        [InDataModel("Thickness")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness;

        [InDataModel("FoldRadius")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem foldRadius;

        [Parent("material")]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// The helper and css are passed to the base before any item is created. css is then read
        /// again for its material.
        /// </summary>
        public CFRegPolygonDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type, new PropertyItem[0]) { InternalValue = "Cold-formed regular polygon" };
            radius = new IdeaUnitTextBoxItem(Localization.Radius, TypeUnit.meter, null, new PropertyItem[0]);
            vertices = new IdeaUnitTextBoxItem(Localization.Number_of_vertices, TypeUnit.unitLess, null, new PropertyItem[0]);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.meter, null, new PropertyItem[0]);
            foldRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius_of_fold, TypeUnit.meter, null, new PropertyItem[0]);
            // A null Components or a null first item yields null here, and the default steel type
            // is kept.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType stewe = MaterialType.steel;
            // For example, a concrete material of the first component switches the type to
            // concrete; any other material stays steel.
            if (material != null && material is IMatConcrete)
            {
                stewe = MaterialType.concrete;
            }
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, stewe,
                helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0, new IdeaComboItem[0]);
        }
    }
}
