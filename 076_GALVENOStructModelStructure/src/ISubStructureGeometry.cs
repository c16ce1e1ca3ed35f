using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Each collection is kept twice: loaded objects and their storage identifiers, paired by index so
	/// that items can be loaded lazily.
	/// </summary>
	[Guid("c57ac51e-c233-4673-af50-88baccbf1e2a")]
	public interface ISubStructureGeometry : IModelItem
	{
		IList<IConnectionPoint> ConnectionPoints { get; set; }
		IList<IDesignMemberInSubStructure> RealMembers { get; set; }
		IList<IStructurePointSupportNode> Supports { get; set; }
		IList<IDesignMemberInSubStructure> TheoreticalMembers { get; set; }
		void AddConnectionPoint(IConnectionPoint connectionPoint);
		IConnectionPoint GetConnectionPoint(int id);
		void RemoveConnectionPoint(int id);
		bool TryGetConnectionPoint(int id, out IConnectionPoint connectionPoint);
	}
}
