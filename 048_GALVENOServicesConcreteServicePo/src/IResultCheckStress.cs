/*
 * Declares a stress check result in which every property has a setter, so a caller can fill point,
 * stress and section values step by step.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResultCheckStress : IResultCheckBase
    {
        IdaComPoint2D Point { get; set; }
        InternalStress Stress { get; set; }
        double Sigma1 { get; set; }
        double Sigma2 { get; set; }
        double Sigma3 { get; set; }
        double Fctd { get; set; }
        double SecondMomentOfArea { get; set; }
        double SectionModulus { get; set; }
        double Bw { get; set; }
        /// <summary>
        /// This is the contract's only method, and it returns the check outcome as a bool.
        /// </summary>
        bool CheckSigma1();
    }
}
