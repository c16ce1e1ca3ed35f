/*
 * Builds the property-grid description of a cold-formed pair of back-to-back open C sections.
 * Field initializers create a fixed type label and eight geometry fields, each tied through nameof
 * to a property of IColdFormedPairC2OCrossSection and grouped under a parent key. The constructor
 * then inspects the first component's material and creates the material selector. All the work
 * happens at construction, and afterwards the class is only a set of public fields.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.OpenModel.CrossSection;
using SyneLin.WsLibCssService;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using TypeUnit = SyneLin.Common.TypeUnit;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Cold_Formed
{
    /// <summary>
    /// Base description for <see cref="IColdFormedPairC2OCrossSection"/>
    /// </summary>
    public class CF2CpoDescription : BaseCrossSectionWithoutMaterial
    {
        #region data model dependent properties

        /// <summary>
        /// The label text is set in the initializer and carries no InDataModel attribute, so it is
        /// not tied to any property of the cross-section.
        /// </summary>
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Cold-formed pair 2C - open (back to back)"
        };

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new(Localization.Height, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Width))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width = new(Localization.Width, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Lip))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem liplength = new(Localization.Lip_length, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Lip2))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem lip2length = new(Localization.Lip_length, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Lip2Angle))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem lip2angle = new(Localization.Lip_length, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new(Localization.Inner_radius, TypeUnit.Length);

        /// <summary>
        /// Distance appears only in this pair description among these files, and nameof keeps the
        /// attribute string in step if the interface property is renamed.
        /// </summary>
        [InDataModel(nameof(IColdFormedPairC2OCrossSection.Distance))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem distance = new(Localization.Distance, TypeUnit.Length);

        /// <summary>
        /// This field has no initializer because its material type depends on the cross-section
        /// passed to the constructor, so it is still null while the base constructor runs.
        /// </summary>
        [Parent("material")]
        [InDataModel(nameof(ICrossSectionConnectable.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        #endregion

        public CF2CpoDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // get material type
            IMaterial? material = css.Components?.Items[0]?.Material;

            // Steel is the fallback: a null Components, a null first item or a null material
            // leaves it unchanged, and only an IMatConcrete material switches it to Concrete, so
            // any other material also stays Steel.
            MaterialType materialType = MaterialType.Steel;
            if (material != null && material is IMatConcrete)
                materialType = MaterialType.Concrete;

            materialSelector = new IdeaMaterialSelectorItem(
                Localization.Material,
                Localization.MaterialType,

                materialType,
                helper.State,
                helper.CountryCode,
                helper.Materials,
                helper.IdeaProject,
               0);
        }
    }
}
