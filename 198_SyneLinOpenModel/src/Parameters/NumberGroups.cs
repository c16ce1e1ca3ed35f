using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace SyneLin.OpenModel.Parameters
{
	/// <summary>
	/// Groups of values, each group a list of values repeated a number of times (the positions of
	/// a connector grid's rows or columns: "50 80*3; -50 -80*3").
	/// </summary>
	public class NumberGroups : List<List<ValueCount>>
	{
		/// <summary>
		/// One group of the one value, once.
		/// </summary>
		public static NumberGroups Constant(double value)
		{
			return new NumberGroups { new List<ValueCount> { new ValueCount(value, 1) } };
		}
	}
}
