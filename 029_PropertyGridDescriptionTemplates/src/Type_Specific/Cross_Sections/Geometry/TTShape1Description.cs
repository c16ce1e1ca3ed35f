/*
 * Declares the property-grid items for a cross-section typed "TT Shape" with seven length
 * parameters. These are the five of TTShapeDescription plus a top flange haunch and a wall haunch.
 * BaseCrossSection receives the helper and cross-section first, then the body creates the type
 * item and the unit text boxes, all in TypeUnit.Length. Each geometry field links to the model
 * through its InDataModel string.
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
    public class TTShape1Description : BaseCrossSection
    {
        public TTShape1Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // "TT Shape" is also used by TTShapeDescription, so only the geometry fields tell the
            // two apart.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "TT Shape"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            // tfh is created with "htf" and maps to TopFlangeHaunch.
            tfh = new IdeaUnitTextBoxItem("htf", TypeUnit.Length, null);
            sh = new IdeaUnitTextBoxItem("bw", TypeUnit.Length, null);
            // shh is created with "bwh" and maps to WallHaunch2. It is the only wall-haunch item
            // in this class, and its field name matches neither string.
            shh = new IdeaUnitTextBoxItem("bwh", TypeUnit.Length, null);
            // bs maps to WallSpace, a field that appears only in the TT descriptions.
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
        [InDataModel("TopFlangeHaunch")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tfh;
        [InDataModel("WallWidth")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem sh;
        [InDataModel("WallHaunch2")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem shh;
        [InDataModel("WallSpace")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bs;
        #endregion
    }
}
