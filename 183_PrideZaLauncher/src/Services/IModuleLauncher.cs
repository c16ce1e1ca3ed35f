using System;


namespace PrideZa.Launcher.Services;

public interface IModuleLauncher
{
	/// <summary>
	/// Launch module from its name.
	/// </summary>
	/// <param name="moduleName">Module name, e.g. <c>Detail</c>, <c>Connection</c>, <c>MemberConcrete</c>, <c>MemberSteel</c>, <c>Rcs</c>, <c>Gcss</c>, <c>Beam</c>, <c>Column</c>, <c>Frame</c>, <c>Slab</c>, <c>Corbel</c>.</param>
	/// <param name="arguments">Optional command-line arguments to pass to the module executable.</param>
	void LaunchModule(string moduleName, string? arguments = null);
	/// <summary>
	/// Project paths are Uri values, so local files must be passed as file URIs.
	/// </summary>
	void ImportFiles(Uri projectPath);
	void LaunchProject(Uri projectPath);
	void OpenWebApp(Uri url);
}
