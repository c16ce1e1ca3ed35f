using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Base class for UserDefinedInternalForceItems.
	/// </summary>
	public interface IUserDefinedInternalForcesDataItem
	{
	}
}
