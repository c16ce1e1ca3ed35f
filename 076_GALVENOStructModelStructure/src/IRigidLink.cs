using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Ties slave nodes to a master node; each flag fixes one displacement or rotation component.
	/// </summary>
	[Guid("902b23ec-0b97-49e3-959b-f41df8d7124a")]
	public interface IRigidLink : IModelItem
	{
		IPoint3D MasterNode { get; set; }
		IList<IPoint3D> SlaveNodes { get; }
		string ComponentNumbers();
	}
}
