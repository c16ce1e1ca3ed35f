using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// An attribute of a point support.
	/// </summary>
	public interface IPointSupportNodeAttribute
	{
	}
}
