/*
 * Describes the property-grid layout of a cross-section. Three expander fields group the rows.
 * Each row field is tied to an expander name by Parent and to a data-model path by InDataModel.
 * The characteristic rows are created at field initialization with a symbol, a localized
 * description, a unit type and a format. The shape and material selectors are assigned in the
 * constructor from a project helper and the cross-section. Some rows share one data-model path but
 * carry opposite VisibleWhenSymmetric flags, so one stored value can be shown under either a
 * y/z-axis label or a u/v principal-axis label.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using PropertyGrid.Atributes;
using SyneLin.WsLibCssService;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Models;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Common;
using SyneLin.OpenModel;

namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
	/// <summary>
	/// The class is abstract, so only derived templates are instantiated. Each one must run this
	/// constructor, because the two selector fields have no initializer and are assigned only
	/// there.
	/// </summary>
	[BaseLast]
	public abstract class BaseCrossSection : BaseDescription
	{
		/// <summary>
		/// Bound to the MPRLName path and shown under the geometry expander.
		/// </summary>
		[Parent("geometry"), InDataModel("MPRLName"), Validate(typeof(PredefinedNoValidation))]
		public IdeaGeometrySelectorItem shapeSelector;
		/// <summary>
		/// Bound to the material of the first component. The constructor reads the same item to
		/// choose the material type.
		/// </summary>
		[Parent("material"), InDataModel("Components.Items[0].Material"), Validate(typeof(PredefinedNoValidation))]
		public IdeaMaterialSelectorItem materialSelector;

		/// <summary>
		/// The Parent attributes on the row fields use the strings geometry, material and
		/// characteristics, which match the names of these three expander fields.
		/// </summary>
		public IdeaExpanderItem geometry = new IdeaExpanderItem(Localization.BaseCrossSection_geometry_Geometry, "");
		public IdeaExpanderItem material = new IdeaExpanderItem(Localization.BaseCrossSection_material_Material, "");
		public IdeaExpanderItem characteristics = new IdeaExpanderItem(Localization.BaseCrossSection_characteristics_Characteristics, "");


		/// <summary>
		/// Each characteristic row takes a display symbol, a localized description, a unit type for
		/// its value and a format resource.
		/// </summary>
		[InDataModel("CssCharact.A"), Parent("characteristics")]
		public IdeaUnitTextBoxItem A = new IdeaUnitTextBoxItem("A", Localization.BaseCrossSection_A_Cross_sectional_area, TypeUnit.TypeArea, Localization.CustomFormat_G5);

		/// <summary>
		/// Ay and Au both read CssCharact.Av1, and Az and Av both read Av2. Their
		/// VisibleWhenSymmetric flags are opposite, so each stored value appears under either a y/z
		/// name or a u/v name, never both.
		/// </summary>
		[InDataModel("CssCharact.Av1"), Parent("characteristics"), VisibleWhenSymmetric(false)]
		public IdeaUnitTextBoxItem Ay = new IdeaUnitTextBoxItem("A_y", Localization.BaseCrossSection_Ay_Shear_area_for_axis_y, TypeUnit.TypeArea, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Av2"), Parent("characteristics"), VisibleWhenSymmetric(false)]
		public IdeaUnitTextBoxItem Az = new IdeaUnitTextBoxItem("A_z", Localization.BaseCrossSection_Az_Shear_area_for_axis_z, TypeUnit.TypeArea, Localization.CustomFormat_G5);

		/// <summary>
		/// These are the u/v counterparts of Ay and Az. They are bound to the same paths and have
		/// the opposite visibility flag.
		/// </summary>
		[InDataModel("CssCharact.Av1"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Au = new IdeaUnitTextBoxItem("A_u", Localization.BaseCrossSection_Au_Shear_area_for_major_principal_axis_u, TypeUnit.TypeArea, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Av2"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Av = new IdeaUnitTextBoxItem("A_v", Localization.BaseCrossSection_Av_Shear_area_for_minor_principal_axis_v, TypeUnit.TypeArea, Localization.CustomFormat_G5);

		[InDataModel("CssCharact.Alpha"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Alpha = new IdeaUnitTextBoxItem("α", Localization.BaseCrossSection_Alpha_Angle_of_principle_axis, TypeUnit.TypeAngle, Localization.CustomFormat_G5);

		/// <summary>
		/// The axis letter in the path differs from the label here. This row, labelled I_y, reads
		/// CssCharact.Ix. The next row, labelled I_z, reads CssCharact.Iy.
		/// </summary>
		[InDataModel("CssCharact.Ix"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Iy = new IdeaUnitTextBoxItem("I_y", Localization.BaseCrossSection_Iz_Second_moment_of_area_related_to_y_axis, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Iy"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Iz = new IdeaUnitTextBoxItem("I_z", Localization.BaseCrossSection_Iy_Second_moment_of_area_related_to_z_axis, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		/// <summary>
		/// I1 and I2 have no y/z row sharing their paths. They are simply added when
		/// VisibleWhenSymmetric(true) applies, while Iy and Iz stay visible in both cases.
		/// </summary>
		[InDataModel("CssCharact.I1"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem I1 = new IdeaUnitTextBoxItem("I_u", Localization.BaseCrossSection_I1_Second_moment_of_area_related_to_major_principal_u_axis, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.I2"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem I2 = new IdeaUnitTextBoxItem("I_v", Localization.BaseCrossSection_I2_Second_moment_of_area_related_to_minor_principal_v_axis, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		/// <summary>
		/// The row named Ixy is labelled I_(yz), matching the y/z naming of the rows above.
		/// </summary>
		[InDataModel("CssCharact.Ixy"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Ixy = new IdeaUnitTextBoxItem("I_(yz)", Localization.BaseCrossSection_Ixy_The_product_moment_of_area, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Ip"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Ip = new IdeaUnitTextBoxItem("I_(p)", Localization.BaseCrossSection_Ip_Polar_moment_of_inertia, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.It"), Parent("characteristics")]
		public IdeaUnitTextBoxItem It = new IdeaUnitTextBoxItem("I_(t)", Localization.BaseCrossSection_It_Torsional_constant, TypeUnit.TypeInertia, Localization.CustomFormat_G5);
		/// <summary>
		/// Iw uses the sectorial-inertia unit type, unlike the other inertia rows.
		/// </summary>
		[InDataModel("CssCharact.Iw"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Iw = new IdeaUnitTextBoxItem("I_(w)", Localization.BaseCrossSection_Iw_Warping_constant, TypeUnit.TypeSectorialInertia, Localization.CustomFormat_G5);

		/// <summary>
		/// Section moduli follow the same pairing as the shear areas. Wely and Welu share Wel1, and
		/// Wply and Wplu share Wpl1, with opposite visibility flags.
		/// </summary>
		[InDataModel("CssCharact.Wel1"), Parent("characteristics"), VisibleWhenSymmetric(false)]
		public IdeaUnitTextBoxItem Wely = new IdeaUnitTextBoxItem("W_(el,y)", Localization.BaseCrossSection_Wely_Section_modulus_related_to_y_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Wpl1"), Parent("characteristics"), VisibleWhenSymmetric(false)]
		public IdeaUnitTextBoxItem Wply = new IdeaUnitTextBoxItem("W_(pl,y)", Localization.BaseCrossSection_Wply_Plastic_modulus_related_to_y_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);

		/// <summary>
		/// Welz and Welv share Wel2, and Wplz and Wplv share Wpl2, in the same way.
		/// </summary>
		[InDataModel("CssCharact.Wel2"), Parent("characteristics"), VisibleWhenSymmetric(false)]
		public IdeaUnitTextBoxItem Welz = new IdeaUnitTextBoxItem("W_(el,z)", Localization.BaseCrossSection_Welz_Section_modulus_related_to_z_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Wpl2"), Parent("characteristics"), VisibleWhenSymmetric(false)]
		public IdeaUnitTextBoxItem Wplz = new IdeaUnitTextBoxItem("W_(pl,z)", Localization.BaseCrossSection_Wplz_Plastic_modulus_related_to_z_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);

		[InDataModel("CssCharact.Wel1"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Welu = new IdeaUnitTextBoxItem("W_(el,u)", Localization.BaseCrossSection_Welu_Section_modulus_related_to_u_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Wpl1"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Wplu = new IdeaUnitTextBoxItem("W_(pl,u)", Localization.BaseCrossSection_Wplu_Plastic_modulus_related_to_u_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);

		[InDataModel("CssCharact.Wel2"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Welv = new IdeaUnitTextBoxItem("W_(el,v)", Localization.BaseCrossSection_Welv_Section_modulus_related_to_v_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);
		[InDataModel("CssCharact.Wpl2"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Wplv = new IdeaUnitTextBoxItem("W_(pl,v)", Localization.BaseCrossSection_Wplv_Plastic_modulus_related_to_v_axis, TypeUnit.TypeSectionModulus, Localization.CustomFormat_G5);

		/// <summary>
		/// Radii of gyration and shear-centre coordinates use the length unit type and the G4
		/// format resource instead of G5. Rgx is labelled i_(y) and Rgy is labelled i_(z).
		/// </summary>
		[InDataModel("CssCharact.Rgx"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Rgx = new IdeaUnitTextBoxItem("i_(y)", Localization.BaseCrossSection_Rgx_Radius_of_gyration_related_to_axis_y, TypeUnit.TypeLength, Localization.CustomFormat_G4);
		[InDataModel("CssCharact.Rgy"), Parent("characteristics")]
		public IdeaUnitTextBoxItem Rgy = new IdeaUnitTextBoxItem("i_(z)", Localization.BaseCrossSection_Rgy_Radius_of_gyration_related_to_axis_z, TypeUnit.TypeLength, Localization.CustomFormat_G4);

		/// <summary>
		/// Like I1 and I2, these principal-axis radii have no y/z counterpart hidden in their
		/// place.
		/// </summary>
		[InDataModel("CssCharact.Rg1"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Rg1 = new IdeaUnitTextBoxItem("i_u", Localization.BaseCrossSection_Rg1_Radius_of_gyration_related_to_major_axis_u, TypeUnit.TypeLength, Localization.CustomFormat_G4);
		[InDataModel("CssCharact.Rg2"), Parent("characteristics"), VisibleWhenSymmetric(true)]
		public IdeaUnitTextBoxItem Rg2 = new IdeaUnitTextBoxItem("i_v", Localization.BaseCrossSection_Rg2_Radius_of_gyration_related_to_minor_axis_v, TypeUnit.TypeLength, Localization.CustomFormat_G4);

		/// <summary>
		/// The x0 and y0 fields are labelled y_(0) and z_(0). Their paths keep the x/y letters
		/// while the labels use y/z.
		/// </summary>
		[InDataModel("CssCharact.x0"), Parent("characteristics")]
		public IdeaUnitTextBoxItem x0 = new IdeaUnitTextBoxItem("y_(0)", Localization.BaseCrossSection_x0_Shear_centre_related_to_axis_y, TypeUnit.TypeLength, Localization.CustomFormat_G4);
		[InDataModel("CssCharact.y0"), Parent("characteristics")]
		public IdeaUnitTextBoxItem y0 = new IdeaUnitTextBoxItem("z_(0)", Localization.BaseCrossSection_y0_Shear_centre_related_to_axis_z, TypeUnit.TypeLength, Localization.CustomFormat_G4);

		/// <summary>
		/// Builds both selectors from the helper's state, country code, materials and project. Only
		/// the material selector depends on the material kind found in the cross-section.
		/// </summary>
		public BaseCrossSection(Tools.MaterialProjectHelper helper, ICrossSection css)
		{
			// Null-conditional access makes material null when Components or the first item is
			// null. In that case the steel default below is kept.
			var material = css.Components?.Items[0]?.Material;
			var matType = MaterialType.MatSteel;
			// Only a material implementing IMatConcrete switches the type. A steel material, any
			// other material or null leaves MatSteel. For example, a concrete first component
			// gives MatConcrete.
			if (material != null && material is IMatConcrete)
			{
				matType = MaterialType.MatConcrete;
			}

			// The shape selector receives the cross-section itself, so it can work with the
			// current shape.
			shapeSelector = new IdeaGeometrySelectorItem(Localization.Shape, Localization.CssFromDb, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, css);
			// Receives the material type chosen above, so a concrete section opens the selector
			// with the concrete type.
			materialSelector = new IdeaMaterialSelectorItem(Localization.Material, Localization.MaterialType, matType, helper.State, helper.CountryCode, helper.Materials, helper.IdeaProject, 0);
		}
	}
}
