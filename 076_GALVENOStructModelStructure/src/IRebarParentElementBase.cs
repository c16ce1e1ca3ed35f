using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Base for the element a bar follows; the child is lazy loaded through the parent container, so
	/// the parent has to be set before Child.
	/// </summary>
	public interface IRebarParentElementBase
	{
		IModelItem Child { get; set; }
		double GetLength();
		IPoint3D GetStartPoint();
		IPoint3D GetEndPoint();
	}
}
