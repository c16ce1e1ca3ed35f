/*
 * Declares a per-direction result contract for the nominal-curvature approach, joining the
 * slenderness, imperfection, second-order and cloneable result contracts. Every member it adds is
 * a read-only double, so consumers can read section, material and force values but cannot change
 * them through this interface.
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
    /// Because this inherits ICloneable, Clone returns object, and callers must cast the copy back.
    /// </summary>
    public interface IResNominalCurvatureEc2 : IResSlendernessEc2, IResGeomImperfectionEc2OneDir, IResultCheckBase, ICloneable, IResSecondOrderEffectOneDirEc2
    {
        double EI { get; }
        double Es { get; }
        double Ic { get; }
        double Is { get; }
        double As { get; }
        double Ac { get; }
        double Fyd { get; }
        double Fck { get; }
        double Fcd { get; }
        double N{ get; }
        double Nu{ get; }
        double Nbal { get; }
        double Beta { get; }
        double Kr { get; }
        double Kfi { get; }
        double Epsyd { get; }
        double CoeffD { get; }
        double CoeffC { get; }
        /// <summary>
        /// Curvature0 and Curvature are kept as separate values, so both can be reported side by
        /// side.
        /// </summary>
        double Curvature0 { get; }
        double Curvature { get; }
    }
}
