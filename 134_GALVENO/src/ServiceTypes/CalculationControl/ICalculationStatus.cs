using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace GALVENO.ServiceTypes.CalculationControl
{
  /// <summary>
  /// Holds info about calculation status, total, progress, status, cancellation source.
  /// </summary>
  public interface ICalculationStatus
  {
    /// <summary>
    /// Finished counts completed items out of Total; IncreaseFinishCounter is the per item way to
    /// advance it.
    /// </summary>
    int Total { get; set; }
    int Finished { get; set; }

    CalculationStatus Status { get; set; }

    object Tag { get; set; }

    IEnumerable CalculatedItems { get; set; }

    /// <summary>
    /// Read only; elapsed time of the calculation.
    /// </summary>
    TimeSpan Duration { get; }

    void IncreaseFinishCounter(object calculatedItem);

    /// <summary>
    /// Consumers cancel through this source; only a getter is exposed, so the source itself cannot
    /// be swapped through this interface.
    /// </summary>
    CancellationTokenSource Cancellation { get;}

    /// <summary>
    /// Returns the status to its starting state so the same object can serve another run.
    /// </summary>
    void Reset();
  }
}
