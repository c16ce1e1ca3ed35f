/*
 * Adds one rigid nodal support over the given nodes, with a rigid linear spring per requested
 * direction; an empty direction list adds nothing.
 */
using System.Collections.Generic;

namespace SolverM
{
	public partial class VelkaData
	{
		public partial class Supports
		{
			private void AddRigidNodalSupport(List<(int nodeId, int relativeDistance)> nodes, Rotation rot, List<direction> directions, ref SupportIdCounter counter)
			{
				if (directions.Count > 0)
				{
					List<Spring_base> springs = new List<Spring_base>(3);
					foreach (direction k in directions)
					{
						springs.Add(new Spring_linear(k, null, true));
					}
					// ++ increments before use, so a counter at 4 yields id 5.
					NodalSupport support = new NodalSupport(++counter.fId, nodal_support.Count, nodes, rot, springs);
					nodal_support.Add(support.id, support);
				}
			}

			internal struct SupportIdCounter
			{
				public int fId;
			}
		}
	}
}
