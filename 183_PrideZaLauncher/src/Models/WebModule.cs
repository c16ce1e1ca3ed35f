/*
 * Names two web-based modules, kept separate from the Module enum.
 */
namespace PrideZa.Launcher.Models;

public enum WebModule
{
	ConnectionLibrary,
	Viewer,
}
