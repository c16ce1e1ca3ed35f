/*
 * Declares a per-direction result contract for the nominal-stiffness approach, with the same
 * slenderness, imperfection, second-order and cloneable bases as the curvature contract. Every
 * member it adds is a read-only double.
 */
using System;
using GALVENO.BasicTypes;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Clone comes from ICloneable and returns object, so callers must cast the result.
    /// </summary>
    public interface IResNominalStiffnessEc2 : IResSlendernessEc2, IResGeomImperfectionEc2OneDir, IResultCheckBase, ICloneable, IResSecondOrderEffectOneDirEc2
    {
        double EI { get; }
        double Ecdeff { get; }
        double Es { get; }
        double Ic { get; }
        double Is { get; }
        double Kc { get; }
        double Ks { get; }
        double Ro { get; }
        double As { get; }
        double Ac { get; }
        double K1 { get; }
        double K2 { get; }
        double Nb { get; }
        double Beta { get; }
        double C0 { get; }
        double Fyd { get; }
        double Fck { get; }
        double Fcd { get; }
    }
}
