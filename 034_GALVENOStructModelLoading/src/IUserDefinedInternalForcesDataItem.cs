using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesDataItem that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForcesDataItem
	{
	}
}
