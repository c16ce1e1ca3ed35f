/*
 * Handles a settings command named by a string; the call can be cancelled.
 */
namespace PrideZa.Launcher.Services;

public interface ISettingsService
{
	Task HandleSettingsCommandAsync(string settingsType, CancellationToken cancellationToken);
}
