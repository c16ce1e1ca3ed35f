/*
 * Builds the property-grid description of an omega section. The constructor creates one labelled
 * item for each field. The attributes on each field name its parent group: general, geometry or
 * material. Where an InDataModel attribute is present, it also names the data-model property the
 * field maps to. All geometry lengths use metres. The material selector starts on steel unless the
 * section's first component already holds a concrete material.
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
    public class CFOmegaDescription : BaseCrossSectionWithoutMaterial
    {
        /// <summary>
        /// Fixed caption for the section type, set in the constructor. It is the only field here
        /// without a data-model mapping.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;

        /// <summary>
        /// Each geometry field links a data-model property to a text box with a metre unit. All
        /// five carry VisibleWhen(false).
        /// </summary>
        [InDataModel("Height")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        [InDataModel("Width")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width;

        [InDataModel("UpperFlWidth")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem topFlangeWidth;

        [InDataModel("Thickness")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness;

        [InDataModel("Radius")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius;

        [Parent("material")]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public CFOmegaDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type, new PropertyItem[0]) { InternalValue = "Cold-formed omega section" };
            // The Height and Width properties are labelled with the leg-length texts instead of
            // the plain Height and Width labels.
            height = new IdeaUnitTextBoxItem(Localization.length_from_vertical_leg, TypeUnit.meter, null, new PropertyItem[0]);
            width = new IdeaUnitTextBoxItem(Localization.length_from_horizontal_leg, TypeUnit.meter, null, new PropertyItem[0]);
            topFlangeWidth = new IdeaUnitTextBoxItem(Localization.Top_flange_width, TypeUnit.meter, null, new PropertyItem[0]);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.meter, null, new PropertyItem[0]);
            innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius, TypeUnit.meter, null, new PropertyItem[0]);
            // Only the first component's material is read. A null Components or a null first item
            // gives null, which keeps the steel default below.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType stewe = MaterialType.steel;
            // Concrete is picked only when the material implements IMatConcrete. For example, a
            // steel material or null leaves MaterialType.steel.
            if (material != null && material is IMatConcrete)
            {
                stewe = MaterialType.concrete;
            }
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, stewe,
                helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0, new IdeaComboItem[0]);
        }
    }
}
