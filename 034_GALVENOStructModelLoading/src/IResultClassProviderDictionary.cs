using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The result classes of the model by their kind, kept as one model item.
	/// </summary>
	[Guid("b293791e-012c-417d-a31a-d23a77cb3a88")]
	public interface IResultClassProviderDictionary : IModelItem
	{
	}
}
