/*
 * Reduction check result at a position, carrying a single InternalForce value.
 */
using GALVENO.Common;
using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("843BC067-FE87-41CB-B51B-04C895F527E7")]
    public interface IResultReductions : IResultCheckBasePosition
    {
        InternalForce Force { get; }
    }
}
