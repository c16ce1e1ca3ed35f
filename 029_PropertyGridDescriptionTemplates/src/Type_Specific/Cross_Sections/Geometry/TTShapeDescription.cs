/*
 * Declares the property-grid items for a cross-section typed "TT Shape" with five length
 * parameters: the four common T-shape mappings plus bs for WallSpace. The helper and cross-section
 * go to BaseCrossSection before the body creates the type item and the unit text boxes, each in
 * TypeUnit.Length.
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
    public class TTShapeDescription : BaseCrossSection
    {
        /// <summary>
        /// Base construction precedes these assignments, so the fields are null while
        /// BaseCrossSection's constructor runs.
        /// </summary>
        public TTShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "TT Shape"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            sh = new IdeaUnitTextBoxItem("bw", TypeUnit.Length, null);
            // bs, created with "bs", is the only field here that the single-T description
            // TShapeDescription lacks.
            bs = new IdeaUnitTextBoxItem("bs", TypeUnit.Length, null);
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
        /// Mapped to WallSpace, like bs in TTShape1Description.
        /// </summary>
        [InDataModel("WallSpace")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bs;
        #endregion
    }
}
