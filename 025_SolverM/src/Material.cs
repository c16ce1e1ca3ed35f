/*
 * Reads physical properties out of the material hierarchy by switching on each object's concrete
 * subtype. It gives the specific weight, with optional saturated weight, mass or weight factor and
 * buoyancy. It gives scalar elastic constants with a three-component thermal expansion vector, or
 * a laminate stiffness matrix with transverse shear moduli. Thermal materials are first
 * interpolated for an element before their constants are read. The instance field modification is
 * shared state: it scales specific weight, is passed back as surfaceModification, and decides
 * whether GetModifiedNonlinearMaterial clones and scales the material. The code also sizes
 * FemPnLin state storage and shifts diagram strains; each material-type switch throws on a subtype
 * it does not list.
 */
using System;
using System.Collections.Generic;
using SolverMc;

// Due to XmlSerializer
#pragma warning disable IDE1006
#pragma warning disable IDE0044
namespace SolverM
{
	[Serializable]
	public partial class VelkaData
	{
		#region Classes
		[Serializable]
		public partial class Material
		{
			/// <summary>
			/// [N/m3].
			/// </summary>
			public virtual double GetSpecificWeight(bool mass = false, bool water = false)
			{
				// Every branch below either assigns a value or throws, so the NaN start only gives
				// the variable a definite value before the switch.
				double specific_weight = double.NaN;
				// Cases are tested top to bottom and the first match wins, so a subtype of a type
				// listed earlier would take that earlier branch.
				switch (this)
				{
					// Only this case and the soil case have a saturated weight to pick when water
					// is set; the other cases ignore the flag here but still get the buoyancy
					// subtraction below.
					case Material_isotropic_base material_isotropic_base:
						specific_weight = water ? material_isotropic_base.saturated_specific_weight : material_isotropic_base.specific_weight;
						break;
					case Material_soilin material_soilin:
						specific_weight = water ? material_soilin.saturated_specific_weight : material_soilin.specific_weight;
						break;
					case Material_orthotropic_linear_elastic_solid_stiffness_matrix material_orthotropic_linear_elastic_solid_stiffness_matrix:
						specific_weight = material_orthotropic_linear_elastic_solid_stiffness_matrix.specific_weight;
						break;
					case Material_orthotropic_plastic_tsai_wu_surface material_orthotropic_plastic_tsai_wu_surface:
						specific_weight = material_orthotropic_plastic_tsai_wu_surface.specific_weight;
						break;
					case Material_orthotropic_plastic_tsai_wu_solid material_orthotropic_plastic_tsai_wu_solid:
						specific_weight = material_orthotropic_plastic_tsai_wu_solid.specific_weight;
						break;
					case Material_orthotropic_plastic_weld_surface material_orthotropic_plastic_weld_surface:
						specific_weight = material_orthotropic_plastic_weld_surface.specific_weight;
						break;
					case Material_orthotropic_plastic_rankine_hill_surface material_orthotropic_plastic_rankine_hill_surface:
						specific_weight = material_orthotropic_plastic_rankine_hill_surface.specific_weight;
						break;
					case Material_orthotropic_linear_elastic_surface_stiffness_matrix material_orthotropic_linear_elastic_surface_stiffness_matrix:
						specific_weight = material_orthotropic_linear_elastic_surface_stiffness_matrix.specific_weight;
						break;
					case Material_isotropic_linear_elastic_stiffness_matrix material_isotropic_linear_elastic_stiffness_matrix:
						specific_weight = material_isotropic_linear_elastic_stiffness_matrix.specific_weight;
						break;
					case Material_gas material_gas:
						specific_weight = material_gas.specific_weight;
						break;
					case Material_orthotropic_linear_elastic_stiffness_matrix_layer material_orthotropic_linear_elastic_stiffness_matrix_layer:
						specific_weight = material_orthotropic_linear_elastic_stiffness_matrix_layer.specific_weight;
						break;
					case Material_orthotropic_membrane_nonlinear_elastic_surface material_orthotropic_membrane_nonlinear_elastic_surface:
						specific_weight = material_orthotropic_membrane_nonlinear_elastic_surface.specific_weight;
						break;
					// Types with no specific weight, such as Material_developer which is handled
					// elsewhere, end here with an exception rather than NaN.
					default:
						throw new Exception("Unknown material type \"" + GetType() + "\" in GetSpecificWeight.");
				}
				// The factor is applied before buoyancy, so the 1e4 deduction is never scaled.
				// Example: saturated weight 22000, factor_weight 1.2 and water set give 22000 ×
				// 1.2 = 26400, then 26400 − 10000 = 16400.
				if (modification != null)
					if (mass)
						specific_weight *= modification.factor_mass;
					else
						specific_weight *= modification.factor_weight;
				// The deduction happens whenever water is set, whatever the mass flag or material
				// type.
				if (water)
					specific_weight -= 1e4; // minus water buoyancy [N/m3].
				return specific_weight;
			}

