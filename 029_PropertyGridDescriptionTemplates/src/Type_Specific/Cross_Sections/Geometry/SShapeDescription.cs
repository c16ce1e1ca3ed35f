/*
 * Sets up the property-grid entries for the SShape cross-section. The general section gets a type
 * label. The geometry section gets six length boxes: h, bt, bb, bw, tt and tb. Each box names its
 * SShapeGeometry property through nameof in InDataModel, and Parent places it in the geometry
 * section. Every geometry field here also carries VisibleWhen(false). That sets this template
 * apart from RO Shape and Plate, whose geometry fields have no VisibleWhen at all.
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
    /// Fields are assigned in the constructor body after base(helper, css) has returned, so the
    /// base constructor cannot see any of the items below.
    /// </summary>
    public class SShapeDescription : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SShapeDescription"/> class.
        /// </summary>
        /// <param name="css"></param>
        public SShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // The type text "SShape" is written without a space, unlike "RO Shape"; it is a
            // literal, so changing it changes only what the type box holds, not which geometry
            // class the fields map to.
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "SShape" };

            // Geometry
            // H
            height = new IdeaUnitTextBoxItem("h", TypeUnit.Length1);
            // Bt
            bt = new IdeaUnitTextBoxItem("bt", TypeUnit.Length1);
            // Bb
            bb = new IdeaUnitTextBoxItem("bb", TypeUnit.Length1);
            // Bw
            bw = new IdeaUnitTextBoxItem("bw", TypeUnit.Length1);
            // tt and tb have no label comment above them but follow the same pattern: a Length1
            // box whose caption is the lowercase form of its SShapeGeometry property name.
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
        /// The height.
        /// </summary>
        [InDataModel(nameof(SShapeGeometry.H))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        /// <summary>
        /// The bt.
        /// </summary>
        [InDataModel(nameof(SShapeGeometry.Bt))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bt;

        /// <summary>
        /// The bb.
        /// </summary>
        [InDataModel(nameof(SShapeGeometry.Bb))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bb;

        /// <summary>
        /// The bw.
        /// </summary>
        [InDataModel(nameof(SShapeGeometry.Bw))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bw;

        /// <summary>
        /// The tt.
        /// </summary>
        [InDataModel(nameof(SShapeGeometry.Tt))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tt;

        /// <summary>
        /// The tb.
        /// </summary>
        [InDataModel(nameof(SShapeGeometry.Tb))]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tb;

        #endregion
    }
}
