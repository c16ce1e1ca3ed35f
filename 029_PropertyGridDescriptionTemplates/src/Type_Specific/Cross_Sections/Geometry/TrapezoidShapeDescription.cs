/*
 * Sets up the property-grid entries for the trapezoidal cross-section. A "Trapezoidal Shape" type
 * label goes in the general section. Boxes h, bt and bb go in the geometry section, tied through
 * nameof to TrapezoidGeometry.H, Bt and Bb. Unlike Trapezoid1Description, no geometry field here
 * carries VisibleWhen; their attributes stop at InDataModel and Parent.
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
    /// <summary>
    /// The base constructor, given helper and css, runs before any item below is assigned, so it
    /// sees these fields as null.
    /// </summary>
    public class TrapezoidShapeDescription : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrapezoidShapeDescription"/> class.
        /// </summary>
        /// <param name="css"></param>
        public TrapezoidShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // Localization.Type supplies the box caption, while the value "Trapezoidal Shape"
            // stays a fixed English literal regardless of css.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "Trapezoidal Shape"
            };

            // Changing a caption here does not change which TrapezoidGeometry property the box
            // maps to; that link is set only by the InDataModel attribute on each field.
            height = new IdeaUnitTextBoxItem("h", TypeUnit.Length1);
            bt = new IdeaUnitTextBoxItem("bt", TypeUnit.Length1);
            bb = new IdeaUnitTextBoxItem("bb", TypeUnit.Length1);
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
        /// The height.
        /// </summary>
        [InDataModel(nameof(TrapezoidGeometry.H))]
        [Parent(Section.geometry)]
        public IdeaUnitTextBoxItem height;

        /// <summary>
        /// The bt.
        /// </summary>
        [InDataModel(nameof(TrapezoidGeometry.Bt))]
        [Parent(Section.geometry)]
        public IdeaUnitTextBoxItem bt;

        /// <summary>
        /// The bb.
        /// </summary>
        [InDataModel(nameof(TrapezoidGeometry.Bb))]
        [Parent(Section.geometry)]
        public IdeaUnitTextBoxItem bb;
        #endregion
    }
}
