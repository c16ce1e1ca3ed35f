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
    /// Template for a T shape with a top flange haunch. The members are bound by plain string
    /// names, not nameof, so a renamed model property is not caught at compile time.
    /// </summary>
    public class TShape1Description : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TShape1Description"/> class.
        /// </summary>
        /// <param name="css"></param>
        public TShape1Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // Every T-shape template uses the same internal value "T Shape", so this string alone
            // cannot tell TShape1, TShape2 and TShapeChamfer1 apart.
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
            // Bw
            sh = new IdeaUnitTextBoxItem("bw", TypeUnit.Length1);
            // Htf
            tfh = new IdeaUnitTextBoxItem("htf", TypeUnit.Length1);

        }

        #region Atributes

        // CROSS SECTION

        // General
        /// <summary>
        /// The type.
        /// </summary>
        [Parent(Section.generalExpander)] public IdeaTextBoxItem type;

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
        /// The wall width.
        /// </summary>
        [InDataModel("WallWidth")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem sh;

        /// <summary>
        /// The top flange haunch.
        /// </summary>
        [InDataModel("TopFlangeHaunch")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tfh;

        #endregion
    }
}
