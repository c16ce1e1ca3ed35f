/*
 * Declares the property-grid items for a cross-section typed "U Shape" with five length
 * parameters: h, b, tb, tl and tr. The helper and cross-section go to BaseCrossSection, then the
 * body creates the type item and the unit text boxes in TypeUnit.Length. Unlike the T and TT
 * descriptions, its InDataModel names are short forms, and each field name matches its constructor
 * string.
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
    public class UShapeDescription : BaseCrossSection
    {
        public UShapeDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "U Shape"
            };
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length, null);
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length, null);
            // tb, tl and tr each pass their own field name as the constructor string.
            tb = new IdeaUnitTextBoxItem("tb", TypeUnit.Length, null);
            tl = new IdeaUnitTextBoxItem("tl", TypeUnit.Length, null);
            tr = new IdeaUnitTextBoxItem("tr", TypeUnit.Length, null);
        }
       
        #region General

        [Parent(GridItemTag.GeneralExpander)]
        public IdeaTextBoxItem type;

        #endregion

        #region Geometry
        /// <summary>
        /// Data-model names here are "H" and "B", not the "Height" and "Width" of the T-shape
        /// classes, so the two families cannot share mapping strings.
        /// </summary>
        [InDataModel("H")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h;
        [InDataModel("B")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem b;
        /// <summary>
        /// Tb, Tl and Tr are the mapped names for the three remaining fields; the case must match
        /// the strings as written.
        /// </summary>
        [InDataModel("Tb")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tb;
        [InDataModel("Tl")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tl;
        [InDataModel("Tr")]
        [Parent(GridItemTag.Geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tr;
        #endregion
    }
}
