using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
	/// <summary>
	/// The members of StructModelIndexFactory that its callers use through the interface.
	/// </summary>
	public interface IModelIndexesFactory
	{
	}
}
