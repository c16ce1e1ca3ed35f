/*
 * Combination result comparing original and reduced prestress: area and force before and after a
 * reduction factor, forces and ultimate forces with reduced prestress, cracking forces, and the
 * Fctm, SigmaCt, Z, Asmin and Fyk values.
 */
using GALVENO.Common;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResSLSBrittleFailure: IResOneCombiBase, IResultCheckBase
    {
        double OriginalPrestressArea { get; }

        InternalForce OriginalPrestressForce { get; }

        double PrestressReductionFactor { get; }

        double ReducedPrestressArea { get; }

        InternalForce ReducedPrestressForce { get; }

        double Fctm { get; }

        double SigmaCt { get; }

        InternalForce ForcesWithReducedPrestress { get; }

        InternalForce UltimiteForcesWithReducedPrestress { get; }

        InternalForce CrackingForces { get; }

        double Z { get; }
 
        double Asmin { get; }

        double Fyk { get; }

        /// <summary>
        /// The only settable member; holds one of the ResultReducedPrestress outcomes.
        /// </summary>
        ResultReducedPrestress CalculationResult { get; set; }
    }       
}
