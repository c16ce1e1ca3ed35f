/*
 * Sets up the property-grid entries for a tube cross-section. A fixed "Tube" type label goes in
 * the general section. Three geometry boxes follow, captioned r, t and α. Through nameof they are
 * tied to TubeGeometry.Radius, Thickness and ArcDiscrAngle. Every geometry field carries
 * VisibleWhen(false).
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
    public class SteelTubeDescription : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SteelTubeDescription"/> class.
        /// </summary>
        /// <param name="css"></param>
        public SteelTubeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Tube" };
            // The field is named diameter, but its caption is r and its InDataModel target is
            // TubeGeometry.Radius; the mapping follows the attribute, not the field name, so the
            // value edited is the Radius property.
            diameter = new IdeaUnitTextBoxItem("r", TypeUnit.Length1);
            thickness = new IdeaUnitTextBoxItem("t", TypeUnit.Length1);
            // α uses TypeUnit.Angle while r and t use Length1, so a tube mixes two unit
            // categories.
            alfa = new IdeaUnitTextBoxItem("α", TypeUnit.Angle);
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
        /// The radius.
        /// </summary>
        [InDataModel(nameof(TubeGeometry.Radius))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem diameter;

        [InDataModel(nameof(TubeGeometry.Thickness))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness;

        /// <summary>
        /// As in the circle template, the angle box maps to an ArcDiscrAngle property, here on
        /// TubeGeometry.
        /// </summary>
        [InDataModel(nameof(TubeGeometry.ArcDiscrAngle))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem alfa;
        #endregion
    }
}
