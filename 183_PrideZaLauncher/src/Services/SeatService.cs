/*
 * Holds at most one seat reservation obtained from the injected reservation service and releases
 * it on demand or on disposal. ReserveSeatAsync replaces the held reservation,
 * ReserveSeatIfInvalidAsync reserves only when none is held, and ReleaseSeat disposes and clears
 * it.
 */
using PrideZa.Diagnostics;
using PrideZa.License;
using PrideZa.License.Seat;
using System;
using System.Threading;
using System.Threading.Tasks;
using ILogger = PrideZa.Diagnostics.IIdeaLogger;

namespace PrideZa.Launcher.Services;

public class SeatService(ISeatReservationService seatReservationService, ILogger logger) : ISeatService, IDisposable
{
    /// <summary>
    /// The reserved seat.
    /// </summary>
    private ISeatReservation? reservedSeat;
    
    public async Task ReserveSeatAsync(CancellationToken cancellationToken)
    {
        // The field is cleared first, so if the reservation call throws or is cancelled, no
        // earlier reservation is still held.
        reservedSeat = null;

        reservedSeat = await seatReservationService.ReserveSeatAsync(cancellationToken);
        logger.LogInformation("Seat reserved successfully");
    }

    /// <summary>
    /// If the seat is still valid, keep it, otherwise reserve a new one.
    /// </summary>
    public async Task ReserveSeatIfInvalidAsync(CancellationToken cancellationToken)
    {
        // Only null is checked, so any reservation already held counts as valid.
        if (reservedSeat == null)
        {
            await ReserveSeatAsync(cancellationToken);
        }
    }

    public void ReleaseSeat()
    {
        reservedSeat?.Dispose();
        reservedSeat = null;
    }

    #region IDisposable Support

    private bool disposedValue;

    /// <summary>
    /// disposedValue makes every Dispose call after the first do nothing, so the seat is released
    /// at most once this way.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                ReleaseSeat();
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
