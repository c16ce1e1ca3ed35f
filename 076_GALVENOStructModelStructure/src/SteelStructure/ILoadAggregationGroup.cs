using System.Collections.Generic;

namespace GALVENO.StructModel.Structure.SteelStructure
{
	/// <summary>
	/// A group of connection points whose loads are aggregated at the reference connection, with
	/// the renumbering of the members at each point.
	/// </summary>
	public interface ILoadAggregationGroup
	{
		/// <summary>
		/// Renumbered member ids at one connection point.
		/// </summary>
		interface IMemberMapping
		{
			List<int> MemberConversion { get; set; }
		}

		int ReferenceConnectionId { get; set; }
		List<int> ConnectionPoints { get; set; }
		IDictionary<int, IMemberMapping> MemberMappingAtPoints { get; set; }
	}
}
