/*
 * Maps an input Mohr–Coulomb plastic material record into the solver's internal form. The base
 * isotropic constructor handles the shared part, and the optional linear and nonlinear behaviour
 * flags are copied only when specified. Cohesion, friction angle and dilatancy angle are then
 * copied as given, without any range check.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/plastic.
        /// </summary>
        [Serializable]
        public class Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan : Material_isotropic_base
        {
            public bool linear { get; private set; }
            public e_nonlinear_behavior behavior { get; private set; }
            public double cohesion { get; private set; }
            public double friction_angle { get; private set; }
            public double dilatancy_angle { get; private set; }

            public Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/plastic.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan(material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                // linear and behavior keep their default values when the corresponding input flag
                // is absent.
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }
                // Copied unconditionally and without validation.
                cohesion = rim.cohesion;
                friction_angle = rim.friction_angle;
                dilatancy_angle = rim.dilatancy_angle;
            }
            /// <summary>
            /// Only the base modification runs, so cohesion and both angles are unchanged by this
            /// override.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
            }
        }
    }
}
