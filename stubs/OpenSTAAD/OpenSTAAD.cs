// Stand-in for STAAD.Pro's COM automation object OpenSTAAD (ProgID "StaadPro.OpenSTAAD"), which
// the link plug-in 150 calls late-bound: the root object with its Geometry, Property and Load
// objects, over a model in memory (StaadModel). As the COM object, out values come through
// `ref object` arguments (arrays as int[] / double[]); lengths are in the model's base unit
// (GetBaseUnit: 1 English (inch), 2 metric (metre)).
using System.Collections.Generic;
using System.Linq;

namespace OpenSTAADUI
{
	public class StaadModel
	{
		public string FileName { get; set; }

		public int BaseUnit { get; set; } = 2;

		/// <summary>
		/// True when the model's vertical axis is Z (STAAD's default is Y).
		/// </summary>
		public bool ZUp { get; set; }

		public List<StaadNode> Nodes { get; } = new List<StaadNode>();

		public List<StaadMember> Members { get; } = new List<StaadMember>();

		public List<StaadProperty> Properties { get; } = new List<StaadProperty>();

		public List<StaadLoadCase> LoadCases { get; } = new List<StaadLoadCase>();

		public List<StaadCombination> Combinations { get; } = new List<StaadCombination>();

		public List<int> SelectedNodes { get; } = new List<int>();

		public List<int> SelectedBeams { get; } = new List<int>();
	}

	public class StaadNode
	{
		public int No { get; set; }

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}

	public class StaadMember
	{
		public int No { get; set; }

		public int Start { get; set; }

		public int End { get; set; }

		/// <summary>
		/// Number of its section property; 0: none assigned.
		/// </summary>
		public int Property { get; set; }

		public string Material { get; set; } = "STEEL";

		/// <summary>
		/// Beta angle, degrees.
		/// </summary>
		public double Beta { get; set; }

		/// <summary>
		/// Global offsets of the start and end, when given.
		/// </summary>
		public double[] StartOffset { get; set; }

		public double[] EndOffset { get; set; }
	}

	public class StaadProperty
	{
		public int No { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// 0: from the section table (by name); 1: prismatic rectangle (Width, Depth).
		/// </summary>
		public int Type { get; set; }

		public double Width { get; set; }

		public double Depth { get; set; }
	}

	public class StaadLoadCase
	{
		public int No { get; set; }

		public string Title { get; set; }

		/// <summary>
		/// 0 dead, 1 live, 2 roof live, 3 wind, 4 seismic, 5 snow, other numbers: other.
		/// </summary>
		public int Type { get; set; }
	}

	public class StaadCombination
	{
		public int No { get; set; }

		public string Title { get; set; }

		public Dictionary<int, double> Factors { get; } = new Dictionary<int, double>();
	}

	public class OpenSTAAD
	{
		public OpenSTAAD(StaadModel model)
		{
			Model = model;
			Geometry = new OSGeometry(model);
			Property = new OSProperty(model);
			Load = new OSLoad(model);
		}

		public StaadModel Model { get; }

		public OSGeometry Geometry { get; }

		public OSProperty Property { get; }

		public OSLoad Load { get; }

		public void GetSTAADFile(ref object fileName, bool includePath)
		{
			fileName = includePath ? Model.FileName : System.IO.Path.GetFileName(Model.FileName);
		}

		public int GetBaseUnit() => Model.BaseUnit;
	}

	public class OSGeometry
	{
		private readonly StaadModel model;

		internal OSGeometry(StaadModel model)
		{
			this.model = model;
		}

		private StaadMember Member(int no) => model.Members.First(m => m.No == no);

		public bool IsZUp() => model.ZUp;

		public bool GetNodeCoordinates(int node, ref object x, ref object y, ref object z)
		{
			StaadNode n = model.Nodes.FirstOrDefault(i => i.No == node);
			if (n == null)
			{
				return false;
			}
			x = n.X;
			y = n.Y;
			z = n.Z;
			return true;
		}

		public void GetMemberIncidence(int member, ref object startNode, ref object endNode)
		{
			StaadMember m = Member(member);
			startNode = m.Start;
			endNode = m.End;
		}

