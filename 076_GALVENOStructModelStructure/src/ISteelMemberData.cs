using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of SteelMemberData that its callers use through the interface.
	/// </summary>
	[Guid("c89995b4-6338-4c98-a640-e5fd20318bfe")]
	public interface ISteelMemberData : IModelItem
	{
		ComponentConnectionType ComponentConnection { get; }
		double ConnectorSpacing { get; }
		IPointOnLine ConnectorsFieldStart { get; set; }
		IPointOnLine ConnectorsFieldEnd { get; set; }
		IPointOnLine CheckFieldBegin { get; set; }
		IPointOnLine CheckFieldEnd { get; set; }
	}
}
