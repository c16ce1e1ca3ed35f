/*
 * Extends two creep result contracts with two values for the EC2 code.
 */
using GALVENO.BasicTypes;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    public interface IResCreepEC2 : IResCreep, IResCreepAndShrinkageOneTimeInterval
    {
        double Phi0 { get; }

        /// <summary>
        /// This is the only settable member here, so implementers must accept writes after
        /// construction.
        /// </summary>
        double Betac { get; set; }
   }
}
