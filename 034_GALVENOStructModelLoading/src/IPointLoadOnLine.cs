using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load in a point of a polyline (at a relative position), with its eccentricity.
	/// </summary>
	[Guid("a729c126-6f58-4f09-9767-908fd885d699")]
	public interface IPointLoadOnLine : IModelItem
	{
		IPolyLine3D GeometryPolyLine { get; set; }
		double RelativePosition { get; set; }
		LoadDirection Direction { get; set; }
		double Fx { get; set; }
		double Fy { get; set; }
		double Fz { get; set; }
		double Mx { get; set; }
		double My { get; set; }
		double Mz { get; set; }
		double Ey { get; set; }
		double Ez { get; set; }
		bool IsForceLoad();
		bool IsMomentLoad();
	}
}
