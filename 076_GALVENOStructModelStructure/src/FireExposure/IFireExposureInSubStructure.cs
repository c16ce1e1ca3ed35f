using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// A fire exposure setting of a substructure (for concrete or for steel members).
	/// </summary>
	[Guid("d59b7047-94e8-4c81-b0be-19e47582c529")]
	public interface IFireExposureInSubStructure : IModelItem
	{
	}
}
