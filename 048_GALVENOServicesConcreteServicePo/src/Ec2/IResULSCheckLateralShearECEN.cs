/*
 * Settable record of one lateral-shear check result. It holds an id and a number, a 2D point, a
 * direction and an integration side, and internal forces with deltas before and behind. It also
 * carries a type, a distance, a length and several shear and resistance values.
 */
using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    public interface IResULSCheckLateralShearECEN : IResultCheckBase
    {
        int Id { get; set; }
        IdaComPoint2D Point { get; set; }
        IdaComVector2D Direction { get; set; }
        IntegrationSide Side { get; set; }
        double Ni { get; set; }
        double Theta { get; set; }
        double Length { get; set; }
        double DeltaBefore { get; set; }
        double DeltaBehind { get; set; }
        double Distance { get; set; }
        InternalForce ForcesBefore { get; set; }
        InternalForce ForcesBehind { get; set; }
        double Force { get; set; }
        LateralShearType Type { get; set; }
        double Asf { get; set; }
        double Ved { get; set; }
        double Vrdc { get; set; }
        double Vrdmax { get; set; }
        double Vrds { get; set; }
        double Vrd { get; set; }
        int Number { get; set; }
        IList<IResultCheckCut> Cuts { get; set; }
        /// <summary>
        /// Read-only and non-generic, unlike the settable typed Cuts list above it.
        /// </summary>
        System.Collections.IList CalculatedCuts { get; }
    }
}
