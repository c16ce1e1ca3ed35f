using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load on a surface (a region), with its three force components in the given system.
	/// </summary>
	[Guid("0e4f9ad6-c8c2-45a4-8a16-fb6db740081a")]
	public interface ILoadOnSurface : IModelItem
	{
		IRegion3D Geometry { get; set; }
		LoadDirection Direction { get; set; }
		double Fx { get; set; }
		double Fy { get; set; }
		double Fz { get; set; }
	}
}
