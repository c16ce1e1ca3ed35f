using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;
// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// <para>Represents the one combi results for objects that might have different values depending on angle.</para>
    /// </summary>
    public interface IResOneCombiEC2
    {
        /// <summary>
        /// <para>Country dependent code type.</para>
        /// </summary>
        EC2CodeType CodeType { get; }
    }
}
