using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of PointSupportNodeAttribute that its callers use through the interface.
	/// </summary>
	public interface IPointSupportNodeAttribute
	{
	}
}
