using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    /// <summary>
    /// Interface for the results of the long term losses coefficient,
    /// </summary>
    [Guid("4C90E1BC-DE3F-446C-9E82-EA3F73C65925")]
    public interface IResultLongTermLossesCoeff : IResultCheckBasePosition
    {
        /// <summary>
        /// Single coefficient for long-term prestress losses at this position.
        /// </summary>
        double Coeff { get; }
    }
}
