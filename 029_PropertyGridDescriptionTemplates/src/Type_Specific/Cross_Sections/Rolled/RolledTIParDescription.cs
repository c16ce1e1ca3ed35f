/*
 * Builds the property-grid template for a section whose type label reads Rolled T (I-cut).
 * BaseCrossSection receives the helper and section. The class adds that fixed label and a single
 * length input bound to the Height key, with a Parent of geometry and VisibleWhen(false).
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Rolled
{
    public class RolledTIParDescription : BaseCrossSection
    {
        [Parent(nameof(generalExpander))]
        public IdeaTextBoxItem type;

        [InDataModel("Height")]
        [Parent(nameof(geometry))]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height;

        public RolledTIParDescription(MaterialProjectHelper helper, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css) : base(helper, css)
        {
            type = new IdeaTextBoxItem(Localization.Type) { InternalValue = "Rolled T (I-cut)" };
            height = new IdeaUnitTextBoxItem(Localization.Height, TypeUnit.Length);
        }
    }
}
