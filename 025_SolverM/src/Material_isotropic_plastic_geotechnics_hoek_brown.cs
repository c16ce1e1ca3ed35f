/*
 * Turns an input Hoek–Brown rock material record into the solver's internal material, after the
 * base isotropic constructor has taken the record, index and viscosity parameters. The optional
 * only_linear_elastic and nonlinear_behavior values are copied only when specified, so defaults
 * remain otherwise. The strength and dilatancy parameters are copied, and both a-exponents are
 * range-checked, so an invalid record aborts construction with an exception. Input enumerations
 * are mapped through Material conversion helpers.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/plastic_geotechnics_hoek_brown.
        /// </summary>
        [Serializable]
        public class Material_isotropic_plastic_geotechnics_hoek_brown : Material_isotropic_base
        {
            public bool linear { get; private set; }
            /// <summary>
            /// Keeps the enum's default value when nonlinear_behavior is absent from the input.
            /// </summary>
            public e_nonlinear_behavior behavior { get; private set; }
            public double ultimate_compressive_strength_intact_rock { get; private set; }
            public double strength_m_b_parameter { get; private set; }
            public double strength_s_parameter { get; private set; }
            public double strength_a_parameter { get; private set; }
            public double dilatancy_m_b_g_parameter { get; private set; }
            public double dilatancy_s_g_parameter { get; private set; }
            public double dilatancy_a_g_parameter { get; private set; }
            public Material.e_material_stiffness_matrix material_stiffness_matrix { get; private set; }

            public Material_isotropic_plastic_geotechnics_hoek_brown() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/plastic.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_plastic_geotechnics_hoek_brown(material_isotropic_plastic_geotechnics_hoek_brown rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }
                ultimate_compressive_strength_intact_rock = rim.ultimate_compressive_strength_intact_rock;
                strength_m_b_parameter = rim.strength_m_b_parameter;
                strength_s_parameter = rim.strength_s_parameter;
                // The range is inclusive, [0.5, 1.0]. For example, 0.5 and 1.0 pass, while 0.49 or
                // 1.2 throw with the offending value in the message. A NaN fails both comparisons
                // and also throws.
                if ((rim.strength_a_parameter >= 0.5) && (rim.strength_a_parameter <= 1.0))
                {
                    strength_a_parameter = rim.strength_a_parameter;
                }
                else
                {
                    throw new Exception("Strength_a_parameter equals " + rim.strength_a_parameter.ToString() + " and must be in <0.5, 1.0>.");
                }
                dilatancy_m_b_g_parameter = rim.dilatancy_m_b_g_parameter;
                dilatancy_s_g_parameter = rim.dilatancy_s_g_parameter;
                // The dilatancy exponent gets the same inclusive [0.5, 1.0] check. It runs after
                // the strength check, so a record with both exponents out of range reports only
                // the strength one.
                if ((rim.dilatancy_a_g_parameter >= 0.5) && (rim.dilatancy_a_g_parameter <= 1.0))
                {
                    dilatancy_a_g_parameter = rim.dilatancy_a_g_parameter;
                }
                else
                {
                    throw new Exception("Dilatancy_a_g_parameter equals " + rim.dilatancy_a_g_parameter.ToString() + " and must be in <0.5, 1.0>.");
                }
                // Converted unconditionally, unlike the optional flags above.
                material_stiffness_matrix = Material.ConvertMaterialStiffnessMatrix(rim.material_stiffness_matrix);
            }
            /// <summary>
            /// Only the base modification runs, and the Hoek–Brown parameters keep the values read
            /// from input.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
            }
        }
    }
}
