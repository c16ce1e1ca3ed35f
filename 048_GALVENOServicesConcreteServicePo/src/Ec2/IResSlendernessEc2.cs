/*
 * Exposes the read-only numbers of a slenderness check, such as ratios, factors, limits and
 * moments, alongside one buckling check result. It also inherits the one-direction imperfection
 * members and the common check-result base.
 */
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    public interface IResSlendernessEc2 : IResGeomImperfectionEc2OneDir, IResultCheckBase
    {
        double M01 { get; }
        double M02 { get; }
        double Med1qp { get; }
        double Rg { get; }
        double Lambda { get; }
        double PhiEf { get; }
        double EccTot1iQp { get; }
        double M0edqp { get; }
        double FactorA { get; }
        double FactorB { get; }
        double FactorC { get; }
        double LambdaLim { get; }
        double RelNormalForce { get; }
        double Omega { get; }
        double Rm { get; }
        double PhiInf { get; }
        /// <summary>
        /// The only member here typed as a check result rather than a number.
        /// </summary>
        CheckResult CheckBuckling { get; }
    }
}
