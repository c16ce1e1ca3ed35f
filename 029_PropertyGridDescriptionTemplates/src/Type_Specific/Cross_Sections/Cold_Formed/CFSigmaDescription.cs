/*
 * Builds the property-grid description of a sigma section. It has eight metre-based geometry
 * items: the outer dimensions and lip, plus H1, H2 and B1 for the web. These three are labelled as
 * the middle web height, the edge web height and the web fold depth. Each geometry field maps to a
 * same-named data-model property and carries VisibleWhen(false). The constructor also sets the
 * material selector's starting type, steel or concrete, from the first component's material.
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
    public class CFSigmaDescription : BaseCrossSectionWithoutMaterial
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

        /// <summary>
        /// Maps to the data-model property Lip, though the field is named liplength.
        /// </summary>
        [InDataModel("Lip")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem liplength;

        [InDataModel("Thickness")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness;

        [InDataModel("Radius")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius;

        /// <summary>
        /// h1, h2 and b1 map to the data-model properties H1, H2 and B1. Their meaning comes only
        /// from the localized labels given in the constructor.
        /// </summary>
        [InDataModel("H1")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h1;

        [InDataModel("H2")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h2;

        [InDataModel("B1")]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem b1;

        [Parent("material")]
        [InDataModel("Material")]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        /// <summary>
        /// Items are created after the base constructor has run. Each item gets a localized label,
        /// a unit and an empty child-item array.
        /// </summary>
        public CFSigmaDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type, new PropertyItem[0]) { InternalValue = "Cold-formed sigma section" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.meter, null, new PropertyItem[0]);
            width = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.meter, null, new PropertyItem[0]);
            liplength = new IdeaUnitTextBoxItem(Localization.Lip_length, TypeUnit.meter, null, new PropertyItem[0]);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.meter, null, new PropertyItem[0]);
            innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius, TypeUnit.meter, null, new PropertyItem[0]);
            // Per the labels, H1 is the middle web segment, H2 is the edge web segment and B1 is
            // the depth of the web fold.
            h1 = new IdeaUnitTextBoxItem(Localization.Height_of_middle_part_of_the_web, TypeUnit.meter, null, new PropertyItem[0]);
            h2 = new IdeaUnitTextBoxItem(Localization.Height_of_edge_part_of_the_web, TypeUnit.meter, null, new PropertyItem[0]);
            b1 = new IdeaUnitTextBoxItem(Localization.Depth_of_web_fold, TypeUnit.meter, null, new PropertyItem[0]);
            // Reads only the first component. If Components or the first item is null, material is
            // null and the steel default stays.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType stewe = MaterialType.steel;
            // Only an IMatConcrete material switches the selector to concrete. For example, any
            // steel material, or no material, keeps steel.
            if (material != null && material is IMatConcrete)
            {
                stewe = MaterialType.concrete;
            }
            // The selector receives the chosen type together with the helper's state, country
            // code, materials and project. The remaining arguments are 0 and an empty combo-item
            // array.
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, stewe,
                helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0, new IdeaComboItem[0]);
        }
    }
}
