using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.SWCCCheckData
{
	/// <summary>
	/// Design options of a steel member, kept as a library item of the model.
	/// </summary>
	[Guid("2735251a-6a55-462d-bd34-e64b36e4a608")]
	public interface IDesignOptionSteelData : IModelItem
	{
	}
}
