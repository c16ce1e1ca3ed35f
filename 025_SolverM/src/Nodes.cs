/*
 * Holds a node list, a private map from id to index and the ids of nodes discarded from the mesh;
 * this part has only an empty constructor.
 */
using System;
using System.Collections.Generic;

namespace SolverM
{
	public partial class VelkaData
	{
		[Serializable]
		public partial class Nodes
		{
			public List<Node> node { get; private set; } = new List<Node>(0);

			private Dictionary<int, int> nodeIds { get; set; } = new Dictionary<int, int>();

			public List<int> nodeDiscardedFromMesh { get; private set; } = new List<int>();

			public Nodes()
			{
			}
		}
	}
}
