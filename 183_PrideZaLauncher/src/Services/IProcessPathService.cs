/*
 * Maps modules to executable paths and file names back to modules; null results mean no match.
 */
namespace PrideZa.Launcher.Services;

public interface IProcessPathService
{
	string? GetModulePath(Models.Module module);
	bool ModuleExecutableExists(Models.Module module);
	Models.Module? GetModuleFromFileName(string fileName);
}
