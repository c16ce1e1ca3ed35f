/*
 * Where a check point is taken from: coordinates, a mesh point or a mesh element.
 */
namespace GALVENO.Services.Common
{
	public enum CheckPointFrom
	{
		Coordinates = 0,
		MeshPoint = 1,
		MeshElement = 2
	}
}
