/*
 * Turns material objects built from the XML input into the flags the finite-element solver needs,
 * and resolves temperature-dependent materials into concrete ones. GetDataForFemPnLinStateValue
 * maps a material's runtime type to an upper-case name plus a three-int array holding a linear
 * flag, a plastic flag and a viscous chain length. For thermal materials, TakeMaterial calls
 * TryGetInterpolateThermalMaterial. That method first looks in a cache keyed by material id and
 * the element's temperature data, and on a miss calls TryInterpolateThermalMaterial to pick or
 * blend the two neighbouring tabulated materials and register the result in the shared Materials
 * collection. The material classes below copy their properties from XML records in their
 * constructors, and their Modify overrides scale stiffness by a modification factor.
 */
using static SolverMi.XML;
using static SolverM.Errors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Material
        {
            /// <summary>
            /// Weave patterns are numbered from 1, so the enum's default value 0 matches neither
            /// named member.
            /// </summary>
            public enum e_weave_pattern
            {
                Plain = 1,
                Basket = 2,
            }

            /// <summary>
            /// Numbered from 1, so default(e_material_stiffness_matrix) is 0 and matches no named
            /// member.
            /// </summary>
            public enum e_material_stiffness_matrix
            {
                Tangent = 1,
                Elastic = 2,
            }

            /// <summary>
            /// Plastic is 0, so it is also the default value of this enum; in
            /// GetDataForFemPnLinStateValue only Plastic sets the plastic flag, while Elastic and
            /// Nonlinear both leave it at 0.
            /// </summary>
            public enum e_nonlinear_behavior
            {
                Plastic = 0,

                Elastic = 1,
            Nonlinear = 2,
        }

            /// <summary>
            /// Returns true whenever it returns; an unsupported material type throws
            /// NotImplementedException instead, so callers can read name and parameters without
            /// checking the result. parameters is {linear, plastic, nViscoIndex}, each starting at
            /// 0 and raised only by the branch matching the material's runtime type. Example: a
            /// Material_isotropic_plastic with only_linear_elastic unset and behavior Plastic gives
            /// the name MATERIAL_ISOTROPIC_PLASTIC_MEMBER and the parameters {0, 1, 0}.
            /// </summary>
            public static bool GetDataForFemPnLinStateValue(
                Material material, out string name, out int[] parameters)
            {
                name = string.Empty;

                int linear = 0;
                int plastic = 0;
                int nViscoIndex = 0;

                // The name is the runtime class name in upper case, e.g. Material_gas gives
                // MATERIAL_GAS; only the Material_isotropic_plastic branch later appends a suffix.
                name = material.GetType().Name.ToUpper();

                // Материалы линейные
                if (material is Material_developer
                  || material is Material_soilin
                  || material is Material_isotropic_linear_elastic
                  || material is Material_isotropic_linear_elastic_stiffness_matrix
                  || material is Material_orthotropic_linear_elastic_surface_stiffness_matrix
                  || material is Material_orthotropic_linear_elastic_stiffness_matrix_layer
                  || material is Material_orthotropic_linear_elastic_solid_stiffness_matrix)
                {
                    // These types have no linear switch read here and are reported as linear
                    // unconditionally, with plastic and nViscoIndex left at 0.
                    linear = 1;
                }

                else
                {
                    // Type patterns are tried top to bottom, so a material matching more than one
                    // case is handled by the first one. In every case the linear flag is raised
                    // only when the material's own linear property is true.
                    switch (material)
                    {
                        case Material_isotropic_nonlinear_elastic_mises m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_nonlinear_elastic_tresca m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_nonlinear_elastic_drucker_prager m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_nonlinear_elastic_mohr_coulomb m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_nonlinear_elastic_masonry_surface m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_nonlinear_elastic_without_wall_tension_surface m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_nonlinear_elastic_geotechnics_soil m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_plastic_mises m:
                            {
                                if (m.linear) linear = 1;
                                // Only Plastic sets the flag; Nonlinear has no case and leaves
                                // plastic at 0, just as Elastic does.
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_isotropic_plastic_tresca m:
                            {
                                if (m.linear) linear = 1;
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_isotropic_plastic_drucker_prager m:
                            {
                                if (m.linear) linear = 1;
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_isotropic_plastic_mohr_coulomb m:
                            {
                                if (m.linear) linear = 1;
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan m:
                            {
                                if (m.linear) linear = 1;
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_isotropic_plastic_geotechnics_hoek_brown m:
                            {
                                if (m.linear) linear = 1;
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_isotropic_plastic_geotechnics_modified_hardening_soil m:
                            {
                                if (m.linear) linear = 1;
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        case Material_orthotropic_plastic_tsai_wu_surface m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_orthotropic_plastic_tsai_wu_solid m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_orthotropic_plastic_weld_surface m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_orthotropic_plastic_rankine_hill_surface m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_damage_mazars m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_damage_faria m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_anisotropic_damage_concrete m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_reinforcement m:
                            {

                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_visco_elastic_standard_linear_solid m:
                            {
                                if (m.linear) linear = 1;
                                break;
                            }
                        case Material_isotropic_visco_elastic_generalized_maxwell_chain m:
                            {
                                if (m.linear) linear = 1;
                                // For the chain models the third parameter is the number of
                                // entries in the fitting function's e_modulus_viscosity array,
                                // e.g. 4 entries give nViscoIndex 4; all other branches leave it
                                // at 0.
                                nViscoIndex = m.fittingFunction.e_modulus_viscosity.Length;
                                break;
                            }
                        case Material_isotropic_visco_elastic_generalized_kelvin_chain m:
                            {
                                if (m.linear) linear = 1;
                                nViscoIndex = m.fittingFunction.e_modulus_viscosity.Length;
                                break;
                            }
                        case Material_isotropic_plastic m:
                            {
                                if (m.linear) linear = 1;
                                // This branch alone replaces the name, adding a _MEMBER suffix to
                                // the upper-case class name.
                                name = material.GetType().Name.ToUpper() + "_MEMBER";
                                switch (m.behavior)
                                {
                                    case e_nonlinear_behavior.Plastic:
                                        plastic = 1;
                                        break;
                                    case e_nonlinear_behavior.Elastic:
                                        plastic = 0;
                                        break;
                                }
                                break;
                            }
                        default:
                            {
                                // Material_gas falls through with all three parameters at 0; any
                                // other unmatched type throws.
                                if (!(material is Material_gas))
                                {
                                    throw new NotImplementedException("Materials are not implemented yet in." + material.GetType().ToString() + "!!!");
                                }
                                break;
                            }
                    }  // Все модели материалов

                }

                parameters = new int[] { linear, plastic, nViscoIndex };

                return true;
            }

            /// <summary>
            /// Resolves a thermal material to the concrete material for one element, reusing
            /// earlier results through ET.material_temperature_water_data. The cache key is
            /// (thermal material id, Item1, Item2), the last two taken from GetSpecChar, so
            /// elements with equal values share one resolved material instead of each adding
            /// another to mat. Returns true on success; every failure ends in an exception, raised
            /// either here or inside TryInterpolateThermalMaterial.
            /// </summary>
            public static bool TryGetInterpolateThermalMaterial(
                int elem_type,
                int elem_id,
                ref ElementsSpecialChar ET,
                Material_thermal m,
                Dictionary<int, (double, bool)> temperature_data,
                Materials mat,
                out Material material)
            {
                bool ok = false;
                material = null;

                // Item1 is the element temperature that is passed on to the interpolation; Item2
                // is used in this method only as part of the cache key.
                var element_char = ElementsSpecialChar.GetSpecChar(elem_id, ET.reference_temperature, temperature_data);

                // key: material temperature And water
                if (!(ok = ET.material_temperature_water_data.TryGetValue(Tuple.Create(m.id, element_char.Item1, element_char.Item2), out material)))
                {
                    // On a cache miss the result is stored under the same key, so later elements
                    // with that key skip interpolation and add no further material to mat.
                    if (ok = TryInterpolateThermalMaterial(elem_type, elem_id, element_char.Item1, m, mat, out material))
                    {
                        ET.material_temperature_water_data.Add(Tuple.Create(m.id, element_char.Item1, element_char.Item2), material);
                    }
                }

                if (!ok)
                {
                    // Reached only when TryInterpolateThermalMaterial returns false without
                    // throwing, which happens when TryInterpolate fails.
                    throw new Exception("Any wrong " + " with thermal material id: " + "\"" + m.id + "\".");
                }
                return ok;
            }

            /// <summary>
            /// materials_temp is read as a list of (material id, temperature) pairs in ascending
            /// temperature: the range check takes the first and last entries as bounds, and the
            /// loop scans neighbouring pairs. An exact match returns the stored material unchanged;
            /// a temperature strictly between two entries yields an interpolated material that
            /// receives a fresh id and is added to mat. Temperatures outside the range throw a
            /// BaseException carrying a SolverTaskError.
            /// </summary>
            public static bool TryInterpolateThermalMaterial(
                 int elem_type,
                 int elem_id,
                 double temperature,
                 Material_thermal m,
                 Materials mat,
                 out Material material)
            {
                bool ok = false;
                material = null;

                // Both bounds are inclusive, so a temperature equal to the first or last table
                // entry is accepted.
                if (temperature <= m.materials_temp.Last().Item2
                    && temperature >= m.materials_temp.First().Item2)
                {
                    int id0 = 0;
                    int id1 = 0;
                    double scaler = 0;

                    var id_range_number = m.materials_temp.Count - 1;

                    if (id_range_number > 0)
                    {
                        // id_range_number is the number of intervals, one less than the number of
                        // entries; entries at 20, 100 and 300 give the intervals i = 0 (20 to 100)
                        // and i = 1 (100 to 300).
                        for (int i = 0; i < id_range_number; i++)
                        {
                            var t0 = m.materials_temp[i].Item2;
                            var t1 = m.materials_temp[i + 1].Item2;

                            if (temperature <= t1 && temperature >= t0)
                            {
                                id0 = m.materials_temp[i].Item1;
                                id1 = m.materials_temp[i + 1].Item1;

                                // An exact hit on a table temperature returns the existing
                                // material, so no interpolated copy is created or added to mat.
                                if (temperature == t0)
                                {
                                    material = mat.GetMaterialById(id0);
                                    ok = true;
                                    return ok;
                                }
                                else
                                if (temperature == t1)
                                {
                                    material = mat.GetMaterialById(id1);
                                    ok = true;
                                    return ok;
                                }
                                else
                                {
                                    // scaler is the fraction of the interval covered: with t0 =
                                    // 20, t1 = 100 and temperature 40 it is (40 - 20) / (100 - 20)
                                    // = 0.25. Setting i to id_range_number ends the loop after
                                    // this first bracketing interval, so id0, id1 and scaler are
                                    // not overwritten.
                                    scaler = (temperature - t0) / (t1 - t0);
                                    i = id_range_number;
                                }
                            }
                        }
                    }
                    else
                    if (id_range_number == 0)
                    {
                        // With a single table entry there is nothing to interpolate between, so
                        // only an exact match with that temperature yields a material and any
                        // other temperature throws.
                        var only_temperature = m.materials_temp.First().Item2;

                        if (temperature == only_temperature)
                        {
                            id0 = m.materials_temp.First().Item1;
                            material = mat.GetMaterialById(id0);
                            ok = true;
                            return ok;
                        }
                        else ok = false;

                        throw new Exception("Only one temperature material value is set, but the temperature on the end element is different." + "\"");
                    }
                    else
                    {
                        throw new Exception("No temperature material is specified." + "\"");
                    }

                    Material m0 = mat.GetMaterialById(id0);

                    Material m1 = mat.GetMaterialById(id1);

                    // scaler runs from 0 at m0's temperature toward 1 at m1's temperature, and the
                    // two materials are passed in that order.
                    ok = TryInterpolate(m0, m1, out material, scaler);

                    if (ok)
                    {
                        // SetIdIx is given the id the material derives from (id_org when set,
                        // otherwise id), a new id one above the largest key in mat.materialIds
                        // (keys 1, 2 and 5 give 6), and the current count of mat.material.
                        material.SetIdIx(material.id_org.HasValue ? material.id_org.Value : material.id,
                            mat.materialIds.Keys.Max() + 1, mat.material.Count);
                        mat.AddMaterial(material);
                    }
                }
                else
                {
                    // The message reports the temperature, the table bounds, the thermal material
                    // id and the element as its dimension followed by D, e.g. elem_type 2 reads as
                    // 2D.
                    string message = "The temperature: " + "\"" + temperature + "\"" + " is out of range from : "
                        + m.materials_temp.First().Item2 + " to : " + m.materials_temp.Last().Item2 + " on the thermal material id: "
                        + "\"" + m.id + "\"" + " at the finite element " + elem_type + "D id: " + elem_id + "\".";

                    int[] element_ids = new int[] { elem_id };

                    // The error code follows the element dimension: 1 gives 10600, 2 gives 10601
                    // and 3 gives 10602; any other elem_type keeps -1.
                    int error_code = -1;
                    switch (elem_type)
                    {
                        case 1:
                            error_code = 10600;
                            break;
                        case 2:
                            error_code = 10601;
                            break;
                        case 3:
                            error_code = 10602;
                            break;
                    }

                    // The element id goes only into the array slot that matches elem_type, the
                    // other slots are null, and the thermal material id is passed as the last
                    // argument.
                    SolverTaskError error = new SolverTaskError(Guid.Empty, error_code, new List<int>(1) { elem_id }, message,
                        null,
                        elem_type == 1 ? element_ids : null,
                        elem_type == 2 ? element_ids : null,
                        elem_type == 3 ? element_ids : null,
                        null, null, null, null, null,
                        new int[] { m.id });

                    throw new Errors.BaseException(error_code, error, message);
                }
                return ok;
            }

            /// <summary>
            /// Picks the material for one element: a Material_thermal is replaced by the material
            /// for that element's temperature, which is cached in ET and may be newly added to mat;
            /// any other material is returned as given. The boolean from
            /// TryGetInterpolateThermalMaterial is ignored because that method throws rather than
            /// returning false.
            /// </summary>
            public static Material TakeMaterial(int elem_type, int elem_id, Material material, Materials mat,
            ref ElementsSpecialChar ET, Dictionary<int, (double, bool)> temperature_data)
            {
                Material material_def = null;

                if (material is Material_thermal m)
                {
                    TryGetInterpolateThermalMaterial(elem_type, elem_id, ref ET, m,
                        temperature_data, mat, out material_def);
                }
                else
                {
                    material_def = material;
                }

                return material_def;
            }

            /// <summary>
            /// Gets the material behind a member section through its physical properties. A
            /// Section_spring without physical properties gives null through the null-conditional
            /// call, Rigid_Section gives null, and Section_geometry reaches its properties through
            /// its section_stiffness. Any other non-null section type also gives null.
            /// </summary>
            public static Material TakeMaterial(MemberSection section, Materials materials)
            {
                Material material = null;
                switch (section)
                {
                    case Section_spring s:
                        {
                            material = s.physical_properties?.GetMaterial(materials);
                            break;
                        }
                    case Section_matrix s:
                        {
                            material = s.physical_properties.GetMaterial(materials);
                            break;
                        }
                    case Rigid_Section s:
                        {
                            break;
                        }
                    case Section_stiffness s:
                        {
                            material = s.physical_properties.GetMaterial(materials);
                            break;
                        }
                    case Section_geometry s:
                        {
                            material = s.section_stiffness.physical_properties.GetMaterial(materials);
                            break;
                        }
                    default:
                        {
                            if (section == null) throw new Exception(
                                "Unknown member section \"" + section?.GetType().ToString() + "\".");
                            break;
                        }
                }
                return material;
            }
        }

        /// <summary>
        /// Holds elastic constants and weights, plus an integer array, a double array and up to
        /// three optional diagrams copied from a material_developer record;
        /// GetDataForFemPnLinStateValue always reports it as linear.
        /// </summary>
        [Serializable]
        public class Material_developer : Material
        {
            public double E { get; set; }
            public double G { get; set; }
            public double mi { get; set; }
            public double alfa { get; set; }
            public double specific_weight { get; set; }
            public double saturated_specific_weight { get; set; }
            public int dll_type { get; set; }
            public int version { get; set; }
            public int sub_version { get; set; }
            public int[] array_int { get; private set; }
            public double[] array_double { get; private set; }
            public Function diagram_1 { get; private set; } = null;
            public Function diagram_2 { get; private set; } = null;
            public Function diagram_3 { get; private set; } = null;
            public Material_developer()
            {
            }

            public Material_developer(material_developer rim, int i)
            : base(rim, i)
            {
                E = rim.elasticity_modulus;
                G = rim.shear_modulus;
                mi = rim.poisson_ratio;
                alfa = rim.thermal_expansion_coefficient;
                specific_weight = rim.specific_weight;
                // When no saturated weight is specified in the input, it falls back to the
                // ordinary specific weight; Material_isotropic_base uses the same rule.
                saturated_specific_weight = rim.saturated_specific_weightSpecified ? rim.saturated_specific_weight : specific_weight;
                dll_type = rim.dll;
                version = rim.version;
                sub_version = rim.sub_version;
                array_int = rim.array_int;
                array_double = rim.array_double;

                // Each diagram is wrapped in a Function only when present in the input and
                // otherwise stays null, so code reading diagram_1 to diagram_3 must handle null.
                if (rim.diagram_1 != null)
                {
                    diagram_1 = new Function(rim.diagram_1);
                }

                if (rim.diagram_2 != null)
                {
                    diagram_2 = new Function(rim.diagram_2);
                }

                if (rim.diagram_3 != null)
                {
                    diagram_3 = new Function(rim.diagram_3);
                }
            }
        }

        /// <summary>
        /// Shared base for the isotropic materials: elastic constants, weights and optional
        /// time-dependent behaviour resolved against the visco-parameter collection. Its Modify
        /// scales E and G by one factor and leaves mi, alfa and the weights unchanged.
        /// </summary>
        [Serializable]
        public class Material_isotropic_base : Material
        {
            public double E { get; set; }
            public double G { get; set; }
            public double mi { get; set; }
            public double alfa { get; set; }
            public double specific_weight { get; set; }
            public double saturated_specific_weight { get; set; }
            public Material_visco_parameter time_dependent_static { get; set; } = null;
            public Time_dependent_dynamic time_dependent_dynamic { get; set; } = null;
            public Material_isotropic_base()
            {
            }

            public Material_isotropic_base(material_isotropic_base rim, int i, MaterialViscoParameters mvp)
            : base(rim, i)
            {
                E = rim.elasticity_modulus;
                G = rim.shear_modulus;
                mi = rim.poisson_ratio;
                alfa = rim.thermal_expansion_coefficient;
                specific_weight = rim.specific_weight;
                saturated_specific_weight = rim.saturated_specific_weightSpecified ? rim.saturated_specific_weight : specific_weight;

                // The static time dependence is stored in the record only as an id and is resolved
                // through mvp; the checked cast throws OverflowException if the id does not fit in
                // an int. Any record type other than time_dependent_static throws.
                if (rim.time_dependent_static != null)
                {
                    switch (rim.time_dependent_static)
                    {
                        case SolverMi.XML.time_dependent_static rim_t:
                            {
                                time_dependent_static = mvp.GetMaterialViscoParameterById(checked((int)rim_t.material_visco_parameter));
                                break;
                            }
                        default:
                            throw new Exception(
                                "Unknown time_dependent_static type " + "\"" + rim.time_dependent_static.GetType()?.ToString() + "\".");
                    }
                }

                if (rim.time_dependent_dynamic != null)
                {
                    switch (rim.time_dependent_dynamic)
                    {
                        case SolverMi.XML.diagram_dynamic_increase_factor_strain_rate rim_t:
                            {
                                // The visco parameter is optional here: when
                                // material_visco_parameterSpecified is false, the dynamic diagram
                                // is built with a null parameter.
                                Material_visco_parameter diagram_ld = null;
                                if (rim_t.material_visco_parameterSpecified)
                                {
                                    diagram_ld = mvp.GetMaterialViscoParameterById(checked((int)rim_t.material_visco_parameter));
                                }

                                time_dependent_dynamic = new Diagram_dynamic_increase_factor_strain_rate(
                                    rim_t.diagram_dynamic_increase_factor_strain_rate1, diagram_ld);
                                break;
                            }
                        default:
                            throw new Exception(
                                "Unknown time_dependent_dynamic type " + "\"" + rim.time_dependent_dynamic.GetType()?.ToString() + "\".");
                    }
                }
            }

            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                // E and G share one factor, so their ratio is kept, and G = E / (2(1 + mi)) still
                // holds if it held before; e.g. factor 0.8 with mi 0.2 turns E = 30000 into 24000
                // and G = 12500 into 10000.
                E *= m.factor_E_G;
                G *= m.factor_E_G;
            }
        }

        /// <summary>
        /// Adds no data to the base; GetDataForFemPnLinStateValue reports it as linear, and scaling
        /// comes from the base Modify.
        /// </summary>
        [Serializable]
        public class Material_isotropic_linear_elastic : Material_isotropic_base
        {
            public Material_isotropic_linear_elastic()
            {
            }

            public Material_isotropic_linear_elastic(
                material_isotropic_linear_elastic rim, int i, MaterialViscoParameters mvp)
            : base(rim, i, mvp)
            {
            }
        }

        /// <summary>
        /// Orthotropic solid given directly by its stiffness terms instead of by engineering
        /// constants.
        /// </summary>
        [Serializable]
        public class Material_orthotropic_linear_elastic_solid_stiffness_matrix : Material
        {
            public double[] matrix { get; private set; } = new double[9];
            public double specific_weight { get; private set; }
            public double thermal_expansion_coefficient_x { get; private set; }
            public double thermal_expansion_coefficient_y { get; private set; }
            public double thermal_expansion_coefficient_z { get; private set; }
            public Material_orthotropic_linear_elastic_solid_stiffness_matrix()
            {
            }

            public Material_orthotropic_linear_elastic_solid_stiffness_matrix(
                material_orthotropic_linear_elastic_solid_stiffness_matrix rm, int i) : base(rm, i)
            {
                // Only the upper triangle of the normal block is stored (index 1 is d12, 2 is d13,
                // 4 is d23), and only the three diagonal shear terms follow, so normal-shear
                // coupling terms such as d14 have no slot.
                matrix[0] = rm.stiffness_matrix.d11;
                matrix[1] = rm.stiffness_matrix.d12;
                matrix[2] = rm.stiffness_matrix.d13;
                matrix[3] = rm.stiffness_matrix.d22;
                matrix[4] = rm.stiffness_matrix.d23;
                matrix[5] = rm.stiffness_matrix.d33;
                matrix[6] = rm.stiffness_matrix.d44;
                matrix[7] = rm.stiffness_matrix.d55;
                matrix[8] = rm.stiffness_matrix.d66;

                specific_weight = rm.specific_weight;
                thermal_expansion_coefficient_x = rm.thermal_expansion_coefficient_x;
                thermal_expansion_coefficient_y = rm.thermal_expansion_coefficient_y;
                thermal_expansion_coefficient_z = rm.thermal_expansion_coefficient_z;
            }

            /// <summary>
            /// All nine terms, the normal-coupling terms d11 to d33 (indices 0 to 5) and the shear
            /// terms at 6 to 8, are scaled by the same factor.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                matrix[0] *= m.factor_E_G;
                matrix[1] *= m.factor_E_G;
                matrix[2] *= m.factor_E_G;
                matrix[3] *= m.factor_E_G;
                matrix[4] *= m.factor_E_G;
                matrix[5] *= m.factor_E_G;
                matrix[6] *= m.factor_E_G;
                matrix[7] *= m.factor_E_G;
                matrix[8] *= m.factor_E_G;
            }
        }


        /// <summary>
        /// Gas material holding only a specific weight; GetDataForFemPnLinStateValue accepts it
        /// with all parameters at 0, and its empty Modify leaves it unchanged by any factor.
        /// </summary>
        [Serializable]
        public class Material_gas : Material
        {

            public double specific_weight { get; private set; }

            public Material_gas()
            {
            }

            public Material_gas(
               material_gas rim, int i)
            : base(rim, i)
            {
                specific_weight = rim.specific_weight;
            }

            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
            }
        }

        /// <summary>
        /// Isotropic plastic member material: the base elastic data plus a stress-strain diagram, a
        /// linear-only switch, a nonlinear behaviour and tension stiffening.
        /// GetDataForFemPnLinStateValue names this type with the _MEMBER suffix.
        /// </summary>
        [Serializable]
        public class Material_isotropic_plastic : Material_isotropic_base
        {
            public Function diagram { get; private set; } = null;
            /// <summary>
            /// linear stays false and behavior stays Plastic unless the input marks the matching
            /// value as specified.
            /// </summary>
            public bool linear { get; private set; } = false;
            public e_nonlinear_behavior behavior { get; private set; } = e_nonlinear_behavior.Plastic;
            public TensionStiffening tension_stiffening { get; private set; }

            public Material_isotropic_plastic()
            {
            }

            public Material_isotropic_plastic(
                material_isotropic_plastic_member rim, int i, MaterialViscoParameters mvp)

            : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                // Tension stiffening is built in every case, without a presence check like the
                // ones above.
                tension_stiffening = new TensionStiffening(rim.tension_stiffening);
            }

            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                // The base scales the elastic constants first, then ModifyDiagram adjusts the
                // stress-strain diagram with the same factor object.
                base.Modify(m);
                ModifyDiagram(m, diagram);
            }
        }

    }
}
