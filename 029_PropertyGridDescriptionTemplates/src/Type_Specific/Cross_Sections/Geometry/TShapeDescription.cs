/*
 * Declares the property-grid items for a cross-section typed "T Shape" with four length
 * parameters. BaseCrossSection's constructor receives the helper and cross-section first. The body
 * then fills the type item and the unit text boxes h, b, th and sh, each in TypeUnit.Length and
 * tagged for the geometry group.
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
    public class TShapeDescription : BaseCrossSection
    {
        /// <summary>
        /// The base constructor runs before these assignments, so the fields are null during it.
        /// </summary>
        public TShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "T Shape"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length, null);
            // sh is created with "bw" and mapped to WallWidth, the same pairing
            // TShapeChamfer2Description gives its field named bw.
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
        /// <summary>
        /// th is created with "hf" but mapped to TopFlangeWidth, so the mapped name, not the field
        /// name, links it to the model.
        /// </summary>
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
