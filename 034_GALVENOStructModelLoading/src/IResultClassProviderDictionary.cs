using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of ResultClassProviderDictionary that its callers use through the interface.
	/// </summary>
	[Guid("b293791e-012c-417d-a31a-d23a77cb3a88")]
	public interface IResultClassProviderDictionary : IModelItem
	{
	}
}
