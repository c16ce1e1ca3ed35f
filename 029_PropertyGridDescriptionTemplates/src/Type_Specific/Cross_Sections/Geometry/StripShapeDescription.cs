/*
 * Sets up the property-grid entries for a strip cross-section, whose type box holds the literal
 * "Plate". Two length boxes, captioned b and t, are tied through nameof to StripGeometry.Width and
 * StripGeometry.Height. Neither geometry field carries VisibleWhen.
 */
using System;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using PrideZa.PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry
{
    public class StripShapeDescription : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StripShapeDescription"/> class.
        /// </summary>
        /// <param name="css"></param>
        public StripShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Plate" };
            width = new IdeaUnitTextBoxItem("b", TypeUnit.Length1);
            // The field height is captioned t, yet its InDataModel target is StripGeometry.Height.
            // The caption is only displayed text, so the value edited is the Height property, and
            // renaming the caption leaves that mapping untouched.
            height = new IdeaUnitTextBoxItem("t", TypeUnit.Length1);
        }

        #region Atributes

        // CROSS SECTION

        // General
        /// <summary>
        /// The type.
        /// </summary>
        [Parent(Section.generalExpander)]
        public IdeaTextBoxItem type;

        // Geometry
        /// <summary>
        /// The width.
        /// </summary>
        [InDataModel(nameof(StripGeometry.Width))]
        [Parent(Section.geometry)]
        public IdeaUnitTextBoxItem width;

        /// <summary>
        /// The height.
        /// </summary>
        [InDataModel(nameof(StripGeometry.Height))]
        [Parent(Section.geometry)]
        public IdeaUnitTextBoxItem height;

        #endregion
    }
}
