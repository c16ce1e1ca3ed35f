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
    /// Chamfered T shape that has both a flange haunch and a wall haunch. These bind to the
    /// "TopFlangeHaunch2" and "WallHaunch2" members, not the names used by the other T templates.
    /// </summary>
    public class TShapeChamfer1Description : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TShapeChamfer1Description"/> class.
        /// </summary>
        /// <param name="css"></param>
        public TShapeChamfer1Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // Shares the "T Shape" internal value with the other T templates; the field named bw
            // here matches sh in the other T templates and binds to the same "WallWidth" member.
            type = new IdeaTextBoxItem(Localization.Type)
            {
                InternalValue = "T Shape"
            };

            // Geometry 
            // H
            h = new IdeaUnitTextBoxItem("h", TypeUnit.Length1);
            // B
            b = new IdeaUnitTextBoxItem("b", TypeUnit.Length1);
            // Hf
            th = new IdeaUnitTextBoxItem("hf", TypeUnit.Length1);
            // Htf
            tfh = new IdeaUnitTextBoxItem("htf", TypeUnit.Length1);
            // Bw
            bw = new IdeaUnitTextBoxItem("bw", TypeUnit.Length1);
            // Bwh
            bwh = new IdeaUnitTextBoxItem("bwh", TypeUnit.Length1);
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
        [InDataModel("Height")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h;

        /// <summary>
        /// The width.
        /// </summary>
        [InDataModel("Width")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem b;

        /// <summary>
        /// The top flange width.
        /// </summary>
        [InDataModel("TopFlangeWidth")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem th;

        /// <summary>
        /// The top flange haunch.
        /// </summary>
        [InDataModel("TopFlangeHaunch2")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tfh;

        /// <summary>
        /// The wall width.
        /// </summary>
        [InDataModel("WallWidth")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bw;

        /// <summary>
        /// The wall haunch.
        /// </summary>
        [InDataModel("WallHaunch2")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bwh;

        #endregion
    }
}
