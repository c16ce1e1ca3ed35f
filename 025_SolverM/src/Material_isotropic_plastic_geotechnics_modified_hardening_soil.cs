/*
 * Builds the internal modified hardening soil material from its input record and enforces which
 * combinations of optional parameters are allowed. After the base isotropic constructor, the plain
 * values are copied. Then two either-or choices are resolved: exactly one of a_mat or
 * e_50_reference, and exactly one of preoverburden_pressure or overconsolidation_ratio. Each
 * choice is recorded as a type code, 1 or 2, that tells later code which value is active. A third
 * pair of small-strain parameters is all-or-nothing and sets a 0/1 enable flag. Any rule broken
 * throws an exception naming the material ID.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/plastic_geotechnics_modified_hardening_soil.
        /// </summary>
        [Serializable]
        public class Material_isotropic_plastic_geotechnics_modified_hardening_soil : Material_isotropic_base
        {
            /// <summary>
            /// Unlike the sibling materials, this is copied without checking
            /// only_linear_elasticSpecified, so the value of rim.only_linear_elastic is used even
            /// when it is not marked as specified.
            /// </summary>
            public bool linear { get; private set; }
            public e_nonlinear_behavior behavior { get; private set; }
            public double cohesion { get; private set; }
            public double friction_angle { get; private set; }
            public double dilatancy_angle { get; private set; }
            /// <summary>
            /// The enable flag is copied directly, and tension_cut_off_strength is set
            /// independently of it.
            /// </summary>
            public bool tension_cut_off_enabled { get; private set; }
            public double tension_cut_off_strength { get; private set; }
            public double e_oedometric_reference { get; private set; }
            public double pressure_reference { get; private set; }
            public double m_power { get; private set; }
            public double structural_strength_coefficient { get; private set; }
            /// <summary>
            /// If type_shear_hardening_parameter == 1 then a_mat parameter is active.
            /// If type_shear_hardening_parameter == 2 then e_50_reference parameter is active.
            /// </summary>
            public int type_shear_hardening_parameter { get; private set; }
            /// <summary>
            /// Holds a value only when type_shear_hardening_parameter is 1, and stays 0 otherwise.
            /// </summary>
            public double a_mat { get; private set; }
            /// <summary>
            /// Holds a value only when type_shear_hardening_parameter is 2, and stays 0 otherwise.
            /// </summary>
            public double e_50_reference { get; private set; }
            public double e_unloading_reference { get; private set; }
            public double poisson_ratio_unloading { get; private set; }
            /// <summary>
            /// If type_preconsolidation_parameter == 1 then preoberburden_pressure parameter is active.
            /// If type_preconsolidation_parameter == 2 then overconsolidation_ratio parameter is active.
            /// </summary>
            public int type_preconsolidation_parameter { get; private set; }
            /// <summary>
            /// Holds a value only when type_preconsolidation_parameter is 1, and stays 0 otherwise.
            /// </summary>
            public double preoverburden_pressure { get; private set; }
            /// <summary>
            /// Holds a value only when type_preconsolidation_parameter is 2, and stays 0 otherwise.
            /// </summary>
            public double overconsolidation_ratio { get; private set; }
            /// <summary>
            /// Stored as an int, not a bool: 1 when both small-strain values were given, otherwise
            /// 0.
            /// </summary>
            public int small_strain_stiffness_enabled { get; private set; }
            /// <summary>
            /// These start at 0 rather than null and keep 0 when small-strain stiffness is
            /// disabled.
            /// </summary>
            public double? shear_modulus_initial_reference { get; private set; } = 0;
            public double? shear_strain_threshold { get; private set; } = 0;

            public Material_isotropic_plastic_geotechnics_modified_hardening_soil() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/plastic.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_plastic_geotechnics_modified_hardening_soil(material_isotropic_plastic_geotechnics_modified_hardening_soil rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                linear = rim.only_linear_elastic;
                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }
                cohesion = rim.cohesion;
                friction_angle = rim.friction_angle;
                dilatancy_angle = rim.dilatancy_angle;
                tension_cut_off_enabled = rim.tension_cut_off_enabled;

                // Falls back to 0.0 when absent from the input, whether or not the cut-off is
                // enabled.
                tension_cut_off_strength = (rim.tension_cut_off_strengthSpecified) ? rim.tension_cut_off_strength : 0.0;
                e_oedometric_reference = rim.e_oedometric_reference;
                pressure_reference = rim.pressure_reference;
                m_power = rim.m_power;
                structural_strength_coefficient = rim.structural_strength_coefficient;
                // Rejects both the both-given and the neither-given cases. For example, a_mat
                // alone passes and gives type 1, and e_50_reference alone gives type 2.
                if ((rim.a_matSpecified && rim.e_50_referenceSpecified) || (!rim.a_matSpecified && !rim.e_50_referenceSpecified))
                {
                    throw new Exception("One and only one of the parameters (A_MAT or E_50_REFERENCE) must be specified in material ID:" + rim.id.ToString() + " \"material_isotropic_plastic_geotechnics_modified_hardening_soil\".");
                }
                else
                {
                    // Past the guard exactly one value is specified, so only one of these two
                    // branches runs and the type code is set exactly once.
                    if (rim.a_matSpecified)
                    {
                        a_mat = rim.a_mat;
                        type_shear_hardening_parameter = 1;
                    }
                    if (rim.e_50_referenceSpecified)
                    {
                        e_50_reference = rim.e_50_reference;
                        type_shear_hardening_parameter = 2;
                    }
                }
                e_unloading_reference = rim.e_unloading_reference;
                poisson_ratio_unloading = rim.poisson_ratio_unloading;
                // The same exactly-one rule applies to the preconsolidation input. For example, an
                // overconsolidation ratio alone gives type 2.
                if ((rim.preoverburden_pressureSpecified && rim.overconsolidation_ratioSpecified) || (!rim.preoverburden_pressureSpecified && !rim.overconsolidation_ratioSpecified))
                {
                    throw new Exception("One and only one of the parameters (PREOVERBURDEN_PRESSURE or OVERCONSOLIDATION_RATIO) must be specified in material ID:" + rim.id.ToString() + " \"material_isotropic_plastic_geotechnics_modified_hardening_soil\".");
                }
                else
                {
                    if (rim.preoverburden_pressureSpecified)
                    {
                        preoverburden_pressure = rim.preoverburden_pressure;
                        type_preconsolidation_parameter = 1;
                    }
                    if (rim.overconsolidation_ratioSpecified)
                    {
                        overconsolidation_ratio = rim.overconsolidation_ratio;
                        type_preconsolidation_parameter = 2;
                    }
                }
                // If both values are given, small-strain stiffness is enabled. If exactly one is
                // given, an exception is thrown. If neither is given, the flag stays 0 and both
                // values stay 0.
                if (rim.shear_modulus_initial_referenceSpecified && rim.shear_strain_thresholdSpecified)
                {
                    small_strain_stiffness_enabled = 1;
                    shear_modulus_initial_reference = rim.shear_modulus_initial_reference;
                    shear_strain_threshold = rim.shear_strain_threshold;
                }
                else if (rim.shear_modulus_initial_referenceSpecified || rim.shear_strain_thresholdSpecified)
                {
                    throw new Exception("Both parameters (SHEAR_MODULUS_INITIAL_REFERENCE and SHEAR_STRAIN_THRESHOLD) or none must be specified in material ID:" + rim.id.ToString() + " \"material_isotropic_plastic_geotechnics_modified_hardening_soil\".");
                }
            }
            /// <summary>
            /// Only the base modification runs, and none of the hardening-soil parameters are
            /// changed here.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
            }
        }
    }
}
