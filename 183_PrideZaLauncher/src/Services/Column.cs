/*
 * Tile column. Cast to int, Left gives grid column 0 and Right column 1.
 */
namespace PrideZa.Launcher.Services
{
	public enum Column
	{
		Left,
		Right,
	} 
}
