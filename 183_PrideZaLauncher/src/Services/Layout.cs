/*
 * Tile row and size values. Cast to int, Top is grid row 0 and Bottom is row 1.
 */
namespace PrideZa.Launcher.Services;

public enum Row
{
	Top,
	Bottom,
}

public enum Size
{
	Normal,
	Stretched
}
