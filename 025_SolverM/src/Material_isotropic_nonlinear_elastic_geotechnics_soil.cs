/*
 * Converts an input record for a nonlinear elastic geotechnical soil into the solver's internal
 * material and validates it along the way. The Material_isotropic_base constructor runs first with
 * the record, index and viscosity parameters. Then the soil constants are copied. The optional
 * pair of initial shear modulus and shear strain threshold is accepted only when both values are
 * given or neither is. Modify only delegates to the base class.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/nonlinear_elastic_geotechnics_soil.
        /// </summary>
        [Serializable]
        public class Material_isotropic_nonlinear_elastic_geotechnics_soil : Material_isotropic_base
        {
            /// <summary>
            /// Stays false unless the input marks only_linear_elastic as specified and sets it.
            /// </summary>
            public bool linear { get; private set; }
            public double cohesion { get; private set; }
            public double friction_angle { get; private set; }
            public double e_oedometric_reference { get; private set; }
            public double pressure_reference { get; private set; }
            public double m_power { get; private set; }
            public double structural_strength_coefficient { get; private set; }
            /// <summary>
            /// These two are nullable. Both stay null when neither small-strain value is specified,
            /// and they are set together otherwise.
            /// </summary>
            public double? shear_modus_initial_reference { get; private set; }
            public double? shear_strainthreshold { get; private set; }

            public Material_isotropic_nonlinear_elastic_geotechnics_soil() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/nonlinear_elastic.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_nonlinear_elastic_geotechnics_soil(material_isotropic_nonlinear_elastic_geotechnics_soil rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                // Cohesion, friction angle and the stiffness constants are copied as given,
                // without range checks.
                cohesion = rim.cohesion;
                friction_angle = rim.friction_angle;
                e_oedometric_reference = rim.e_oedometric_reference;
                pressure_reference = rim.pressure_reference;
                m_power = rim.m_power;
                structural_strength_coefficient = rim.structural_strength_coefficient;
                // If both values are given, both are copied. If exactly one is given, an exception
                // naming the material ID is thrown. If neither is given, both properties stay
                // null.
                if (rim.shear_modus_initial_referenceSpecified && rim.shear_strainthresholdSpecified)
                {
                    shear_modus_initial_reference = rim.shear_modus_initial_reference;
                    shear_strainthreshold = rim.shear_strainthreshold;
                }
                else if (rim.shear_modus_initial_referenceSpecified || rim.shear_strainthresholdSpecified)
                {
                    throw new Exception("Both parameters or none must be specified in material ID:" + rim.id.ToString() + " \"material_isotropic_nonlinear_elastic_geotechnics_soil\".");
                }
            }
            /// <summary>
            /// Only the base modification runs, so this override changes none of the soil-specific
            /// properties.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
            }
        }
    }
}
