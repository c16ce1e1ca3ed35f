using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Node on system length.
	/// </summary>
	[Guid("3c12a1a1-8b6b-42be-8d2a-b21cf5d3ca6e")]
	public interface INodeOnSystemLength : IModelItem
	{
		int IdNode { get; set; }
		INodalRestraining Restraining { get; }
	}
}
