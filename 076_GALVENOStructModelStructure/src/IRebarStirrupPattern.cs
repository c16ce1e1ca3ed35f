using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A spacing pattern for stirrups; every setter marks the item modified so the change is
	/// persisted.
	/// </summary>
	[Guid("5da4f261-0c96-4efb-a80d-273f533359dd")]
	public interface IRebarStirrupPattern : IRebarPatternBase
	{
	}
}
