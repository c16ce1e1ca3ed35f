using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of Eccentricity that its callers use through the interface.
	/// </summary>
	public interface IEccentricity
	{
		double X { get; set; }
		double Y { get; set; }
		double Z { get; set; }
		Vector3D Vector { get; set; }
	}
}
