using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesFactory that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForcesFactory
	{
	}
}
