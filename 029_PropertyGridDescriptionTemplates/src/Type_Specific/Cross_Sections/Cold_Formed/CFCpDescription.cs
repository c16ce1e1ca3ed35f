/*
 * Builds the property-grid description of a cold-formed C section with one lip, per
 * IColdFormedplSectionWithOneLipCrossSection. Seven geometry fields, each created with the Length
 * unit, are bound by nameof to that interface's properties, and two of them are for the second
 * lip. A fixed type label sits in the general group. The constructor then chooses steel or
 * concrete from the first component's material and builds the material selector.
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
    /// Base description for <see cref="IColdFormedplSectionWithOneLipCrossSection"/>
    /// </summary>
    public class CFCpDescription : BaseCrossSectionWithoutMaterial
    {
        #region data model dependent properties

        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Cold-formed C section"
        };

        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new(Localization.Height, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Width))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width = new(Localization.Width, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Lip))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem liplength = new(Localization.Lip_length, TypeUnit.Length);

        /// <summary>
        /// The second-lip fields map to Lip2 and Lip2Angle, so the interface must expose both, and
        /// nameof turns a missing or renamed property into a compile error.
        /// </summary>
        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Lip2))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem lip2length = new(Localization.Lip_length, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Lip2Angle))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem lip2angle = new(Localization.Lip_length, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new(Localization.Thickness, TypeUnit.Length);

        [InDataModel(nameof(IColdFormedplSectionWithOneLipCrossSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new(Localization.Inner_radius, TypeUnit.Length);

        [Parent("material")]
        [InDataModel(nameof(ICrossSectionConnectable.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        #endregion

        /// <summary>
        /// Instance field initializers run before base(helper, css), so the geometry fields already
        /// exist when the base constructor executes, while materialSelector is still null at that
        /// point.
        /// </summary>
        public CFCpDescription(MaterialProjectHelper helper, ICrossSection css)
            : base(helper, css)
        {
            // get material type
            IMaterial? material = css.Components?.Items[0]?.Material;

            MaterialType materialType = MaterialType.Steel;
            // Only IMatConcrete maps to Concrete, so a null Components and a non-concrete material
            // both leave the type at Steel.
            if (material != null && material is IMatConcrete)
                materialType = MaterialType.Concrete;

            // The selector is built from the material type chosen above plus the helper's state,
            // country code, materials and project.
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
