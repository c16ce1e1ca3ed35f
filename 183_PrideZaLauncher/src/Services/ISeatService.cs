/*
 * Reserves a license seat, either always or only when it is invalid, and releases it.
 */
namespace PrideZa.Launcher.Services;

public interface ISeatService
{
	Task ReserveSeatAsync(CancellationToken cancellationToken);
	Task ReserveSeatIfInvalidAsync(CancellationToken cancellationToken);
	void ReleaseSeat();
}