			/// <summary>
			/// Entry point used per element: a Material_thermal is first replaced by a material
			/// interpolated from temperature_data for elem_id, and its constants are read instead.
			/// The instance call's success flag and surfaceModification are discarded, so
			/// surfaceModification from this overload stays null.
			/// </summary>
			public static void TryGetMaterialParametres(Material material, int elem_id, ref ElementsSpecialChar ESC, Dictionary<int, (double, bool)> temperature_data, out double E, out double Mi, out double G, out double[] alfaT, out double T, out StructureModification.SurfaceModification surfaceModification)
			{
				E = double.NaN; Mi = double.NaN; G = double.NaN; alfaT = null; T = 0; surfaceModification = null;
				if (material is Material_thermal)
				{
					// ESC is passed on by reference, so any change the interpolation makes to it
					// reaches the caller.
					TryGetInterpolateThermalMaterial(2, elem_id, ref ESC, (Material_thermal)material, temperature_data, null, out Material interpolated_material);
					interpolated_material.TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
				}
				else
					material.TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
			}

			/// <summary>
			/// Reduces every supported type to one E, Mi and G plus a three-entry expansion vector.
			/// Orthotropic types are collapsed by max or min, and stiffness-matrix types report
			/// zero constants. It returns true or throws; success becomes false only right before
			/// the throw.
			/// </summary>
			public virtual bool TryGetMaterialParametres(out double E, out double Mi, out double G, out double[] alfaT, out double T, out StructureModification.SurfaceModification surfaceModification)
			{
				bool success = true;
				E = double.NaN; Mi = double.NaN; G = double.NaN; alfaT = null; T = 0;
				surfaceModification = modification;
				switch (this)
				{
					case Material_developer material_developer:
						// Isotropic types repeat their single alfa in all three directions.
						E = material_developer.E; Mi = material_developer.mi; G = material_developer.G; alfaT = new double[] { material_developer.alfa, material_developer.alfa, material_developer.alfa };
						break;
					case Material_isotropic_base material_isotropic_base:
						E = material_isotropic_base.E; Mi = material_isotropic_base.mi; G = material_isotropic_base.G; alfaT = new double[] { material_isotropic_base.alfa, material_isotropic_base.alfa, material_isotropic_base.alfa };
						break;
					case Material_orthotropic_linear_elastic_solid_stiffness_matrix material_orthotropic_linear_elastic_solid_stiffness_matrix:
						// The first two entries of the stiffness matrix stand in for E and G, and
						// Poisson's ratio is reported as zero.
						E = material_orthotropic_linear_elastic_solid_stiffness_matrix.matrix[0]; Mi = 0; G = material_orthotropic_linear_elastic_solid_stiffness_matrix.matrix[1]; alfaT = new double[] { material_orthotropic_linear_elastic_solid_stiffness_matrix.thermal_expansion_coefficient_x, material_orthotropic_linear_elastic_solid_stiffness_matrix.thermal_expansion_coefficient_y, material_orthotropic_linear_elastic_solid_stiffness_matrix.thermal_expansion_coefficient_z };
						break;
					case Material_orthotropic_plastic_tsai_wu_surface material_orthotropic_plastic_tsai_wu_surface:
						// Surface types take the larger in-plane modulus and the largest of the
						// three shear moduli; their third expansion entry is zero.
						E = Math.Max(material_orthotropic_plastic_tsai_wu_surface.Ex, material_orthotropic_plastic_tsai_wu_surface.Ey);
						Mi = material_orthotropic_plastic_tsai_wu_surface.poisson_xy;
						G = Math.Max(Math.Max(material_orthotropic_plastic_tsai_wu_surface.Gyz, material_orthotropic_plastic_tsai_wu_surface.Gxz), material_orthotropic_plastic_tsai_wu_surface.Gxy);
						alfaT = new double[] { material_orthotropic_plastic_tsai_wu_surface.thermal_coef_x, material_orthotropic_plastic_tsai_wu_surface.thermal_coef_y, 0 };
						break;
					case Material_orthotropic_plastic_tsai_wu_solid material_orthotropic_plastic_tsai_wu_solid:
						E = Math.Max(Math.Max(material_orthotropic_plastic_tsai_wu_solid.Ex, material_orthotropic_plastic_tsai_wu_solid.Ey), material_orthotropic_plastic_tsai_wu_solid.Ez);
						Mi = Math.Max(Math.Max(material_orthotropic_plastic_tsai_wu_solid.poisson_xy, material_orthotropic_plastic_tsai_wu_solid.poisson_xz), material_orthotropic_plastic_tsai_wu_solid.poisson_yz);
						G = Math.Max(Math.Max(material_orthotropic_plastic_tsai_wu_solid.Gyz, material_orthotropic_plastic_tsai_wu_solid.Gxz), material_orthotropic_plastic_tsai_wu_solid.Gxy);
						alfaT = new double[] { material_orthotropic_plastic_tsai_wu_solid.thermal_coef_x, material_orthotropic_plastic_tsai_wu_solid.thermal_coef_y, material_orthotropic_plastic_tsai_wu_solid.thermal_coef_z };
						break;
					case Material_orthotropic_plastic_weld_surface material_orthotropic_plastic_weld_surface:
						E = Math.Max(material_orthotropic_plastic_weld_surface.Ex, material_orthotropic_plastic_weld_surface.Ey);
						Mi = material_orthotropic_plastic_weld_surface.poisson_xy;
						G = Math.Max(Math.Max(material_orthotropic_plastic_weld_surface.Gyz, material_orthotropic_plastic_weld_surface.Gxz), material_orthotropic_plastic_weld_surface.Gxy);
						alfaT = new double[] { material_orthotropic_plastic_weld_surface.thermal_coef_x, material_orthotropic_plastic_weld_surface.thermal_coef_y, 0 };
						break;
					case Material_orthotropic_plastic_rankine_hill_surface material_orthotropic_plastic_rankine_hill_surface:
						// Unlike the other orthotropic cases, Rankine-Hill takes the smaller
						// modulus and the smallest shear modulus.
						E = Math.Min(material_orthotropic_plastic_rankine_hill_surface.Ex, material_orthotropic_plastic_rankine_hill_surface.Ey);
						Mi = material_orthotropic_plastic_rankine_hill_surface.poisson_xy;
						G = Math.Min(Math.Min(material_orthotropic_plastic_rankine_hill_surface.Gyz, material_orthotropic_plastic_rankine_hill_surface.Gxz), material_orthotropic_plastic_rankine_hill_surface.Gxy);
						alfaT = new double[] { material_orthotropic_plastic_rankine_hill_surface.thermal_coef_x, material_orthotropic_plastic_rankine_hill_surface.thermal_coef_y, 0 };
						break;
					case Material_orthotropic_linear_elastic_surface_stiffness_matrix material_orthotropic_linear_elastic_surface_stiffness_matrix:
						// Materials given only by a stiffness matrix report zero elastic
						// constants; only their thermal coefficients are passed on.
						E = 0; Mi = 0; G = 0; alfaT = new double[] { material_orthotropic_linear_elastic_surface_stiffness_matrix.thermal_coef_x, material_orthotropic_linear_elastic_surface_stiffness_matrix.thermal_coef_y, 0 };
						break;
					case Material_isotropic_linear_elastic_stiffness_matrix material_isotropic_linear_elastic_stiffness_matrix:
						E = 0; Mi = 0; G = 0; alfaT = new double[] { material_isotropic_linear_elastic_stiffness_matrix.thermal_coef, material_isotropic_linear_elastic_stiffness_matrix.thermal_coef, material_isotropic_linear_elastic_stiffness_matrix.thermal_coef };
						break;
					case Material_gas _:
						E = 0; Mi = 0; G = 0; alfaT = new double[] { 0, 0, 0 };
						break;
					case Material_orthotropic_linear_elastic_stiffness_matrix_layer material_orthotropic_linear_elastic_stiffness_matrix_layer:
						// G is the smaller of the two transverse shear moduli, and the third
						// expansion entry repeats the x coefficient rather than being zero.
						E = 0; Mi = 0; G = Math.Min(material_orthotropic_linear_elastic_stiffness_matrix_layer.Gyz, material_orthotropic_linear_elastic_stiffness_matrix_layer.Gxz); alfaT = new double[] { material_orthotropic_linear_elastic_stiffness_matrix_layer.thermal_coef_x, material_orthotropic_linear_elastic_stiffness_matrix_layer.thermal_coef_y, material_orthotropic_linear_elastic_stiffness_matrix_layer.thermal_coef_x };
						break;
					case Material_soilin material_soilin:
						// G follows from the isotropic relation G = E / (2(1 + Mi)); for example E
						// = 30e6 and Mi = 0.25 give 30e6 / 2 / 1.25 = 12e6. T carries the soil's m
						// value, the only case that sets T.
						E = material_soilin.E; Mi = material_soilin.mi; G = E / 2 / (1 + Mi); alfaT = new double[] { 0, 0, 0 }; T = material_soilin.m;
						break;
					case Material_orthotropic_membrane_nonlinear_elastic_surface material_orthotropic_membrane_nonlinear_elastic_surface:
						E = Math.Max(material_orthotropic_membrane_nonlinear_elastic_surface.Ex, material_orthotropic_membrane_nonlinear_elastic_surface.Ey);
						Mi = 0;
						G = material_orthotropic_membrane_nonlinear_elastic_surface.Gxy;
						alfaT = new double[] { material_orthotropic_membrane_nonlinear_elastic_surface.thermal_coef_x, material_orthotropic_membrane_nonlinear_elastic_surface.thermal_coef_y, 0 };
						break;
					default:
						success = false;
						throw new Exception("Unknown material type \"" + GetType() + "\" in TryGetMaterialParametres.");
				}
				return success;
			}

