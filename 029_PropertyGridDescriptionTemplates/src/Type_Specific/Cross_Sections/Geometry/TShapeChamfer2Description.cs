/*
 * Declares the property-grid items for a cross-section typed "T Shape" with seven length
 * parameters, more than any other single-T description here. The helper and cross-section go
 * unchanged to BaseCrossSection. The body then creates the type item and seven unit text boxes,
 * all in TypeUnit.Length. Attributes on each public field give its placement: a Parent tag picks
 * the general expander or the geometry group, and each geometry field also carries an InDataModel
 * name and VisibleWhen(false).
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
    public class TShapeChamfer2Description : BaseCrossSection
    {
        /// <summary>
        /// C# runs the base constructor before this body, so every field below is still null while
        /// BaseCrossSection's constructor executes.
        /// </summary>
        public TShapeChamfer2Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // The type item is labelled with Localization.Type and fixed to "T Shape", the same
            // text TShapeDescription uses, so that string alone does not tell the two classes
            // apart.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "T Shape"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            // Field th gets the string "hf" and the data-model name TopFlangeWidth; the field
            // name, the constructor string and the mapped name all differ, so check all three when
            // renaming.
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            // tfh is paired with TopFlangeHaunch2 here, while TShapeRev1Description and
            // TTShape1Description pair their tfh with TopFlangeHaunch.
            tfh = new IdeaUnitTextBoxItem("htf", TypeUnit.Length, null);
            bw = new IdeaUnitTextBoxItem("bw", TypeUnit.Length, null);
            // bwh and bwh2 map to WallHaunch1 and WallHaunch2, whereas TShapeRev2Description's bwh
            // maps to plain WallHaunch.
            bwh = new IdeaUnitTextBoxItem("bwh", TypeUnit.Length, null);
            bwh2 = new IdeaUnitTextBoxItem("bwh2", TypeUnit.Length, null);
        }
        
        #region General

        /// <summary>
        /// Of this class's fields, only this one lacks InDataModel and VisibleWhen.
        /// </summary>
        [Parent(GridItemTag.GeneralExpander)]
        public IdeaTextBoxItem type;

        #endregion

        #region Geometry
        /// <summary>
        /// Every geometry field repeats the same pattern: an InDataModel string, the Geometry
        /// parent tag and VisibleWhen(false).
        /// </summary>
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
        [InDataModel("TopFlangeHaunch2")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tfh;
        [InDataModel("WallWidth")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bw;
        [InDataModel("WallHaunch1")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bwh;
        [InDataModel("WallHaunch2")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bwh2;
        #endregion
    }
}
