using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A load case of a substructure.
	/// </summary>
	[Guid("4bf46515-b34b-430a-a732-683c75572141")]
	public interface IStructureLoadCase : IModelItem
	{
	}
}
