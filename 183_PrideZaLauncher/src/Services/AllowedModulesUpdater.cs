/*
 * Keeps the current list of allowed modules, replacing it with whatever the provider returns and
 * raising PermissionsRefreshed with the new list after each replacement. RefreshPeriodicallyAsync
 * calls RefreshAsync immediately and then every 15 minutes until cancelled, passing the same
 * seat-reservation flag each time.
 */
using PrideZa.Launcher.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace PrideZa.Launcher.Services;
public class AllowedModulesUpdater : IAllowedModulesUpdater
{
	private readonly IAllowedModulesProvider allowedModulesProvider;

	private List<Module> allowedModules = new List<Module>();

	public IReadOnlyList<Module> AllowedModules => allowedModules;

	public event EventHandler<IReadOnlyList<Module>>? PermissionsRefreshed;

	public AllowedModulesUpdater(IAllowedModulesProvider allowedModulesProvider)
	{
		this.allowedModulesProvider = allowedModulesProvider;
	}

	public async Task RefreshPeriodicallyAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken)
	{
		PeriodicTimer periodicTimer = new PeriodicTimer(TimeSpan.FromMinutes(15.0));
		try
		{
			// The do-while runs the first refresh before waiting for any tick; an exception from
			// RefreshAsync or cancellation of the wait ends the loop.
			do
			{
				await RefreshAsync(reserveLicenseSeatIfNeeded, cancellationToken);
			}
			while (await periodicTimer.WaitForNextTickAsync(cancellationToken));
		}
		finally
		{
			((IDisposable)periodicTimer)?.Dispose();
		}
	}

	public async Task RefreshAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken)
	{
		List<Module> value = await allowedModulesProvider.RefreshAsync(reserveLicenseSeatIfNeeded, cancellationToken);
		// Swapping the reference atomically means readers of AllowedModules see either the whole
		// old list or the whole new one.
		Interlocked.Exchange(ref allowedModules, value);
		this.PermissionsRefreshed?.Invoke(this, AllowedModules);
	}
}
