namespace PrideZa.Launcher.Services;

public interface IAllowedModulesUpdater
{
	/// <summary>
	/// List of modules that are allowed by the license.
	/// </summary>
	IReadOnlyList<Models.Module> AllowedModules { get; }

	/// <summary>
	/// Handlers receive a read-only list of modules.
	/// </summary>
	event EventHandler<IReadOnlyList<Models.Module>> PermissionsRefreshed;

	/// <summary>
	/// Get the list of modules that are allowed by the license.
	/// </summary>
	/// <param name="reserveLicenseSeatIfNeeded">Lock the seat if required by the license. Must be set to <c>false</c> before logoff.</param>
	Task RefreshAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken);
	/// <summary>
	/// Takes the same reserveLicenseSeatIfNeeded flag as RefreshAsync, with the same rule before
	/// logoff.
	/// </summary>
	Task RefreshPeriodicallyAsync(bool reserveLicenseSeatIfNeeded, CancellationToken cancellationToken);
}
