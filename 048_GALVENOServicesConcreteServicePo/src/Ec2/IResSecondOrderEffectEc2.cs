/*
 * Declares a combined second-order result that holds per-direction results and a biaxial bending
 * result, once for the Y/Z axes and once for the 1/2 axes, together with the linear and total
 * design forces. CalculatedEffects is a flags value, so it can report several effects at once.
 */
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #region IResSecondOrderEffect

    public interface IResSecondOrderEffectEc2 : IResultCheckBase
    {
        SecondOrderEffectMethodEc2 Method { get; }
        InternalForce LinearForce { get; }
        InternalForce TotalDesignForce { get; }
        IResSecondOrderEffectOneDirEc2 ResultDataY { get; }
        IResSecondOrderEffectOneDirEc2 ResultDataZ { get; }
        IResBiaxialBendingEc2 BiaxialBending { get; }
        /// <summary>
        /// Unlike ResultDataY and ResultDataZ, the 1/2 results, BiaxialBending12, the axis angle
        /// and the symmetry flag can be set after the object is built.
        /// </summary>
        IResSecondOrderEffectOneDirEc2 ResultData1 { get; set; }
        IResSecondOrderEffectOneDirEc2 ResultData2 { get; set; }
        IResBiaxialBendingEc2 BiaxialBending12 { get; set; }
        double MainAxesAngle { get; set; }
        bool BiaxiallySymmetrical { get; set; }
        InputValue ImperfectionsInput { get; }
        InputValue SecondOrderEffectInput { get; }

        /// <summary>
        /// Represents calculated effects on columns.
        /// </summary>
        ColumnsCalculatedEffects CalculatedEffects { get; }
    }

    #endregion
}
