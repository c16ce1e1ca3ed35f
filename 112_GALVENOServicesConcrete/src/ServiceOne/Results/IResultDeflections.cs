/*
 * Deflection check result at a position: the deflection and its limit, five arrays of values (Lin,
 * SsLl, SsTl, LsLl, Lim), the BucklingDirection checked and the index of the span it refers to.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Common.ServiceOne;
using GALVENO.Services.Concrete.ServicePoint.Results;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    /// <summary>
    /// Interface for the results of the deflections check,
    /// </summary>
    [Guid("1E861861-AA60-4FA4-954E-E382121A5D1E")]
    public interface IResultDeflections : IResultCheckBasePosition
    {
        double Deflection { get; }

        double LimitDeflection { get; }

        /// <summary>
        /// Nothing in this interface ties the five arrays to one length, so callers should check
        /// lengths before indexing them in parallel.
        /// </summary>
        double[] Lin { get; }

        double[] SsLl { get; }

        double[] SsTl { get; }

        double[] LsLl { get; }

        double[] Lim { get;}

        BucklingDirection Direction { get; }

        int SpanIndex { get; }
    }
}
