using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Factory for dangerous combination code storage
	/// </summary>
	public interface IDangerousCombinationFactory
	{
	}
}
