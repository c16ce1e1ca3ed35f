using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// An initial imperfection given in a point of the structure.
	/// </summary>
	[Guid("5b539ddc-d186-407d-94f5-061aafd665ed")]
	public interface IInitialImperfectionOfPoint : IModelItem
	{
		/// <summary>
		/// The point of the structure that is displaced.
		/// </summary>
		IPoint3D Point { get; set; }

		/// <summary>
		/// The initial displacement of the point (global axes).
		/// </summary>
		Vector3D Displacement { get; set; }
	}
}
