using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AnalysisModel
{
	/// <summary>
	/// Element providing compliant connection of reinforcing member (arm,edge member) to solid element.
	/// </summary>
	public class ConcreteReinforcementBondElement : AnalysisElemBase, IConcreteReinforcementBondElement
	{
		/// <summary>
		/// The id
		/// </summary>
		private int id; // 1. Unique element number. (Integer > 0)

		/// <summary>
		/// The pid
		/// </summary>
		private int pid; // 2. PID PCBOND entry property identification number. (Integer > 0)

		/// <summary>
		/// The g1
		/// </summary>
		private int g1; // 3. First grid point number. (Integer > 0)

		/// <summary>
		/// The g2
		/// </summary>
		private int g2; // 4. Second grid point number. (Integer > 0)

		/// <summary>
		/// The grid nodes1
		/// </summary>
		private readonly IList<int> gridNodes1; // 11. First grid point list (Integer > 0)

		/// <summary>
		/// The grid weights1
		/// </summary>
		private readonly IList<double> gridWeights1; // 12. Nodal weights for first line.

		/// <summary>
		/// The grid nodes2
		/// </summary>
		private readonly IList<int> gridNodes2; // 13. Second grid point list (Integer > 0)

		/// <summary>
		/// The grid weights2
		/// </summary>
		private readonly IList<double> gridWeights2; // 14. Nodal weights for second line.

		/// <summary>
		/// Initializes a new instance of the <see cref="ConcreteReinforcementBondElement"/> class.
		/// </summary>
		public ConcreteReinforcementBondElement()
		{
			id = 0;
			pid = 0;
			g1 = 0;
			g2 = 0;

			gridNodes1 = new List<int>();
			gridWeights1 = new List<double>();
			gridNodes2 = new List<int>();
			gridWeights2 = new List<double>();
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		public int ID
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// Gets or sets the pid.
		/// </summary>
		/// <value>
		/// The pid.
		/// </value>
		public int PID
		{
			get { return pid; }
			set { pid = value; }
		}

		/// <summary>
		/// Gets or sets the g1.
		/// </summary>
		/// <value>
		/// The g1.
		/// </value>
		public int G1
		{
			get { return g1; }
			set { g1 = value; }
		}

		/// <summary>
		/// Gets or sets the g2.
		/// </summary>
		/// <value>
		/// The g2.
		/// </value>
		public int G2
		{
			get { return g2; }
			set { g2 = value; }
		}

		/// <summary>
		/// Adds the gm1.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="weight">The weight.</param>
		public void AddGM1(int id, double weight)
		{
			gridNodes1.Add(id);
			gridWeights1.Add(weight);
		}

		/// <summary>
		/// Adds the gm2.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="weight">The weight.</param>
		public void AddGM2(int id, double weight)
		{
			gridNodes2.Add(id);
			gridWeights2.Add(weight);
		}

		/// <summary>
		/// Clears the gm1.
		/// </summary>
		public void ClearGM1()
		{
			gridNodes1.Clear();
			gridWeights1.Clear();
		}

		/// <summary>
		/// Clears the gm2.
		/// </summary>
		public void ClearGM2()
		{
			gridNodes2.Clear();
			gridWeights2.Clear();
		}

		/// <summary>
		/// Gets a node id on position index. 0 =&gt; first G1, 1 =&gt; second G2, 2 =&gt; first from grid nodes 1, ...
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>Returns a node id on position index. 0 =&gt; first G1, 1 =&gt; second G2, 2 =&gt; first from grid nodes 1, ...</returns>
		public int GetNodeId(int index)
		{
			// Index 0 is G1 and index 1 is G2. After that come the line-1 grids, then the line-2
			// grids. For example, with 3 line-1 nodes, index 5 is the first line-2 node. Any index
			// past the end, or a negative one, returns -1.
			if (index == 0)
			{
				return g1;
			}
			if (index == 1)
			{
				return g2;
			}
			if (index < gridNodes1.Count + 2)
			{
				return gridNodes1[index - 2];
			}
			if (index < gridNodes1.Count + gridNodes2.Count + 2)
			{
				return gridNodes2[index - gridNodes1.Count - 2];
			}
			return -1;
		}

		/// <summary>
		/// Returns a collection of grid nodes with theirs weights for line 1. Item 1 = grid node id, item 2 weight.
		/// </summary>
		/// <returns>Returns a collection of grid nodes with theirs weights for line 1. Item 1 = grid node id, item 2 weight.</returns>
		public IList<Tuple<int, double>> GridNode1Weights()
		{
			var result = new List<Tuple<int, double>>();
			// AddGM1 and ClearGM1 always change both lists together, so the node and weight lists
			// have the same length and can share one index.
			for (int index = 0; index < gridNodes1.Count; index++)
			{
				result.Add(Tuple.Create(gridNodes1[index], gridWeights1[index]));
			}
			return result;
		}

		/// <summary>
		/// Returns a collection of grid nodes with theirs weights for line 2. Item 1 = grid node id, item 2 weight.
		/// </summary>
		/// <returns>Returns a collection of grid nodes with theirs weights for line 2. Item 1 = grid node id, item 2 weight.</returns>
		public IList<Tuple<int, double>> GridNode2Weights()
		{
			var result = new List<Tuple<int, double>>();
			for (int index = 0; index < gridNodes2.Count; index++)
			{
				result.Add(Tuple.Create(gridNodes2[index], gridWeights2[index]));
			}
			return result;
		}

		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			// Builds CBOND2 as a header line and then two blocks, one per grid line. Each block is
			// a line of node IDs followed by a matching line of weights, built in parallel so that
			// column k of both lines refers to the same node.
			string toReturn = String.Format(
				CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
				"CBOND2",
				id,
				pid,
				g1,
				g2,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				"+"
				);
			toReturn += '\n';
			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");

			// The weights are collected separately and appended only after the node line is
			// closed, because the node line and the weight line are output as two separate card
			// lines.
			string strGrids = String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
			for (int index = 0; index < gridNodes1.Count; index++)
			{
				toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", gridNodes1[index]);
				string strWeight = NastranFormat.DoubleToStringFormated(gridWeights1[index]);

				strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", strWeight);


				// After each eighth value both lines are closed with "+" and continued on a new
				// "+"-prefixed line. This keeps a line to the continuation marker plus eight data
				// fields plus the trailing marker.
				if (((index + 1) % 8) == 0)
				{
					toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					toReturn += '\n';
					toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					strGrids += '\n';
					strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
				}
			}

			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "END");
			strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "END");
			// Pads the last row so that "+" always lands in the tenth column. For example, with 3
			// nodes the row is END plus 4 blanks; with 8 nodes it is END plus 7 blanks. With 0
			// nodes the row is also END plus 7 blanks.
			for (int index = 0; index < 8 - gridNodes1.Count % 8 - 1; index++)
			{
				toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", string.Empty);
				strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", string.Empty);
			}
			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
			strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");

			toReturn += '\n';
			toReturn += strGrids;
			toReturn += '\n';

			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
			strGrids = String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
			for (int index = 0; index < gridNodes2.Count; index++)
			{
				toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", gridNodes2[index]);
				string strWeight = NastranFormat.DoubleToStringFormated(gridWeights2[index]);

				strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", strWeight);


				if (((index + 1) % 8) == 0)
				{
					toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					toReturn += '\n';
					toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					strGrids += '\n';
					strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
				}
			}

			// The second block repeats the first but leaves the weight line unpadded and with no
			// trailing "+", because it is the last line of the card.
			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "END");
			for (int index = 0; index < 8 - gridNodes2.Count % 8 - 1; index++)
			{
				toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", string.Empty);
			}
			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
			strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "END");
			toReturn += '\n';
			toReturn += strGrids;
			return toReturn;
		}
	}
}
