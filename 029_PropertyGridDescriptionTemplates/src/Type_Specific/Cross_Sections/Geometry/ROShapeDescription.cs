/*
 * Sets up the property-grid entries for the RO Shape cross-section. The general section gets a
 * fixed type label. The geometry section gets six length boxes: b, h, tl, tr, tt and tb. Each
 * geometry field names a RectangleGeometry property with nameof inside InDataModel. Renaming one
 * of those properties therefore fails to compile instead of leaving a stale string. The field
 * names themselves take no part in that link.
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
    /// The base constructor receives helper and css and runs before any field below is assigned, so
    /// during base construction every item declared here is still null.
    /// </summary>
    public class ROShapeDescription : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ROShapeDescription"/> class.
        /// </summary>
        /// <param name="css"></param>
        public ROShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // InternalValue holds the fixed type text; it is a literal and is not read from css,
            // so every RO Shape shows the same value whatever geometry it carries.
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "RO Shape" };

            // Geometry
            // B
            width = new IdeaUnitTextBoxItem("b", TypeUnit.Length1);
            height = new IdeaUnitTextBoxItem("h", TypeUnit.Length1);
            // The captions h, tl, tr, tt and tb are display text only. They all use
            // TypeUnit.Length1, so each is entered in the same length unit as b.
            tl = new IdeaUnitTextBoxItem("tl", TypeUnit.Length1);
            tr = new IdeaUnitTextBoxItem("tr", TypeUnit.Length1);
            tt = new IdeaUnitTextBoxItem("tt", TypeUnit.Length1);
            tb = new IdeaUnitTextBoxItem("tb", TypeUnit.Length1);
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
        [InDataModel(nameof(RectangleGeometry.B))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem width;

        /// <summary>
        /// The height.
        /// </summary>
        [InDataModel(nameof(RectangleGeometry.H))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem height;

        /// <summary>
        /// The tl.
        /// </summary>
        [InDataModel(nameof(RectangleGeometry.Tl))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem tl;

        /// <summary>
        /// The tr.
        /// </summary>
        [InDataModel(nameof(RectangleGeometry.Tr))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem tr;

        /// <summary>
        /// The tt.
        /// </summary>
        [InDataModel(nameof(RectangleGeometry.Tt))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem tt;

        /// <summary>
        /// The tb.
        /// </summary>
        [InDataModel(nameof(RectangleGeometry.Tb))]
        [Parent(Section.geometry)] public IdeaUnitTextBoxItem tb;

        #endregion
    }
}