			/// <summary>
			/// Gathers in-plane moduli, one Poisson ratio and shear moduli per type, then builds
			/// the laminate matrix with CalcMatrix unless the type already carries one. G comes
			/// back as {gxz, gyz, 0}.
			/// </summary>
			public virtual bool TryGetMaterialParametresLaminate(out double[] matrix, out double[] G, out StructureModification.SurfaceModification surfaceModification)
			{
				bool success = true;
				matrix = null; G = null;
				double mi = 0, ex = 0, ey = 0, gxy = 0, gyz = 0, gxz = 0; surfaceModification = modification;
				switch (this)
				{
					case Material_isotropic_base material_isotropic_base:
						// Isotropic materials use E in both directions and the same G for all
						// three shear terms.
						ex = material_isotropic_base.E; ey = material_isotropic_base.E; mi = material_isotropic_base.mi; gxy = material_isotropic_base.G; gyz = gxy; gxz = material_isotropic_base.G;
						break;
					case Material_orthotropic_linear_elastic_solid_stiffness_matrix material_orthotropic_linear_elastic_solid_stiffness_matrix:
						ex = material_orthotropic_linear_elastic_solid_stiffness_matrix.matrix[0]; ey = material_orthotropic_linear_elastic_solid_stiffness_matrix.matrix[0]; mi = 0; gxy = material_orthotropic_linear_elastic_solid_stiffness_matrix.matrix[1]; gyz = gxy; gxz = gxy;
						break;
					case Material_orthotropic_plastic_tsai_wu_surface material_orthotropic_plastic_tsai_wu_surface:
						ex = material_orthotropic_plastic_tsai_wu_surface.Ex; ey = material_orthotropic_plastic_tsai_wu_surface.Ey; mi = material_orthotropic_plastic_tsai_wu_surface.poisson_xy; gxy = material_orthotropic_plastic_tsai_wu_surface.Gxy; gyz = material_orthotropic_plastic_tsai_wu_surface.Gyz; gxz = material_orthotropic_plastic_tsai_wu_surface.Gxz;
						break;
					case Material_orthotropic_plastic_tsai_wu_solid material_orthotropic_plastic_tsai_wu_solid:
						// For the Tsai-Wu solid the smallest of the three Poisson ratios is used
						// here, while TryGetMaterialParametres takes the largest.
						ex = material_orthotropic_plastic_tsai_wu_solid.Ex; ey = material_orthotropic_plastic_tsai_wu_solid.Ey; mi = Math.Min(Math.Min(material_orthotropic_plastic_tsai_wu_solid.poisson_xy, material_orthotropic_plastic_tsai_wu_solid.poisson_xz), material_orthotropic_plastic_tsai_wu_solid.poisson_yz); gxy = material_orthotropic_plastic_tsai_wu_solid.Gxy; gyz = material_orthotropic_plastic_tsai_wu_solid.Gyz; gxz = material_orthotropic_plastic_tsai_wu_solid.Gxz;
						break;
					case Material_orthotropic_plastic_weld_surface material_orthotropic_plastic_weld_surface:
						ex = material_orthotropic_plastic_weld_surface.Ex; ey = material_orthotropic_plastic_weld_surface.Ey; mi = material_orthotropic_plastic_weld_surface.poisson_xy; gxy = material_orthotropic_plastic_weld_surface.Gxy; gyz = material_orthotropic_plastic_weld_surface.Gyz; gxz = material_orthotropic_plastic_weld_surface.Gxz;
						break;
					case Material_orthotropic_plastic_rankine_hill_surface material_orthotropic_plastic_rankine_hill_surface:
						// gxy is taken from Gxy, the in-plane shear modulus.
						ex = material_orthotropic_plastic_rankine_hill_surface.Ex; ey = material_orthotropic_plastic_rankine_hill_surface.Ey; mi = material_orthotropic_plastic_rankine_hill_surface.poisson_xy; gxy = material_orthotropic_plastic_rankine_hill_surface.Gxy; gyz = material_orthotropic_plastic_rankine_hill_surface.Gyz; gxz = material_orthotropic_plastic_rankine_hill_surface.Gxz;
						break;
					// These types leave every value at zero, so CalcMatrix receives zeros and G
					// becomes {0, 0, 0}.
					case Material_orthotropic_linear_elastic_surface_stiffness_matrix _:
					case Material_isotropic_linear_elastic_stiffness_matrix _:
					case Material_gas _:
						break;
					case Material_orthotropic_linear_elastic_stiffness_matrix_layer material_orthotropic_linear_elastic_stiffness_matrix_layer:
						// Only this case supplies its own matrix, which skips CalcMatrix below;
						// the shear moduli still go into G.
						matrix = material_orthotropic_linear_elastic_stiffness_matrix_layer.matrix; gxy = Math.Min(material_orthotropic_linear_elastic_stiffness_matrix_layer.Gyz, material_orthotropic_linear_elastic_stiffness_matrix_layer.Gxz); gyz = material_orthotropic_linear_elastic_stiffness_matrix_layer.Gyz; gxz = material_orthotropic_linear_elastic_stiffness_matrix_layer.Gxz;
						break;
					case Material_orthotropic_membrane_nonlinear_elastic_surface material_orthotropic_membrane_nonlinear_elastic_surface:
						// The membrane sets only in-plane values, so gyz and gxz remain zero in G.
						ex = material_orthotropic_membrane_nonlinear_elastic_surface.Ex; ey = material_orthotropic_membrane_nonlinear_elastic_surface.Ey; mi = 0; gxy = material_orthotropic_membrane_nonlinear_elastic_surface.Gxy;
						break;
					default:
						success = false;
						throw new Exception("Unknown material type \"" + GetType() + "\" in TryGetMaterialParametres.");
				}
				if (matrix == null)
					matrix = Material_orthotropic_linear_elastic_stiffness_matrix_layer.CalcMatrix(mi, mi, ex, ey, gxy);
				// The order is xz first, then yz, with a trailing zero.
				G = new double[] { gxz, gyz, 0 };
				return success;
			}

