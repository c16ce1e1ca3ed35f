using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure.SteelStructure
{
	/// <summary>
	/// The members of LoadAggregationGroup that its callers use through the interface.
	/// </summary>
	public interface ILoadAggregationGroup
	{
		List<int> ConnectionPoints { get; set; }
	}
}
