/*
 * Describes a cold-formed Z cross-section for the property grid. It has a type text box preset to
 * "Cold-formed ZED section" and length fields for height, width, lip, thickness and inner radius,
 * plus a mirror check box. All of these are bound by nameof to CldZSection members under the
 * geometry group, and a material selector is bound to ParamCS.Material. The constructor chooses
 * Steel or Concrete from the first component's material before building the selector from the
 * helper.
 */
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.CrossSection;
using PropertyGrid;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;
using SyneLin.WsLibCssService;
using System;
using TypeUnit = SyneLin.Common.TypeUnit;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Cold_Formed
{
    /// <summary>
    /// Creates CFZedDescription 
    /// </summary>

    public class CFZedDescription : BaseCrossSectionWithoutMaterial
    {
        [Parent("generalExpander")]
        public IdeaTextBoxItem type = new IdeaTextBoxItem(Localization.Type)
        {
            InternalValue = "Cold-formed ZED section"
        };

        [InDataModel(nameof(CldZSection.Height))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem height = new IdeaUnitTextBoxItem(Localization.Height,TypeUnit.Length);
        
        [InDataModel(nameof(CldZSection.Width))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem width = new IdeaUnitTextBoxItem(Localization.Width,TypeUnit.Length);

        [InDataModel(nameof(CldZSection.Lip))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem liplength = new IdeaUnitTextBoxItem(Localization.Lip_length,TypeUnit.Length);

        [InDataModel(nameof(CldZSection.Thickness))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem thickness = new IdeaUnitTextBoxItem(Localization.Thickness,TypeUnit.Length);

        /// <summary>
        /// Bound to CldZSection.Radius but labelled as the inner radius; the label and the bound
        /// member are set separately.
        /// </summary>
        [InDataModel(nameof(CldZSection.Radius))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem innerRadius = new IdeaUnitTextBoxItem(Localization.Inner_radius,TypeUnit.Length);

        /// <summary>
        /// The only geometry item that is not a length: a check box bound to CldZSection.Mirror.
        /// </summary>
        [InDataModel(nameof(CldZSection.Mirror))]
        [Parent("geometry")]
        [VisibleWhen(false)]
        public IdeaCheckBoxItem mirrror = new IdeaCheckBoxItem(Localization.Mirrored);

        /// <summary>
        /// Has no initializer and is assigned in the constructor body, after base(helper, css) has
        /// run.
        /// </summary>
        [Parent("material")]
        [InDataModel(nameof(ParamCS.Material))]
        [Validate(typeof(PredefinedNoValidation))]
        public IdeaMaterialSelectorItem materialSelector;

        public CFZedDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
            // A null Components or a null first item leaves material null, so the Steel default
            // stays.
            IMaterial material = css.Components?.Items[0]?.Material;
            MaterialType materialType = MaterialType.Steel;
            // Only IMatConcrete switches the type to Concrete; for example, a steel first material
            // yields Steel.
            if (material != null && material is IMatConcrete)
            {
                materialType = MaterialType.Concrete;
            }
            materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, materialType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject);
        }
    }
}
