using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{


    public class DeflectionCalculation
    {

        public DeflectionCalculation()
        {
        }

        /// <summary>
        /// Uniformly distributed load in simply supported beam
        /// </summary>
        /// <param name="q">load</param>
        /// <param name="l">span (or leff!)</param>
        /// <param name="stiffness">in N.mm2 (EI)</param>
        /// <returns>deflection in mm. Returns null if EI is zero</returns>
        public static double? SimpleSupportedBeamUniformLoad(double q, double l, double stiffness)
        {
            // See for example:  Ondracek et al. (2012) Pružnost a pevnost ve strojírenství 

            if (Extension.IsZero(stiffness, 1e-09))
                return null;  

            // The factor 1/76.8 equals 5/384. For example, q = 4 N/mm, l = 4000 mm and EI = 1e13
            // N.mm2 give about 1.33 mm.
            return 1.0 / 76.8 * q * l * l * l * l / stiffness;
        }

        /// <summary>
        /// Calculates the deflection in the XZ plane for the given deflection scheme.
        /// </summary>
        /// <param name="leff">The effective length</param>
        /// <param name="deflectionSheme">The deflection shapes.</param>
        /// <param name="force">Maximal force for simple deflection calculation</param>
        /// <param name="sectStiffnesses">The sects stiffness.</param>
        /// <param name="deformations">The deformations receiving the calculated deflection.</param>
        /// <returns>
        /// Returns true if calculated and false it has not been calculated (for example div by zero).
        /// </returns>
        public static bool CalculateXZ(double leff, TypeDeflectionSheme deflectionSheme, InternalForce force, 
            ISectStiffnesses sectStiffnesses, ref Deformations deformations)
        {
            switch (deflectionSheme)
            {
                case TypeDeflectionSheme.SimpleSupportTwoEqual:

                    // The load is recovered from the maximum moment of a simply supported beam, M
                    // = q*l*l/8, so q = 8*My/(leff*leff). For example, My = 8e6 N.mm and leff =
                    // 4000 mm give q = 4 N/mm.
                    var uz = SimpleSupportedBeamUniformLoad(8* force.My/ (leff*leff), leff, sectStiffnesses.EIy);
                    if (uz != null)
                    {
                        deformations.Uz = uz.Value;
                        return true;
                    }
                    // With near-zero stiffness, Uz keeps its previous value and the method returns
                    // false.
                    break;

                default:
                    // An unsupported scheme throws instead of returning false.
                    throw new System.NotImplementedException();
            }

            return false;
        }

    }
}
