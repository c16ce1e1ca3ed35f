/*
 * Sets up the property-grid entries for a circular steel cross-section. A fixed "Circle" type
 * label goes in the general section. Two geometry boxes follow: d, a length, and α, an angle.
 * InDataModel ties them through nameof to CircleGeometry.Diameter and
 * CircleGeometry.ArcDiscrAngle.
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
    public class SteelCircleDescription : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SteelCircleDescription"/> class.
        /// </summary>
        /// <param name="css"></param>
        public SteelCircleDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Circle" };
            diameter = new IdeaUnitTextBoxItem("d", TypeUnit.Length1);
            // α uses TypeUnit.Angle rather than Length1, so its value is handled in the angle unit
            // category while d stays a length.
            alfa = new IdeaUnitTextBoxItem("α", TypeUnit.Angle);
        }

        #region Atributes

        // CROSS SECTION

        // General
        /// <summary>
        /// The type.
        /// </summary>
        [Parent(Section.generalExpander)] public IdeaTextBoxItem type;

        // Geometry
        /// <summary>
        /// The diameter.
        /// </summary>
        [InDataModel(nameof(CircleGeometry.Diameter))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem diameter;

        /// <summary>
        /// alfa has no doc comment; its InDataModel target is ArcDiscrAngle, the same property name
        /// that the tube template maps its α box to.
        /// </summary>
        [InDataModel(nameof(CircleGeometry.ArcDiscrAngle))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem alfa;

        #endregion
    }
}
