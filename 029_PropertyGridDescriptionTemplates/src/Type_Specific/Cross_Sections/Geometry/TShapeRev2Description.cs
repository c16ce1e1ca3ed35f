/*
 * Declares the property-grid items for a cross-section typed "T Shape rev" with five length
 * parameters. These are the four of TShapeRevDescription plus bwh, which maps to WallHaunch.
 * BaseCrossSection's constructor runs first with the helper and cross-section, then the body
 * creates the type item and the unit text boxes in TypeUnit.Length.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;
using System;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry
{
    public class TShapeRev2Description : BaseCrossSection
    {
        public TShapeRev2Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // This text matches TShapeRevDescription and TShapeRev1Description, so only their
            // geometry fields tell the three apart.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "T Shape rev"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            sh = new IdeaUnitTextBoxItem("bw", TypeUnit.Length, null);
            // bwh maps to WallHaunch, while TShapeChamfer2Description uses two items mapped to
            // WallHaunch1 and WallHaunch2.
            bwh = new IdeaUnitTextBoxItem("bwh", TypeUnit.Length, null);
        }
        #region General

        [Parent(GridItemTag.GeneralExpander)]
        public IdeaTextBoxItem type;

        #endregion

        #region Geometry
        [InDataModel("Height")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h;
        [InDataModel("Width")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem b;
        [InDataModel("TopFlangeWidth")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem th;
        [InDataModel("WallWidth")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem sh;
        /// <summary>
        /// Differs from TShapeRev1Description only here: a wall haunch in place of a top flange
        /// haunch.
        /// </summary>
        [InDataModel("WallHaunch")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bwh;
        #endregion
    }
}
