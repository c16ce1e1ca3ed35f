/*
 * Rigid element tying a list of grid nodes to one grid node through a component string, written as
 * an RBE2 card that wraps the node list onto continuation lines.
 */
namespace AnalysisModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;

	[Serializable]
	public class Rbe2 : AnalysisElemBase, IRbe2
	{
		/// <summary>
		/// The identifier
		/// </summary>
		private int id;

		/// <summary>
		/// The grid node
		/// </summary>
		private int gridNode;

		/// <summary>
		/// The component numbers
		/// </summary>
		private string componentNumbers;

		/// <summary>
		/// The grid nodes
		/// </summary>
		private IList<int> gridNodes;

		public Rbe2()
		{
			gridNodes = new List<int>();
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public int ID
		{
			get
			{
				return id;
			}

			set
			{
				id = value;
			}
		}

		public int GridNode
		{
			get
			{
				return gridNode;
			}

			set
			{
				gridNode = value;
			}
		}

		public string ComponentNumbers
		{
			get
			{
				return componentNumbers;
			}

			set
			{
				componentNumbers = value;
			}
		}

		public IList<int> GridNodes
		{
			get
			{
				return gridNodes;
			}

			set
			{
				gridNodes = value;
			}
		}

		public override string ToString()
		{
			string ret = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}", "RBE2", ID, GridNode, ComponentNumbers);
			// The header already fills three data columns. After each node the count rises, and
			// when it reaches eight the line is closed with "+" and a new "+" line begins at zero.
			// For example, with seven nodes, five go on the first line and the last two follow the
			// continuation marker.
			int numInRow = 3;
			foreach (int i in GridNodes)
			{
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", i);
				numInRow++;
				if (numInRow == 8)
				{
					ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}\n", "+");
					ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
					numInRow = 0;
				}
			}

			return ret;
		}
	}
}