		/// <summary>
		/// True when the member runs along the vertical axis (within the tolerance).
		/// </summary>
		public bool IsColumn(int member, double tolerance)
		{
			StaadMember m = Member(member);
			StaadNode a = model.Nodes.First(n => n.No == m.Start), b = model.Nodes.First(n => n.No == m.End);
			double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z;
			return model.ZUp ? System.Math.Abs(dx) < tolerance && System.Math.Abs(dy) < tolerance : System.Math.Abs(dx) < tolerance && System.Math.Abs(dz) < tolerance;
		}

		public int GetMemberCount() => model.Members.Count;

		public void GetBeamList(ref object members)
		{
			members = model.Members.Select(m => m.No).ToArray();
		}

		public int GetNoOfSelectedNodes() => model.SelectedNodes.Count;

		public void GetSelectedNodes(ref object nodes)
		{
			nodes = model.SelectedNodes.ToArray();
		}

		public int GetNoOfSelectedBeams() => model.SelectedBeams.Count;

		public void GetSelectedBeams(ref object members)
		{
			members = model.SelectedBeams.ToArray();
		}

		public void ClearNodeSelection() => model.SelectedNodes.Clear();

		public void ClearMemberSelection() => model.SelectedBeams.Clear();

		public void SelectNode(int node)
		{
			if (!model.SelectedNodes.Contains(node))
			{
				model.SelectedNodes.Add(node);
			}
		}

		public void SelectBeam(int member)
		{
			if (!model.SelectedBeams.Contains(member))
			{
				model.SelectedBeams.Add(member);
			}
		}
	}

	public class OSProperty
	{
		private readonly StaadModel model;

		internal OSProperty(StaadModel model)
		{
			this.model = model;
		}

		private StaadMember Member(int no) => model.Members.First(m => m.No == no);

		public int GetBeamSectionPropertyRefNo(int member) => Member(member).Property;

		public string GetBeamMaterialName(int member) => Member(member).Material;

		/// <summary>
		/// The beta angle in degrees; -3001: none given.
		/// </summary>
		public double GetBetaAngle(int member) => Member(member).Beta;

		/// <summary>
		/// The global offset of the start (0) or end (1); false when none is given.
		/// </summary>
		public bool GetMemberGlobalOffSet(int member, int end, ref object x, ref object y, ref object z)
		{
			double[] offset = end == 0 ? Member(member).StartOffset : Member(member).EndOffset;
			if (offset == null)
			{
				return false;
			}
			x = offset[0];
			y = offset[1];
			z = offset[2];
			return true;
		}

		public bool GetSectionPropertyName(int property, ref object name)
		{
			StaadProperty p = model.Properties.FirstOrDefault(i => i.No == property);
			name = p?.Name;
			return p != null;
		}

		public int GetSectionPropertyType(int property) => model.Properties.First(i => i.No == property).Type;

		public bool GetSectionPropertyValues(int property, ref object width, ref object depth)
		{
			StaadProperty p = model.Properties.FirstOrDefault(i => i.No == property);
			if (p == null)
			{
				return false;
			}
			width = p.Width;
			depth = p.Depth;
			return true;
		}
	}

	public class OSLoad
	{
		private readonly StaadModel model;

		internal OSLoad(StaadModel model)
		{
			this.model = model;
		}

		public int GetPrimaryLoadCaseCount() => model.LoadCases.Count;

		public void GetPrimaryLoadCaseNumbers(ref object numbers)
		{
			numbers = model.LoadCases.Select(c => c.No).ToArray();
		}

		public string GetLoadCaseTitle(int loadCase)
		{
			return model.LoadCases.FirstOrDefault(c => c.No == loadCase)?.Title ?? model.Combinations.FirstOrDefault(c => c.No == loadCase)?.Title;
		}

		public int GetLoadType(int loadCase) => model.LoadCases.First(c => c.No == loadCase).Type;

		public int GetLoadCombinationCaseCount() => model.Combinations.Count;

		public void GetLoadCombinationCaseNumbers(ref object numbers)
		{
			numbers = model.Combinations.Select(c => c.No).ToArray();
		}

		public int GetNoOfLoadAndFactorPairsForCombination(int combination) => model.Combinations.First(c => c.No == combination).Factors.Count;

		public void GetLoadAndFactorForCombination(int combination, ref object loadCases, ref object factors)
		{
			StaadCombination c = model.Combinations.First(i => i.No == combination);
			loadCases = c.Factors.Keys.ToArray();
			factors = c.Factors.Values.ToArray();
		}
	}
}
