using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AnalysisModel
{
	/// <summary>
	/// Element providing compliant connection of reinforcing member (arm,edge member) to solid element.
	/// </summary>
	public class ConcreteReinforcementBushElement : AnalysisElemBase, IConcreteReinforcementBushElement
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
		/// The cid
		/// </summary>
		private int cid; // 4. Coordinate system defining first line direction of the BUSH element

		/// <summary>
		/// The grid nodes1
		/// </summary>
		private readonly IList<int> gridNodes1; // 11. First grid point list (Integer > 0)

		/// <summary>
		/// The grid weights1
		/// </summary>
		private readonly IList<double> gridWeights1; // 12. Nodal weights for first line.

		/// <summary>
		/// Initializes a new instance of the <see cref="ConcreteReinforcementBushElement"/> class.
		/// </summary>
		public ConcreteReinforcementBushElement()
		{
			id = 0;
			pid = 0;
			g1 = 0;
			cid = 0;

			gridNodes1 = new List<int>();
			gridWeights1 = new List<double>();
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
		/// Gets or sets the cid.
		/// </summary>
		/// <value>
		/// The cid.
		/// </value>
		public int CID
		{
			get { return cid; }
			set { cid = value; }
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
		/// Clears the gm1.
		/// </summary>
		public void ClearGM1()
		{
			gridNodes1.Clear();
			gridWeights1.Clear();
		}

		/// <summary>
		/// Gets a node id on position index. 0 =&gt; first G1, 1 =&gt; first from grid nodes 1, ...
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>Returns a node id on position index. 0 =&gt; first G1, 1 =&gt; first from grid nodes 1, ...</returns>
		public int GetNodeId(int index)
		{
			if (index == 0)
			{
				return g1;
			}
			// Index 0 is G1, and indices 1 to Count map to the line-1 grids. Anything else returns
			// -1.
			if (index < gridNodes1.Count + 1)
			{
				return gridNodes1[index - 1];
			}
			return -1;
		}

		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString()
		{
			// CBOND1 uses the same layout as CBOND2 but with only one grid line, and with CID in
			// the field where CBOND2 puts its second grid. Its first line has the node IDs, is
			// padded to ten columns and ends with "+". The last line holds the weights, ends with
			// END, and has no padding.
			string toReturn = String.Format(
				CultureInfo.InvariantCulture,
				"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}",
				"CBOND1",
				id,
				pid,
				g1,
				cid,
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty,
				"+"
				);
			toReturn += '\n';
			toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");

			string strGrids = String.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
			for (int index = 0; index < gridNodes1.Count; index++)
			{
				toReturn += String.Format(CultureInfo.InvariantCulture, "{0,-8}", gridNodes1[index]);
				string strWeight = NastranFormat.DoubleToStringFormated(gridWeights1[index]);

				strGrids += String.Format(CultureInfo.InvariantCulture, "{0,-8}", strWeight);


				// Wraps after every eighth node, in step with the weight line, so the node and
				// weight columns stay lined up across continuation lines.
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
			for (int index = 0; index < 8 - gridNodes1.Count % 8 - 1; index++)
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
