using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Builds the user-defined internal force objects; every method returns a new instance and keeps
	/// no reference to it.
	/// </summary>
	public interface IUserDefinedInternalForcesFactory
	{
	}
}
