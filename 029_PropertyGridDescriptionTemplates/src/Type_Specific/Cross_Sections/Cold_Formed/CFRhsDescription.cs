/*
 * Builds the property-grid description of a rectangular hollow section. It uses height, width,
 * thickness and inner radius, all in metres, plus a fixed type caption. Unlike the other
 * descriptions here, it derives from BaseCrossSection. It declares no material field and does no
 * material-type lookup; the helper and css go only to its base constructor.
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
    public class CFRhsDescription : BaseCrossSection
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type;

        /// <summary>
        /// Geometry fields here carry no VisibleWhen attribute, only a data-model mapping and the
        /// geometry parent.
        /// </summary>
        [InDataModel("Height")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem height;

        [InDataModel("Width")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem width;

        [InDataModel("Thickness")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem thickness;

        [InDataModel("Radius")]
        [Parent("geometry")]
        public IdeaUnitTextBoxItem innerRadius;

        /// <summary>
        /// Only the caption and the four geometry items are created here.
        /// </summary>
        public CFRhsDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type, new PropertyItem[0]) { InternalValue = "Cold-formed rectangular hollow section" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.meter, null, new PropertyItem[0]);
            width = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.meter, null, new PropertyItem[0]);
            thickness = new IdeaUnitTextBoxItem(Localization.Thickness, TypeUnit.meter, null, new PropertyItem[0]);
            innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius, TypeUnit.meter, null, new PropertyItem[0]);
        }
    }
}
