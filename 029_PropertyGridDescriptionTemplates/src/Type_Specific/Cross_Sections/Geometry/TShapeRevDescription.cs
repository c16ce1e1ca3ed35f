/*
 * Declares the property-grid items for a cross-section typed "T Shape rev" with four length
 * parameters: h, b, th and sh. The helper and cross-section go to BaseCrossSection, then the body
 * creates the type item and the unit text boxes.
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
    public class TShapeRevDescription : BaseCrossSection
    {
        public TShapeRevDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // TShapeRev1Description and TShapeRev2Description set the same "T Shape rev" text.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "T Shape rev"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            // The four mappings (Height, Width, TopFlangeWidth, WallWidth) match
            // TShapeDescription's; the two classes differ in the type text.
            sh = new IdeaUnitTextBoxItem("bw", TypeUnit.Length, null);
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
        #endregion
    }
}
