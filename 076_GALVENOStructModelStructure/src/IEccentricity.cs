using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Describes eccentricity in global coordinate system
	/// </summary>
	public interface IEccentricity
	{
		double X { get; set; }
		double Y { get; set; }
		double Z { get; set; }
		Vector3D Vector { get; set; }
	}
}
