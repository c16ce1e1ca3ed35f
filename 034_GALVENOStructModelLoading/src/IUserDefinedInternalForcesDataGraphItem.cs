using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of input.
	/// </summary>
	[Guid("15a99fbf-1397-417b-a99c-92bb4efb9d88")]
	public interface IUserDefinedInternalForcesDataGraphItem : IUserDefinedInternalForcesDataItem
	{
	}
}
