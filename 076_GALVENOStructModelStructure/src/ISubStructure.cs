using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A substructure of the model: its geometry, loading and fire design.
	/// </summary>
	[Guid("14c7ba84-90e4-406f-a249-bb8ce3e6f8fb")]
	public interface ISubStructure : IModelItem
	{
		ISubStructureGeometry Geometry { get; set; }
		ISubStructureLoading Loading { get; set; }
		ISubStructureFireDesign FireDesign { get; set; }
		SubStructureState SubStructureState { get; set; }
		bool IsConfigured { get; set; }
	}
}