			/// <summary>
			/// Calculates size of state values stored from FemPnLin.
			/// </summary>
			/// <param name="material">Selected material</param>
			public static long SizeInByteStateValueFromFemPnLin(Material material, int element_type, long number_element_section = 1, int number_layers = 1, string viscosityCode = "", int size_chain = 0)
			{
				// The size stays 0 when FemPnLin reports no state values, and then element_type is
				// never checked.
				long size_in_byte = 0;
				// The material decides the code and the int5 settings that FemPnLin uses to count
				// state values.
				GetDataForFemPnLinStateValue(material, out string materialCode, out int[] int5);
				// The chain size overrides int5[2] only when a viscosity code is given and
				// size_chain is nonzero.
				if (viscosityCode != "" && size_chain != 0)
					int5[2] = size_chain;
				int number_state_value = FemPnLin.NumberStateValue(materialCode: materialCode, viscosityCode: viscosityCode, int5: int5, elType: element_type);
				if (number_state_value > 0)
				{
					switch (element_type)
					{
						// Each state value takes 8 bytes. Example: 5 values and 3 sections give 8
						// × 5 × 4 × 3 = 480 bytes.
						case 1: // nosník
							size_in_byte = 8 * number_state_value * 4 * number_element_section;
							break;
						// Example: 5 values and 2 layers give 8 × 5 × 4 × 9 × 2 = 2880 bytes.
						case 2:
							size_in_byte = 8 * number_state_value * 4 * 9 * number_layers;
							break;
						// This size depends only on the state count; 5 values give 8 × 5 × 8 = 320
						// bytes.
						case 3: // prostorový prvek
							size_in_byte = 8 * number_state_value * 8;
							break;
						// Reached only when the state count is positive; otherwise any element
						// type returns 0.
						default:
							throw new Exception("Unknow element type!");
					}
				}
				return size_in_byte;
			}

