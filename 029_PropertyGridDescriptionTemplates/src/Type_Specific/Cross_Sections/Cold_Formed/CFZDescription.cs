/*
 * Builds the property-grid description of a Z section. It has metre-based height, width, thickness
 * and inner radius items, and a Mirror check box. All of these are mapped to data-model properties
 * and carry VisibleWhen(false). The constructor also sets up a material selector. Its starting
 * type is concrete only when the first component's material implements IMatConcrete; otherwise it
 * is steel.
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
    public class CFZDescription : BaseCrossSectionWithoutMaterial
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;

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
        /// The only check-box item among these cross-section descriptions. It maps to the
        /// data-model property Mirror, and the field is named mirrror.
        /// </summary>
        [InDataModel("Mirror")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaCheckBoxItem mirrror;

        [Parent("material")]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// The base constructor runs first. The items are then created, and the material selector
        /// is created last, because it needs the material type chosen just before it.
        /// </summary>
        public CFZDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type, new PropertyItem[0]) { InternalValue = "Cold-formed Z section" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.meter, null, new PropertyItem[0]);
            width = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.meter, null, new PropertyItem[0]);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.meter, null, new PropertyItem[0]);
            innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius, TypeUnit.meter, null, new PropertyItem[0]);
            // The check box takes only a label and an empty child array, with no unit.
            mirrror = new IdeaCheckBoxItem(Localization.Mirrored, new PropertyItem[0]);
            // Reads the first component only. A null Components or a null first item leaves
            // material null and keeps steel.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType stewe = MaterialType.steel;
            // For example, a concrete material sets the type to concrete; a steel material or null
            // keeps MaterialType.steel.
            if (material != null && material is IMatConcrete)
            {
                stewe = MaterialType.concrete;
            }
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, stewe,
                helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0, new IdeaComboItem[0]);
        }
    }
}
