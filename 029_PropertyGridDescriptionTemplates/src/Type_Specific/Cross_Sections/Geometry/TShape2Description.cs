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
    /// Template for a T shape with a wall haunch instead of a flange haunch. Its members are bound
    /// by string names, and all of them are hidden.
    /// </summary>
    public class TShape2Description : BaseCrossSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TShape2Description"/> class.
        /// </summary>
        /// <param name="css"></param>
        public TShape2Description(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // This template shares the internal value "T Shape" with the other T templates; the
            // shape kind has to come from the class, not this string.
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
        /// The wall width.
        /// </summary>
        [InDataModel("WallWidth")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem sh;

        /// <summary>
        /// The wall haunch.
        /// </summary>
        [InDataModel("WallHaunch")]
        [Parent(Section.geometry)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bwh;

        #endregion
    }
}