			/// <summary>
			/// Creates modified copy of material with given nonlinear stiffness for progression plot.
			/// </summary>
			public Material GetModifiedNonlinearMaterial()
			{
				// Without a modification the same instance is returned unchanged, so callers may
				// get this object itself.
				var material = this;
				if (modification != null)
				{
					// Modify is applied to the object DeepClone returns, not to this one.
					material = DeepClone(this);
					// The factor targets only this material's id and carries k11 from the
					// modification.
					StructureModification.MaterialModification.MaterialModificationFactor m = new(new List<int> { this.id }, modification.k11);
					material.Modify(m);
				}
				return material;
			}

			/// <summary>
			/// Forwards to the Modify method of the matched subtype; any subtype not listed,
			/// including Material_developer, makes it throw.
			/// </summary>
			public virtual void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
			{
				switch (this)
				{
					case Material_isotropic_linear_elastic i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_mises i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_tresca i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_drucker_prager i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_mohr_coulomb i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_mises i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_tresca i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_drucker_prager i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_mohr_coulomb i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_masonry_surface i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_without_wall_tension_surface i:
						i.Modify(m);
						break;
					case Material_orthotropic_linear_elastic_solid_stiffness_matrix i:
						i.Modify(m);
						break;
					case Material_orthotropic_plastic_tsai_wu_surface i:
						i.Modify(m);
						break;
					case Material_orthotropic_plastic_tsai_wu_solid i:
						i.Modify(m);
						break;
					case Material_orthotropic_plastic_weld_surface i:
						i.Modify(m);
						break;
					case Material_orthotropic_plastic_rankine_hill_surface i:
						i.Modify(m);
						break;
					case Material_isotropic_damage_mazars i:
						i.Modify(m);
						break;
					case Material_isotropic_damage_faria i:
						i.Modify(m);
						break;
					case Material_isotropic_anisotropic_damage_concrete i:
						i.Modify(m);
						break;
					case Material_isotropic_reinforcement i:
						i.Modify(m);
						break;
					case Material_isotropic_visco_elastic_standard_linear_solid i:
						i.Modify(m);
						break;
					case Material_orthotropic_linear_elastic_surface_stiffness_matrix i:
						i.Modify(m);
						break;
					case Material_isotropic_linear_elastic_stiffness_matrix i:
						i.Modify(m);
						break;
					case Material_gas i:
						i.Modify(m);
						break;
					case Material_isotropic_visco_elastic_generalized_maxwell_chain i:
						i.Modify(m);
						break;
					case Material_isotropic_visco_elastic_generalized_kelvin_chain i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_geotechnics_hoek_brown i:
						i.Modify(m);
						break;
					case Material_isotropic_nonlinear_elastic_geotechnics_soil i:
						i.Modify(m);
						break;
					case Material_isotropic_plastic_geotechnics_modified_hardening_soil i:
						i.Modify(m);
						break;
					case Material_orthotropic_linear_elastic_stiffness_matrix_layer i:
						i.Modify(m);
						break;
					case Material_soilin i:
						i.Modify(m);
						break;
					case Material_orthotropic_membrane_nonlinear_elastic_surface i:
						i.Modify(m);
						break;
					default:
						throw new Exception("Unknown material type \"" + GetType() + "\" in modification.");
				}
			}

