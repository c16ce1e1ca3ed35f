using System.Runtime.InteropServices;
namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point in 3D given by its coordinates.
	/// </summary>
	[Guid("DBDD4117-CE17-44AC-B7ED-2836030608A7")]
	public interface IPoint3D
	{
		double X { get; set; }

		double Y { get; set; }

		double Z { get; set; }
	}
}
