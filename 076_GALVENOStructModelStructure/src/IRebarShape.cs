using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Bar shape made of a source polyline with optional hooks and extensions at each end.
	/// </summary>
	[Guid("34a86b6c-c44b-4383-8dbd-fc5bfc83e6b8")]
	public interface IRebarShape : IModelItem
	{
		IRebarPolyLine3D SourceGeometry { get; set; }
		IRebarHookBase StartHook { get; }
		IRebarHookBase EndHook { get; }
		IRebarExtension StartExtension { get; }
		IRebarExtension EndExtension { get; }
	}
}
