using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Connector and check settings for one steel member, each field bounded by two points on the
	/// member's geometry.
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
