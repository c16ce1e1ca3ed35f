/*
 * Starts a module's process, optionally passing command-line arguments.
 */
namespace PrideZa.Launcher.Services;

public interface IProcessManagementService
{
	void StartModule(Models.Module module, string? arguments = null);
}
