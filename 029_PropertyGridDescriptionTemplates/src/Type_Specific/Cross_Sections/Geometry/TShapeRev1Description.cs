/*
 * Declares the property-grid items for a cross-section typed "T Shape rev" with five length
 * parameters. These are the four of TShapeRevDescription plus tfh, which maps to TopFlangeHaunch.
 * The helper and cross-section go to BaseCrossSection before the body creates the type item and
 * the unit text boxes, all in TypeUnit.Length.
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
    public class TShapeRev1Description : BaseCrossSection
    {
        public TShapeRev1Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // "T Shape rev" is shared with TShapeRevDescription and TShapeRev2Description, so only
            // their geometry fields set the three apart.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "T Shape rev"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            sh = new IdeaUnitTextBoxItem("bw", TypeUnit.Length, null);
            // tfh uses the same string "htf" as tfh in TShapeChamfer2Description but maps to
            // TopFlangeHaunch, not TopFlangeHaunch2.
            tfh = new IdeaUnitTextBoxItem("htf", TypeUnit.Length, null);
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
        /// This is the only field that separates this class from TShapeRevDescription; the other
        /// four mappings are identical.
        /// </summary>
        [InDataModel("TopFlangeHaunch")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tfh;
        #endregion
    }
}
