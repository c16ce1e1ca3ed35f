using System;
using System.Linq;

namespace SolverM
{
	public partial class VelkaData
	{
		/// <summary>
		/// Deformation supports for FEModel
		/// </summary>
		[Serializable]
		public class MemberWarpingSupport
		{
			/// <summary>
			/// Id
			/// </summary>
			public int id { get; private set; }
			/// <summary>
			/// Support is rigid
			/// </summary>
			public bool rigid { get; private set; }
			/// <summary>
			/// Id of dependent node
			/// </summary>
			public int? node { get; private set; }
			/// <summary>
			/// Distance from the start of beam
			/// </summary>
			public double distance { get; private set; }
			/// <summary>
			/// Value of dependent node
			/// </summary>
			public double? value { get; private set; }
			/// <summary>
			/// Create new MemberWarpingSupport
			/// </summary>
			/// <param name="id"></param>
			/// <param name="distance"></param>
			/// <param name="rigid"></param>
			/// <param name="value"></param>
			/// <param name="node"></param>
			public MemberWarpingSupport(int id, double distance, bool rigid, double? value = null, int? node = null)
			{
				// Value and node stay null unless given; a rigid support is expected to carry no
				// value.
				this.id = id; this.distance = distance; this.rigid = rigid;
				this.value = value; this.node = node;
			}
			/// <summary>
			/// Set id of dependent node
			/// </summary>
			/// <param name="nodeId"></param>
			public void SetNode(int nodeId)
			{
				// Overwrites any node given at construction; only the latest call is kept.
				this.node = nodeId;
			}
		}
	}
}
