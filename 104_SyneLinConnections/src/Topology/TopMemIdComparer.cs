namespace SyneLin.Connections.Topology
{
    using System.Collections.Generic;

    /// <summary>
    /// This class represents a comparer for <see cref="ITopologicalMember"/>
    /// </summary>
    public class TopMemIdComparer : IComparer<ITopologicalMember>
	{
		/// <summary>
		/// Compares two <see cref="ITopologicalMember"/> objects. Result indicates whether the first one is less than the second one
		/// </summary>
		/// <param name="x"> <see cref="ITopologicalMember"/> to compare</param>
		/// <param name="y"> <see cref="ITopologicalMember"/> to compare</param>
		/// <returns>
		/// Returns -1 if the first <see cref="ITopologicalMember"/> is less than the second one,<br />
		/// 0 if they are equal<br />
		/// 1 else.
		/// </returns>
		public int Compare(ITopologicalMember x, ITopologicalMember y)
		{
			// Explicit comparisons instead of subtracting ids, which could overflow for ids of
			// opposite sign and large size. A null member or null Beam throws.
			if (x.RelatedBeam.Id < y.RelatedBeam.Id)
			{
				return -1;
			}

			if (x.RelatedBeam.Id > y.RelatedBeam.Id)
			{
				return 1;
			}

			// Equal ids compare as 0; List.Sort is unstable, so such members may come out in any
			// order.
			return 0;
		}
	}
}
