using System.Runtime.InteropServices;
namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A local coordinate system of a model item (a support, a segment); kept in its own container of
	/// the model storage.
	/// </summary>
	[Guid("498EE631-E1C0-42ED-B633-256AF0DE346D")]
	public interface ICoordSystem
	{
		/// <summary>
		/// The local system at origin; next is a point ahead of origin along the item's axis (local
		/// X), which a system given by a point needs. A system given by its axes uses neither
		/// (a null origin is (0,0,0)).
		/// </summary>
		IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin, IPoint3D next);
	}

	/// <summary>
	/// A local coordinate system given by the directions of its three axes.
	/// </summary>
	[Guid("BC3F6796-05E0-40D0-ABFC-F2356A8C4147")]
	public interface ICoordSystemByVector : ICoordSystem
	{
		Vector3D AxisX { get; set; }

		Vector3D AxisY { get; set; }

		Vector3D AxisZ { get; set; }

		/// <summary>The axes placed at origin.</summary>
		IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin);
	}
}
