/*
 * Describes an I-shaped cross-section for the property grid. Each of the eight geometry items is
 * bound by nameof to a ccsISectionWithHaunch property, and each carries Parent(GEOMETRY) and
 * VisibleWhen(false). All eight are Length-unit text boxes. The constructor does nothing beyond
 * the BaseCrossSection call.
 */
using SyneLin.OpenModel.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Geometry
{
    public class IShapeBaseDescription : BaseCrossSection
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "I Shape with haunch"
        };

        [InDataModel(nameof(ccsISectionWithHaunch.H))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem h = new("h", SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// The field name, bound property and label all differ here: field b binds Bh but is
        /// labelled "btf". The binding follows the InDataModel argument, not the field name or the
        /// label.
        /// </summary>
        [InDataModel(nameof(ccsISectionWithHaunch.Bh))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem b = new("btf", SyneLin.Common.TypeUnit.Length);


        /// <summary>
        /// Likewise s binds Bs with the label "bbf", so renaming the field alone leaves the binding
        /// unchanged.
        /// </summary>
        [InDataModel(nameof(ccsISectionWithHaunch.Bs))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem s = new("bbf", SyneLin.Common.TypeUnit.Length);

        [InDataModel(nameof(ccsISectionWithHaunch.Ts))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem ts = new("hbf", SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// bfh binds Bfh but shows the label "hbfh".
        /// </summary>
        [InDataModel(nameof(ccsISectionWithHaunch.Bfh))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem bfh = new("hbfh", SyneLin.Common.TypeUnit.Length);

        [InDataModel(nameof(ccsISectionWithHaunch.Th))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem th = new("htf", SyneLin.Common.TypeUnit.Length);

        [InDataModel(nameof(ccsISectionWithHaunch.Tfh))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tfh = new("htfh", SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// tw binds Tw but shows the label "bw".
        /// </summary>
        [InDataModel(nameof(ccsISectionWithHaunch.Tw))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem tw = new("bw", SyneLin.Common.TypeUnit.Length);


        public IShapeBaseDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }

    }
}
