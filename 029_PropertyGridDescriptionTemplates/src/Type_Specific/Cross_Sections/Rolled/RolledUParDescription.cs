/*
 * Describes a rolled channel cross-section for the property grid: a fixed type row plus seven
 * geometry items. Each item is bound by nameof to a ccsRolledUPar property, grouped under GEOMETRY
 * and marked VisibleWhen(false). The constructor only forwards helper and css to BaseCrossSection.
 */
using SyneLin.OpenModel.CrossSection;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.Tools;
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.DescriptionTemplates.Base_Templates;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Cross_Sections.Rolled
{
    public class RolledUParDescription : BaseCrossSection
    {

        [Parent(ParentsFactory.GENERAL_EXPANDER)]
        public IdeaTextBoxItem type = new(Localization.Type)
        {
            InternalValue = "Rolled channel section"
        };

        /// <summary>
        /// The blank line between the attributes and the field does not detach them, because
        /// attributes apply to the next declaration.
        /// </summary>
        [InDataModel(nameof(ccsRolledUPar.Depth))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]

        public IdeaUnitTextBoxItem height = new(Localization.Height, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// The field is named width and bound to Width, whereas height binds Depth.
        /// </summary>
        [InDataModel(nameof(ccsRolledUPar.Width))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]

        public IdeaUnitTextBoxItem width = new(Localization.Width, SyneLin.Common.TypeUnit.Length);

        [InDataModel(nameof(ccsRolledUPar.Tf))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]

        public IdeaUnitTextBoxItem flangeThickness = new(Localization.Flange_thickness, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// taperF is the only Angle-unit item here; the other six use TypeUnit.Length.
        /// </summary>
        [InDataModel(nameof(ccsRolledUPar.FlangeTaper))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem taperF = new(Localization.Flange_taper, SyneLin.Common.TypeUnit.Angle);

        [InDataModel(nameof(ccsRolledUPar.Tw))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem webThickness = new(Localization.Web_thickness, SyneLin.Common.TypeUnit.Length);

        /// <summary>
        /// arc binds Rw and r1 binds Rf, so field names do not follow the model names; the nameof
        /// argument decides the binding.
        /// </summary>
        [InDataModel(nameof(ccsRolledUPar.Rw))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem arc = new(Localization.Web_flange_joint_radius, SyneLin.Common.TypeUnit.Length);

        [InDataModel(nameof(ccsRolledUPar.Rf))]
        [Parent(ParentsFactory.GEOMETRY)]
        [VisibleWhen(false)]
        public IdeaUnitTextBoxItem r1 = new(Localization.Flange_bevel_radius, SyneLin.Common.TypeUnit.Length);


        public RolledUParDescription(MaterialProjectHelper helper, ICrossSection css) : base(helper, css)
        {
        }

    }
}
