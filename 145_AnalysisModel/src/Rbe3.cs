/*
 * Interpolation element holding a reference grid node and a list of nodes, each with a weight,
 * written as an RBE3 card that wraps onto continuation lines. ToString reads the node and weight
 * lists by the same index. Each node adds three fields: its weight, a component string and the
 * node id.
 */
namespace AnalysisModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;

	[Serializable]
	public class Rbe3 : AnalysisElemBase, IRbe3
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

		/// <summary>
		/// The grid weights
		/// </summary>
		private IList<double> gridWeights;

		/// <summary>
		/// The shear contact
		/// </summary>
		private bool shearContact;

		/// <summary>
		/// The shear contact xfree
		/// </summary>
		private bool shearContactXfree;

		public Rbe3()
		{
			gridNodes = new List<int>();
			gridWeights = new List<double>();
			shearContact = false;
			shearContactXfree = false;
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
		}

		public IList<double> GridWeights
		{
			get
			{
				return gridWeights;
			}
		}

		public bool ShearContact
		{
			get
			{
				return shearContact;
			}

			set
			{
				shearContact = value;
			}
		}

		public bool ShearContactXfree
		{
			get
			{
				return shearContactXfree;
			}

			set
			{
				shearContactXfree = value;
			}
		}

		/// <summary>
		/// Adding to both lists in one call keeps GridNodes[i] paired with GridWeights[i], which
		/// ToString reads in step.
		/// </summary>
		public void AddWeight(int nodeId, double weight)
		{
			gridNodes.Add(nodeId);
			gridWeights.Add(weight);
		}

		public override string ToString()
		{
			string ret = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "RBE3", ID, string.Empty, GridNode, ComponentNumbers);
			// The counter counts printed fields including the keyword column. So the first line
			// takes four more entries, and each continuation line, whose "+" counts as one field,
			// takes eight.
			int numInRow = 5;
			for (int i = 0; i < GridNodes.Count; i++)
			{
				int node = GridNodes[i];

				string weight = NastranFormat.DoubleToString(GridWeights[i]);
				// The weight is already a string, so the 0.000 format is ignored.
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8:0.000}", weight);
				AdaptRows(ref ret, ref numInRow);
				// Shear contact replaces the component string with 123, or with 123456 when
				// ShearContactXfree is also set.
				if (shearContact == true)
				{
					if (shearContactXfree == true)
					{
						ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", "123456");
					}
					else
					{
						ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", "123");
					}
				}
				else
				{
					ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", ComponentNumbers);
				}

				AdaptRows(ref ret, ref numInRow);

				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", node);
				AdaptRows(ref ret, ref numInRow);
			}

			return ret;
		}

		/// <summary>
		/// Increments the field count and, once it passes eight, closes the line with "+" and a
		/// newline and opens a new line with a "+" marker counted as field one. For example,
		/// starting from 5, the fourth call reaches 9 and wraps.
		/// </summary>
		private void AdaptRows(ref string ret, ref int numinrow)
		{
			const int MaxInARow = 8;
			numinrow++;
			if (numinrow == MaxInARow + 1)
			{
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}\n", "+");
				ret += string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
				numinrow = 1;
			}
		}
	}
}
