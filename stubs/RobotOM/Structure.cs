// Stand-in for the structure objects of the outside analysis program's COM object model (RobotOM):
// the structure with its node, bar, label, case and result servers, the selections, and the node,
// bar, bar element and label objects. A small model in memory: a test adds nodes, bars (one
// element each unless given), section and material labels, load cases and bar end forces, and
// selects items as the user would. Items are numbered from 1; collections are read with Get from
// 1 to Count. An item's UniqueId is its number unless given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
	public class RobotStructure
	{
		public RobotStructure(IRobotProjectType type = IRobotProjectType.I_PT_FRAME_3D)
		{
			Type = type;
			Nodes = new RobotNodeServer();
			Bars = new RobotBarServer(this);
			Labels = new RobotLabelServer();
			Selections = new RobotSelectionFactory();
			Cases = new RobotCaseServer();
			Results = new RobotResultServer();
		}

		public IRobotProjectType Type { get; set; }

		public RobotNodeServer Nodes { get; }

		public RobotBarServer Bars { get; }

		public RobotLabelServer Labels { get; }

		public RobotSelectionFactory Selections { get; }

		public RobotCaseServer Cases { get; }

		public RobotResultServer Results { get; }
	}

	public interface IRobotDataObject
	{
		int Number { get; }

		int UniqueId { get; }

		string Name { get; }
	}

	public interface IRobotCollection
	{
		int Count { get; }

		object Get(int idx);
	}

	public class RobotCollection : IRobotCollection
	{
		private readonly List<object> items;

		public RobotCollection(IEnumerable<object> items)
		{
			this.items = items.ToList();
		}

		public int Count => items.Count;

		public object Get(int idx) => items[idx - 1];
	}

	public class RobotSelection
	{
		private readonly List<int> numbers = new List<int>();

		public RobotSelection(IRobotObjectType type)
		{
			Type = type;
		}

		public IRobotObjectType Type { get; }

		public int Count => numbers.Count;

		public int Get(int idx) => numbers[idx - 1];

		public bool Contains(int number) => numbers.Contains(number);

		public void AddOne(int number)
		{
			if (!numbers.Contains(number))
			{
				numbers.Add(number);
			}
		}

		public void Clear()
		{
			numbers.Clear();
		}
	}

	/// <summary>
	/// The program's current selections, one per object type; the objects' selection is the bars'
	/// (the model's objects are its bars).
	/// </summary>
	public class RobotSelectionFactory
	{
		private readonly Dictionary<IRobotObjectType, RobotSelection> selections = new Dictionary<IRobotObjectType, RobotSelection>();

		public RobotSelection Get(IRobotObjectType type)
		{
			if (type == IRobotObjectType.I_OT_OBJECT)
			{
				type = IRobotObjectType.I_OT_BAR;
			}
			if (!selections.TryGetValue(type, out RobotSelection selection))
			{
				selection = new RobotSelection(type);
				selections.Add(type, selection);
			}
			return selection;
		}
	}

	/// <summary>Objects of one kind by number.</summary>
	public abstract class RobotDataServer<T> where T : class, IRobotDataObject
	{
		protected readonly SortedDictionary<int, T> items = new SortedDictionary<int, T>();

		/// <summary>The object of this number, null when there is none.</summary>
		public object Get(int number) => items.TryGetValue(number, out T item) ? item : null;

		public bool Exist(int number) => items.ContainsKey(number);

		/// <summary>The selected objects in the order of their numbers.</summary>
		public IRobotCollection GetMany(RobotSelection selection) => new RobotCollection(items.Values.Where(i => selection.Contains(i.Number)));

		public IRobotCollection GetAll() => new RobotCollection(items.Values);

		/// <summary>The number of the object with this id, 0 when there is none.</summary>
		public int FindWithId(int id) => items.Values.FirstOrDefault(i => i.UniqueId == id)?.Number ?? 0;
	}

	public interface IRobotNode : IRobotDataObject
	{
		double X { get; }

		double Y { get; }

		double Z { get; }
	}

	public class RobotNode : IRobotNode
	{
		public int Number { get; set; }

		public int UniqueId { get; set; }

		public string Name { get; set; } = string.Empty;

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}

	public class RobotNodeServer : RobotDataServer<RobotNode>
	{
		public RobotNode Create(int number, double x, double y, double z)
		{
			var node = new RobotNode { Number = number, UniqueId = number, X = x, Y = y, Z = z };
			items.Add(number, node);
			return node;
		}
	}

	public interface IRobotBarElement
	{
		int Number { get; }

		int StartNode { get; }

		int EndNode { get; }

		/// <summary>False for an element the program leaves out of the calculation.</summary>
		bool IsCalc { get; }
	}

	public class RobotBarElement : IRobotBarElement
	{
		public int Number { get; set; }

		public int StartNode { get; set; }

		public int EndNode { get; set; }

		public bool IsCalc { get; set; } = true;
	}

	public class RobotBarElementCollection
	{
		internal readonly List<RobotBarElement> items = new List<RobotBarElement>();

		public int Count => items.Count;

		public IRobotBarElement Get(int idx) => items[idx - 1];
	}

	public interface IRobotBar : IRobotDataObject
	{
		int StartNode { get; }

		int EndNode { get; }

		/// <summary>Rotation of the section about the bar's axis, degrees.</summary>
		double Gamma { get; }

		double Length { get; }

		bool ReversedSection { get; }

		IRobotObjectStructuralType StructuralType { get; }

		RobotBarElementCollection Elements { get; }

		/// <summary>The rows of the bar's local axes x, y and z in global coordinates.</summary>
		void GetLocalMtx(out double x1, out double x2, out double x3, out double y1, out double y2, out double y3, out double z1, out double z2, out double z3);

		IRobotLabel GetLabel(IRobotLabelType type);

		/// <summary>1 when the bar has a label of this type, else 0.</summary>
		int HasLabel(IRobotLabelType type);
	}

	public class RobotBar : IRobotBar
	{
		private readonly RobotStructure structure;
		private readonly Dictionary<IRobotLabelType, string> labels = new Dictionary<IRobotLabelType, string>();

		internal RobotBar(RobotStructure structure)
		{
			this.structure = structure;
		}

		public int Number { get; set; }

		public int UniqueId { get; set; }

		public string Name { get; set; } = string.Empty;

		public int StartNode { get; set; }

		public int EndNode { get; set; }

		public double Gamma { get; set; }

		public bool ReversedSection { get; set; }

		public IRobotObjectStructuralType StructuralType { get; set; } = IRobotObjectStructuralType.I_OST_BEAM;

		public RobotBarElementCollection Elements { get; } = new RobotBarElementCollection();

		public double Length
		{
			get
			{
				Axis(out double[] x, out double length);
				return length;
			}
		}

		/// <summary>Gives the bar the label of this type and name.</summary>
		public void SetLabel(IRobotLabelType type, string name)
		{
			labels[type] = name;
		}

		public IRobotLabel GetLabel(IRobotLabelType type)
		{
			return labels.TryGetValue(type, out string name) ? structure.Labels.Get(type, name) : null;
		}

		public int HasLabel(IRobotLabelType type) => labels.ContainsKey(type) ? 1 : 0;

		/// <summary>
		/// Local x runs from the start node to the end node; local y is horizontal (global Z x local
		/// x; for a vertical bar global Y), local z = x x y; then y and z turn by Gamma about x.
		/// </summary>
		public void GetLocalMtx(out double x1, out double x2, out double x3, out double y1, out double y2, out double y3, out double z1, out double z2, out double z3)
		{
			Axis(out double[] x, out double length);
			double[] y = Math.Abs(x[2]) > 1 - 1e-9 ? new[] { 0.0, 1.0, 0.0 } : Unit(Cross(new[] { 0.0, 0.0, 1.0 }, x));
			double[] z = Cross(x, y);
			double g = Gamma / 180.0 * Math.PI;
			double c = Math.Cos(g), s = Math.Sin(g);
			double[] yr = { c * y[0] + s * z[0], c * y[1] + s * z[1], c * y[2] + s * z[2] };
			double[] zr = { -s * y[0] + c * z[0], -s * y[1] + c * z[1], -s * y[2] + c * z[2] };
			x1 = x[0]; x2 = x[1]; x3 = x[2];
			y1 = yr[0]; y2 = yr[1]; y3 = yr[2];
			z1 = zr[0]; z2 = zr[1]; z3 = zr[2];
		}

		private void Axis(out double[] x, out double length)
		{
			var a = (IRobotNode)structure.Nodes.Get(StartNode);
			var b = (IRobotNode)structure.Nodes.Get(EndNode);
			double[] d = { b.X - a.X, b.Y - a.Y, b.Z - a.Z };
			length = Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
			x = new[] { d[0] / length, d[1] / length, d[2] / length };
		}

		private static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

		private static double[] Unit(double[] a)
		{
			double l = Math.Sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]);
			return new[] { a[0] / l, a[1] / l, a[2] / l };
		}
	}

	public class RobotBarServer : RobotDataServer<RobotBar>
	{
		private readonly RobotStructure structure;

		internal RobotBarServer(RobotStructure structure)
		{
			this.structure = structure;
		}

		/// <summary>A bar between two nodes, with one element (numbered as the bar) over its length.</summary>
		public RobotBar Create(int number, int startNode, int endNode)
		{
			var bar = new RobotBar(structure) { Number = number, UniqueId = number, StartNode = startNode, EndNode = endNode };
			bar.Elements.items.Add(new RobotBarElement { Number = number, StartNode = startNode, EndNode = endNode });
			items.Add(number, bar);
			return bar;
		}

		/// <summary>Divides the bar into elements through the given inner nodes (element numbers given in order).</summary>
		public void Divide(int number, int[] innerNodes, int[] elementNumbers)
		{
			RobotBar bar = items[number];
			bar.Elements.items.Clear();
			var nodes = new List<int> { bar.StartNode };
			nodes.AddRange(innerNodes);
			nodes.Add(bar.EndNode);
			for (int i = 0; i + 1 < nodes.Count; i++)
			{
				bar.Elements.items.Add(new RobotBarElement { Number = elementNumbers[i], StartNode = nodes[i], EndNode = nodes[i + 1] });
			}
		}
	}

	public interface IRobotLabel
	{
		string Name { get; }

		int UniqueId { get; }

		IRobotLabelType Type { get; }

		/// <summary>The label's data (IRobotBarSectionData, IRobotMaterialData ...), late bound as in the program.</summary>
		dynamic Data { get; }
	}

	public class RobotLabel : IRobotLabel
	{
		public string Name { get; set; }

		public int UniqueId { get; set; }

		public IRobotLabelType Type { get; set; }

		public dynamic Data { get; set; }
	}

	public class RobotLabelServer
	{
		private readonly List<RobotLabel> labels = new List<RobotLabel>();

		/// <summary>The label of this type and name, null when there is none.</summary>
		public IRobotLabel Get(IRobotLabelType type, string name) => labels.FirstOrDefault(l => l.Type == type && l.Name == name);

		public RobotLabel Create(IRobotLabelType type, string name, object data)
		{
			var label = new RobotLabel { Type = type, Name = name, Data = data, UniqueId = labels.Count + 1 };
			labels.Add(label);
			return label;
		}
	}

	public interface IRobotBarSectionData
	{
		string Name { get; }

		IRobotBarSectionShapeType ShapeType { get; }

		/// <summary>True for a section of the program's section database (a rolled section by its name).</summary>
		bool IsFromDatabase { get; }

		double GetValue(IRobotBarSectionDataValue value);
	}

	public class RobotBarSectionData : IRobotBarSectionData
	{
		private readonly Dictionary<IRobotBarSectionDataValue, double> values = new Dictionary<IRobotBarSectionDataValue, double>();

		public string Name { get; set; }

		public IRobotBarSectionShapeType ShapeType { get; set; }

		public bool IsFromDatabase { get; set; }

		public double GetValue(IRobotBarSectionDataValue value) => values.TryGetValue(value, out double v) ? v : 0.0;

		public void SetValue(IRobotBarSectionDataValue value, double v)
		{
			values[value] = v;
		}
	}

	/// <summary>A material label's data: SI units (Pa, N/m3 for the unit weight RO).</summary>
	public interface IRobotMaterialData
	{
		string Name { get; }

		IRobotMaterialType Type { get; }

		double E { get; }

		double NU { get; }

		double Kirchoff { get; }

		double RO { get; }

		double LX { get; }

		/// <summary>Yield strength (characteristic compressive strength of a concrete).</summary>
		double RE { get; }

		/// <summary>Ultimate tensile strength.</summary>
		double RT { get; }
	}

	public class RobotMaterialData : IRobotMaterialData
	{
		public string Name { get; set; }

		public IRobotMaterialType Type { get; set; }

		public double E { get; set; }

		public double NU { get; set; }

		public double Kirchoff { get; set; }

		public double RO { get; set; }

		public double LX { get; set; }

		public double RE { get; set; }

		public double RT { get; set; }
	}

	public interface IRobotCase : IRobotDataObject
	{
		IRobotCaseNature Nature { get; }

		IRobotCaseType Type { get; }
	}

	public class RobotCase : IRobotCase
	{
		public int Number { get; set; }

		public int UniqueId { get; set; }

		public string Name { get; set; }

		public IRobotCaseNature Nature { get; set; }

		public IRobotCaseType Type { get; set; } = IRobotCaseType.I_CT_SIMPLE;
	}

	public class RobotCaseServer : RobotDataServer<RobotCase>
	{
		public RobotCase CreateSimple(int number, string name, IRobotCaseNature nature)
		{
			var loadCase = new RobotCase { Number = number, UniqueId = number, Name = name, Nature = nature };
			items.Add(number, loadCase);
			return loadCase;
		}
	}

	/// <summary>Internal forces of a bar at a point, in its local axes (N, N.m).</summary>
	public class RobotBarForceData
	{
		public double FX { get; set; }

		public double FY { get; set; }

		public double FZ { get; set; }

		public double MX { get; set; }

		public double MY { get; set; }

		public double MZ { get; set; }
	}

	public class RobotResultServer
	{
		public RobotBarResultServer Bars { get; } = new RobotBarResultServer();
	}

	public class RobotBarResultServer
	{
		public RobotBarForceServer Forces { get; } = new RobotBarForceServer();
	}

	/// <summary>
	/// The bars' forces per load case: given at both ends (the stand-in's analysis), linear between.
	/// </summary>
	public class RobotBarForceServer
	{
		private readonly Dictionary<(int bar, int loadCase), (RobotBarForceData start, RobotBarForceData end)> forces = new Dictionary<(int, int), (RobotBarForceData, RobotBarForceData)>();

		public void Set(int bar, int loadCase, RobotBarForceData start, RobotBarForceData end)
		{
			forces[(bar, loadCase)] = (start, end);
		}

		/// <summary>The forces at the relative position (0 start, 1 end); zero when the case has none on the bar.</summary>
		public RobotBarForceData Value(int bar, int loadCase, double position)
		{
			if (!forces.TryGetValue((bar, loadCase), out var f))
			{
				return new RobotBarForceData();
			}
			double a = 1 - position, b = position;
			return new RobotBarForceData
			{
				FX = a * f.start.FX + b * f.end.FX,
				FY = a * f.start.FY + b * f.end.FY,
				FZ = a * f.start.FZ + b * f.end.FZ,
				MX = a * f.start.MX + b * f.end.MX,
				MY = a * f.start.MY + b * f.end.MY,
				MZ = a * f.start.MZ + b * f.end.MZ,
			};
		}
	}
}
