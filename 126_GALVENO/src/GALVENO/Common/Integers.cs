using System.Collections.Generic;

namespace GALVENO.Common
{
	/// <summary>
	/// A list of whole numbers (indexes of edges, counts of items) held as one value.
	/// </summary>
	public class Integers : List<int>
	{
		public Integers()
		{
		}

		public Integers(IEnumerable<int> values) : base(values)
		{
		}
	}
}
