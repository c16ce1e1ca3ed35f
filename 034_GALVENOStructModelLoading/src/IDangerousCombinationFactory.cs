using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of DangerousCombinationFactory that its callers use through the interface.
	/// </summary>
	public interface IDangerousCombinationFactory
	{
	}
}
