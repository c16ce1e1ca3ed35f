/*
 * Fetches the allowed modules; the flag requests a license seat reservation when needed.
 */
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services
{
	public interface IAllowedModulesProvider
	{
		Task<List<Models.Module>> RefreshAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken);
	}
}
