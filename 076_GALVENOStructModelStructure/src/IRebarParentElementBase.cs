using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarParentElementBase that its callers use through the interface.
	/// </summary>
	public interface IRebarParentElementBase
	{
		IModelItem Child { get; set; }
		double GetLength();
		IPoint3D GetStartPoint();
		IPoint3D GetEndPoint();
	}
}
