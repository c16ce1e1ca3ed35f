using System;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Tools;

namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    /// <summary>
    /// Base cross-section without material
    /// </summary>
    [BaseLast]
    public abstract class BaseCrossSectionWithoutMaterial : BaseDescription
    {
        /// <summary>
        /// Cross-section geometry editor and selection
        /// </summary>
        [InDataModel("MPRLName")]
        [Validate(typeof(PredefinedNoValidation))]
        [Parent(nameof(geometry))]
        public IdeaGeometrySelectorItem shapeSelector;

        /// <summary>
        /// Expander that groups the shape selector; shapeSelector names this field through nameof,
        /// so renaming it must keep the Parent attribute in step.
        /// </summary>
        public IdeaExpanderItem geometry = new IdeaExpanderItem(Localization.BaseCrossSection_geometry_Geometry, "", Array.Empty<PropertyItem>());
        
        /// <summary>
        /// Material section header; no field in this class is parented to it, so it starts with no
        /// items and is filled only by derived templates that attach their own fields.
        /// </summary>
        public IdeaExpanderItem material = new IdeaExpanderItem(Localization.BaseCrossSection_material_Material, "", Array.Empty<PropertyItem>());

        /// <summary>
        /// Cs characteristics
        /// </summary>
        public IdeaExpanderItem characteristics = new IdeaExpanderItem(Localization.BaseCrossSection_characteristics_Characteristics, "", Array.Empty<PropertyItem>());

        /// <summary>
        /// Cross-sectional area
        /// </summary>
        [InDataModel("CssCharact.A")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem A = new IdeaUnitTextBoxItem("A", Localization.BaseCrossSection_A_Cross_sectional_area, TypeUnit.SectionArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Shear area for axis y
        /// </summary>
        [InDataModel("CssCharact.Av1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(false)]
        public IdeaUnitTextBoxItem Ay = new IdeaUnitTextBoxItem("A_y", Localization.BaseCrossSection_Ay_Shear_area_for_axis_y, TypeUnit.SectionArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Shear area for axis z
        /// </summary>
        [InDataModel("CssCharact.Av2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(false)]
        public IdeaUnitTextBoxItem Az = new IdeaUnitTextBoxItem("A_z", Localization.BaseCrossSection_Az_Shear_area_for_axis_z, TypeUnit.SectionArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Shear area for major principal axis u
        /// </summary>
        [InDataModel("CssCharact.Av1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Au = new IdeaUnitTextBoxItem("A_u", Localization.BaseCrossSection_Au_Shear_area_for_major_principal_axis_u, TypeUnit.SectionArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The shear area for minor principal axis
        /// </summary>
        [InDataModel("CssCharact.Av2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Av = new IdeaUnitTextBoxItem("A_v", Localization.BaseCrossSection_Av_Shear_area_for_minor_principal_axis_v, TypeUnit.SectionArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The angle of principal axis
        /// </summary>
        [InDataModel("CssCharact.Alpha")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Alpha = new IdeaUnitTextBoxItem("α", Localization.BaseCrossSection_Alpha_Angle_of_principle_axis, TypeUnit.Angle, Localization.CustomFormat_G5);
        
        /// <summary>
        /// The second moment of area related to y axis
        /// </summary>
        [InDataModel("CssCharact.Ix")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Iy = new IdeaUnitTextBoxItem("I_y", Localization.BaseCrossSection_Iz_Second_moment_of_area_related_to_y_axis, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);
        
        /// <summary>
        /// The Second moment of area related to z axis
        /// </summary>
        [InDataModel("CssCharact.Iy")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Iz = new IdeaUnitTextBoxItem("I_z", Localization.BaseCrossSection_Iy_Second_moment_of_area_related_to_z_axis, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Second moment of area related to major principal u axis
        /// </summary>
        [InDataModel("CssCharact.I1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem I1 = new IdeaUnitTextBoxItem("I_u", Localization.BaseCrossSection_I1_Second_moment_of_area_related_to_major_principal_u_axis, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);
        
        /// <summary>
        /// The Second moment of area related to minor principal v axis
        /// </summary>
        [InDataModel("CssCharact.I2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem I2 = new IdeaUnitTextBoxItem("I_v", Localization.BaseCrossSection_I2_Second_moment_of_area_related_to_minor_principal_v_axis, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Product moment of area
        /// </summary>
        [InDataModel("CssCharact.Ixy")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Ixy = new IdeaUnitTextBoxItem("I_(yz)", Localization.BaseCrossSection_Ixy_The_product_moment_of_area, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Polar moment of inertia
        /// </summary>
        [InDataModel("CssCharact.Ip")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Ip = new IdeaUnitTextBoxItem("I_(p)", Localization.BaseCrossSection_Ip_Polar_moment_of_inertia, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The St. Venant's torsional constant
        /// </summary>
        [InDataModel("CssCharact.It")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem It = new IdeaUnitTextBoxItem("I_(t)", Localization.BaseCrossSection_It_Torsional_constant, TypeUnit.SecondMomentOfArea, Localization.CustomFormat_G5);

        /// <summary>
        /// The Warping constant
        /// </summary>
        [InDataModel("CssCharact.Iw")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Iw = new IdeaUnitTextBoxItem("I_(w)", Localization.BaseCrossSection_Iw_Warping_constant, TypeUnit.SectorialMomentOfArea, Localization.CustomFormat_G5);
        
        /// <summary>
        /// The Section modulus related to y axis
        /// </summary>
        [InDataModel("CssCharact.Wel1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(false)]
        public IdeaUnitTextBoxItem Wely = new IdeaUnitTextBoxItem("W_(el,y)", Localization.BaseCrossSection_Wely_Section_modulus_related_to_y_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Plastic modulus related to y axis
        /// </summary>
        [InDataModel("CssCharact.Wpl1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(false)]
        public IdeaUnitTextBoxItem Wply = new IdeaUnitTextBoxItem("W_(pl,y)", Localization.BaseCrossSection_Wply_Plastic_modulus_related_to_y_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Section modulus related to z axis
        /// </summary>
        [InDataModel("CssCharact.Wel2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(false)]
        public IdeaUnitTextBoxItem Welz = new IdeaUnitTextBoxItem("W_(el,z)", Localization.BaseCrossSection_Welz_Section_modulus_related_to_z_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Plastic modulus related to z axis
        /// </summary>
        [InDataModel("CssCharact.Wpl2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(false)]
        public IdeaUnitTextBoxItem Wplz = new IdeaUnitTextBoxItem("W_(pl,z)", Localization.BaseCrossSection_Wplz_Plastic_modulus_related_to_z_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Section modulus related to major principal u axis
        /// </summary>
        [InDataModel("CssCharact.Wel1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Welu = new IdeaUnitTextBoxItem("W_(el,u)", Localization.BaseCrossSection_Welu_Section_modulus_related_to_u_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Plastic modulus related to major principal u axis
        /// </summary>
        [InDataModel("CssCharact.Wpl1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Wplu = new IdeaUnitTextBoxItem("W_(pl,u)", Localization.BaseCrossSection_Wplu_Plastic_modulus_related_to_u_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Section modulus related to minor principal v axis
        /// </summary>
        [InDataModel("CssCharact.Wel2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Welv = new IdeaUnitTextBoxItem("W_(el,v)", Localization.BaseCrossSection_Welv_Section_modulus_related_to_v_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);

        /// <summary>
        /// The Plastic modulus related to minor principal v axis
        /// </summary>
        [InDataModel("CssCharact.Wpl2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Wplv = new IdeaUnitTextBoxItem("W_(pl,v)", Localization.BaseCrossSection_Wplv_Plastic_modulus_related_to_v_axis, TypeUnit.SectionModulus, Localization.CustomFormat_G5);


        /// <summary>
        /// The Radius of gyration related to axis y
        /// </summary>
        [InDataModel("CssCharact.Rgx")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Rgx = new IdeaUnitTextBoxItem("i_(y)", Localization.BaseCrossSection_Rgx_Radius_of_gyration_related_to_axis_y, TypeUnit.Length, Localization.CustomFormat_G4);
        
        /// <summary>
        /// The Radius of gyration related to axis z
        /// </summary>
        [InDataModel("CssCharact.Rgy")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem Rgy = new IdeaUnitTextBoxItem("i_(z)", Localization.BaseCrossSection_Rgy_Radius_of_gyration_related_to_axis_z, TypeUnit.Length, Localization.CustomFormat_G4);

        /// <summary>
        /// The Radius of gyration related to major principal u axis
        /// </summary>
        [InDataModel("CssCharact.Rg1")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Rg1 = new IdeaUnitTextBoxItem("i_u", Localization.BaseCrossSection_Rg1_Radius_of_gyration_related_to_major_axis_u, TypeUnit.Length, Localization.CustomFormat_G4);
        
        /// <summary>
        /// The Radius of gyration related to minor principal v axis
        /// </summary>
        [InDataModel("CssCharact.Rg2")]
        [Parent(nameof(characteristics))]
        [VisibleWhenSymmetric(true)]
        public IdeaUnitTextBoxItem Rg2 = new IdeaUnitTextBoxItem("i_v", Localization.BaseCrossSection_Rg2_Radius_of_gyration_related_to_minor_axis_v, TypeUnit.Length, Localization.CustomFormat_G4);

        /// <summary>
        /// The Shear centre related to axis y
        /// </summary>
        [InDataModel("CssCharact.x0")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem x0 = new IdeaUnitTextBoxItem("y_(0)", Localization.BaseCrossSection_x0_Shear_centre_related_to_axis_y, TypeUnit.Length, Localization.CustomFormat_G4);

        /// <summary>
        /// The Shear centre related to axis z
        /// </summary>
        [InDataModel("CssCharact.y0")]
        [Parent(nameof(characteristics))]
        public IdeaUnitTextBoxItem y0 = new IdeaUnitTextBoxItem("z_(0)", Localization.BaseCrossSection_y0_Shear_centre_related_to_axis_z, TypeUnit.Length, Localization.CustomFormat_G4);

        /// <summary>
        /// Only shapeSelector is built here because it needs project state; every other field is
        /// created by its own initializer. The helper must be non-null, since its State,
        /// CountryCode, Materials and IdeaProject are read without a check.
        /// </summary>
        public BaseCrossSectionWithoutMaterial(MaterialProjectHelper helper, ICrossSection css)
        {
            // The selector receives the current cross-section so the editor opens on it, together
            // with the project's materials and country for database lookups.
            this.shapeSelector = new IdeaGeometrySelectorItem(Localization.Shape, Localization.CssFromDb, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, css);
        }
    }
}
