using System.Runtime.InteropServices;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A support in a point, with its eccentricities and its local coordinate system.
	/// </summary>
	[Guid("45ab58a7-a8b6-460f-83a8-5c599e3ff36f")]
	public interface IPointSupportNode : ISupportGeneral
	{
		IPoint3D GeoPoint { get; }
		double EccentricityX { get; }
		double EccentricityY { get; }
		double EccentricityZ { get; }
		ICoordSystemByVector LocalCoordinateSystem { get; }
		IMatrix44 GetCoordinateSystemMatrix();
	}
}
