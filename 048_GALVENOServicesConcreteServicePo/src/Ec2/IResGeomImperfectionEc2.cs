using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Geometric imperfection result that keeps the values per direction for both the Y/Z axes and
    /// the axes 1/2.
    /// </summary>
    public interface IResGeomImperfectionEc2 : IResultCheckBase
    {
        IResGeomImperfectionEc2OneDir ResultY { get; }
        IResGeomImperfectionEc2OneDir ResultZ { get; }
        IResGeomImperfectionEc2OneDir Result1 { get; }
        IResGeomImperfectionEc2OneDir Result2 { get; }
        /// <summary>
        /// Relates the axes 1 and 2 to the Y and Z axes; which result set applies depends on it.
        /// </summary>
        double MainAxesAngle { get; set; }
        bool BiaxiallySymmetrical { get; set; }

        /// <summary>
        /// Represents the internal forces for which the imperfections have been calculated.
        /// </summary>
        InternalForce Force { get; }

        /// <summary>
        /// If BiaxiallySymmetricalSection is true and N or Nu is negative random imperfections are invalid.
        /// </summary>
        InternalForce RecalculatedForce { get; }
        /// <summary>
        /// Input used to compute the imperfections, kept with the result so it can be shown next to
        /// it.
        /// </summary>
        InputValue ImperfectionsInput { get; }
    }
}
