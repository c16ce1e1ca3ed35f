/*
 * Builds the property-grid template for a rolled angle section on top of BaseCrossSection. It adds
 * a fixed type label under generalExpander, five length inputs and one checkbox. Each input
 * carries a data-model key, a Parent of geometry and VisibleWhen(false). The constructor only
 * creates these items and gives every length input TypeUnit.Length.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Rolled
{
    public class RolledLParDescription : BaseCrossSection
    {
        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;
        //***************************************geometry**********************************************************
        [InDataModel("Depth")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        [InDataModel("Width")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width;
		
		[InDataModel("Thickness")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness;

        /// <summary>
        /// arc reads the Rw key while its label says web-flange joint radius, and r1 reads
        /// ToeRadius while its label says flange bevel radius. Height (Depth) and webThickness
        /// (Thickness) also differ from their keys, so the key string, not the field name, ties
        /// each item to the data.
        /// </summary>
        [InDataModel("Rw")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem arc;

        [InDataModel("ToeRadius")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem r1;

        /// <summary>
        /// mirrored is the only item here that is not a length input: it is a checkbox bound to the
        /// MirrorZ key.
        /// </summary>
        [InDataModel("MirrorZ")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaCheckBoxItem mirrored;

        public RolledLParDescription(MaterialProjectHelper helper, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Rolled angle section" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
            width = new IdeaUnitTextBoxItem(Localization.Width, TypeUnit.Length);
            webThickness = new IdeaUnitTextBoxItem(Localization.Web_thickness, TypeUnit.Length);
            arc = new IdeaUnitTextBoxItem(Localization.Web_flange_joint_radius, TypeUnit.Length);
            r1 = new IdeaUnitTextBoxItem(Localization.Flange_bevel_radius, TypeUnit.Length);
            mirrored = new IdeaCheckBoxItem(Localization.Mirrored);
        }
    }
}
