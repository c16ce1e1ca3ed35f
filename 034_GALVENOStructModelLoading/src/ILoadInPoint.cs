using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load in a point: the three forces and three moments, in the given system.
	/// </summary>
	[Guid("9fcb0ebd-fb4f-4438-a2bc-fa0df89ba018")]
	public interface ILoadInPoint : IModelItem
	{
		IPoint3D Geometry { get; set; }
		LoadDirection Direction { get; set; }
		int Flag { get; set; }
		int ImpulsDataGroup { get; set; }
		double Fx { get; set; }
		double Fy { get; set; }
		double Fz { get; set; }
		double Mx { get; set; }
		double My { get; set; }
		double Mz { get; set; }
		bool IsForceLoad();
		bool IsMomentLoad();
	}
}
