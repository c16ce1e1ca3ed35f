using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A group of general bars.
	/// </summary>
	[Guid("d79cb4bb-1e28-4368-ab5c-91ee2704172b")]
	public interface IRebarGeneralGroup : IRebarBaseGroup
	{
	}
}
