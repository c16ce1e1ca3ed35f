using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A 2D element: a plate of a region with its thickness, material and eccentricity, with
	/// inner lines and points the mesh has to follow.
	/// </summary>
	[Guid("d9404a54-dfb8-47b3-b853-51b4976e12c6")]
	public interface IElement2D : IModelItem
	{
		IRegion3D GeometricRegion { get; set; }
		double Thickness { get; set; }
		IMaterial Material { get; set; }
		double EccentricityZ { get; set; }
		IList<IPolyLine3D> InnerLines { get; }
		IList<IPoint3D> InnerPoints { get; }
	}
}
