/*
 * Sets up the property-grid entries for the Trapezoid1 cross-section. A fixed type label goes in
 * the general section. Three length boxes, h, bt and bb, are tied through nameof to
 * Trapezoid1Geometry.H, Bt and Bb. It matches the trapezoidal template field for field, with three
 * differences: the geometry class, the type text, and VisibleWhen(false) on every geometry field.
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
    /// base(helper, css) runs before the constructor body, so none of the items below exist yet
    /// while the base constructor executes.
    /// </summary>
    public class Trapezoid1Description : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Trapezoid1Description"/> class.
        /// </summary>
        /// <param name="css"></param>
        public Trapezoid1Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // The caption comes from Localization.Type, but the value "Trapezoid1Shape" is a fixed
            // literal with no space, unlike the "Trapezoidal Shape" text of the other trapezoid
            // template.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "Trapezoid1Shape"
            };

            // All three boxes use TypeUnit.Length1, so bt and bb share the length unit of h.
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
        [InDataModel(nameof(Trapezoid1Geometry.H))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        /// <summary>
        /// The bt.
        /// </summary>
        [InDataModel(nameof(Trapezoid1Geometry.Bt))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bt;

        /// <summary>
        /// The bb.
        /// </summary>
        [InDataModel(nameof(Trapezoid1Geometry.Bb))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bb;

        #endregion
    }
}
