using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A group of connections designed together; the master connection is the one designed.
	/// </summary>
	[Guid("d79ad72b-5177-4f79-83b9-1ca64a5a783f")]
	public interface IConDesignGroup : IModelItem
	{
		IList<IConnectionPoint> Items { get; }
		IConnectionPoint MasterConnection { get; set; }
	}
}