			/// <summary>
			/// Finds the first interior node lying at the origin and moves the nodes on each side
			/// by one fixed amount, so the two nodes next to the origin end at x / factor_E_G.
			/// Example with x = [-0.004, -0.002, 0, 0.001, 0.003] and factor 0.5: the left side
			/// moves by -0.002 to [-0.006, -0.004], and the right side moves by 0.001 to [0.002,
			/// 0.004]. The initial slopes are multiplied by the factor while later segments keep
			/// theirs.
			/// </summary>
			public static void ModifyDiagram(StructureModification.MaterialModification.MaterialModificationFactor m, Function diagram)
			{
				// A zero factor would divide by zero in the shifts below.
				if (m.factor_E_G == 0)
					throw new Exception("Modification factor factor_E_G cannot be equal to 0.0 for material with diagram.");
				// The first and last nodes are skipped, so an origin at either end is not treated.
				// A diagram with no interior origin node is left unchanged.
				for (int Xi = 1; Xi < diagram.nodes.Count - 1; Xi++)
				{
					if (diagram.nodes[Xi].x == 0 && diagram.nodes[Xi].y == 0)
					{ // Change limit strain.
						// Despite its name, x_right first holds the node left of the origin; the
						// shift is chosen so that this node moves to x / factor_E_G.
						double x_right = diagram.nodes[Xi - 1].x;
						double translation_transversal = x_right / m.factor_E_G - x_right;
						for (int Xj = 0; Xj < Xi; Xj++)
							diagram.nodes[Xj].SetX(diagram.nodes[Xj].x + translation_transversal);
						x_right = diagram.nodes[Xi + 1].x;
						translation_transversal = x_right / m.factor_E_G - x_right;
						for (int Xj = Xi + 1; Xj < diagram.nodes.Count; Xj++)
							diagram.nodes[Xj].SetX(diagram.nodes[Xj].x + translation_transversal);
						// Only the first origin node is used; the loop stops after one adjustment.
						break;
					}
				}
			}
		}
		#endregion
	}
}
#pragma warning restore IDE1006
#pragma warning restore IDE0044
