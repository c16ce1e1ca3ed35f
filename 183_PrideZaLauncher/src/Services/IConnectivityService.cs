/*
 * Decides, from a caught exception, whether the failure means the user is offline.
 */
namespace PrideZa.Launcher.Services;

public interface IConnectivityService
{
	bool IsUserOffline(Exception ex);
}
