// Stands in for the model of the outside analysis program "ElroLia" as its native API shows it:
// the model lives here in managed memory (nodes, lines, members, materials, cross-sections, load
// groups, load cases, combinations) and hands out native-like pointers to the IElroLia* handles
// that the converter of 017_ElroLiaToIOMLib reads. Numbers of items are 1-based, as in the program.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ElroLia
{
	/// <summary>Base of the items of a model: the model that handed out a pointer to the item.</summary>
	public abstract class ElroLiaItem
	{
		internal ElroLiaModel Owner { get; set; }

		/// <summary>The item's unique id in the program (the COM API's UID); 0 gives the item its number.</summary>
		public int Uid { get; set; }
	}

	/// <summary>A node: its coordinates in metres.</summary>
	public class ElroLiaNode : ElroLiaItem
	{
		public string Name { get; set; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
	}

	/// <summary>A line between two nodes, with its material and cross-section (numbers in the model).</summary>
	public class ElroLiaLine : ElroLiaItem
	{
		public int StartNode { get; set; }
		public int EndNode { get; set; }
		public int Material { get; set; }
		public int CrossSection { get; set; }
		/// <summary>Number of the line's reference (local axes), 0 when it has none.</summary>
		public int Reference { get; set; }
	}

	/// <summary>
	/// A member: a chain of lines, given along its local x. For the COM API, its kind, material and
	/// cross-section (numbers), end release and the eccentricities at its start and end.
	/// </summary>
	public class ElroLiaMember : ElroLiaItem
	{
		public string Name { get; set; }
		public List<int> Lines { get; } = new List<int>();
		public bool Curved { get; set; }
		public bool InclinedFrame { get; set; }
		public ELineType Type { get; set; }
		public int Material { get; set; }
		public int CrossSection { get; set; }
		public int Release { get; set; }
		public RPoint3d EccentricityStart { get; set; }
		public RPoint3d EccentricityEnd { get; set; }
		public bool IsColumn { get; set; }
	}

	/// <summary>A reference of a line's local axes: a vector, a point or an angle.</summary>
	public class ElroLiaReference : ElroLiaItem
	{
		public EReferenceType Type { get; set; }
		public RPoint3d P1 { get; set; }
		public RPoint3d P2 { get; set; }
		public RPoint3d P { get; set; }
		public double Beta { get; set; }
	}

	/// <summary>A material with its values (moduli and strengths in the program's stress unit, which the converter scales by 1000).</summary>
	public class ElroLiaMaterial : ElroLiaItem
	{
		public int Number { get; set; }
		public string Name { get; set; }
		public EMaterialType Type { get; set; }
		public double E { get; set; }
		public double G { get; set; }
		public double Nu { get; set; }
		public double Rho { get; set; }
		public double Alpha { get; set; }
		public double Fy { get; set; }
		public double Fu { get; set; }
		public double Fy40 { get; set; }
		public double Fu40 { get; set; }
		public double Fck { get; set; }
	}

	/// <summary>A cross-section given by its shape and dimensions (metres, radians).</summary>
	public class ElroLiaCrossSection : ElroLiaItem
	{
		public string Name { get; set; }
		public ECrossSectionShape Shape { get; set; }
		/// <summary>Shape kind as the COM API gives it.</summary>
		public ECrossSectionShapeEx ShapeEx { get; set; }
		public ECrossSectionProcess Process { get; set; }
		public double H { get; set; }
		public double B { get; set; }
		public double FlangeThickness { get; set; }
		public double WebThickness { get; set; }
		public double BottomFlangeWidth { get; set; }
		public double BottomFlangeThickness { get; set; }
		public double BoxWebThickness { get; set; }
		public double R { get; set; }
		public double R2 { get; set; }
		public double Alpha { get; set; }
		public double Distance { get; set; }
		public bool LogicalFlag { get; set; }
	}

	/// <summary>A load group with its factors.</summary>
	public class ElroLiaLoadGroup : ElroLiaItem
	{
		public string Name { get; set; }
		public ELoadGroupType Type { get; set; }
		public EGroupCombinationType CombinationType { get; set; }
		public double Psi0 { get; set; }
		public double Psi1 { get; set; }
		public double Psi2 { get; set; }
		public double GammaQ { get; set; }
		public double GammaGInf { get; set; }
	}

	/// <summary>A load case; LoadGroup is the number of its group, 0 when it has none.</summary>
	public class ElroLiaLoadCase : ElroLiaItem
	{
		public string Name { get; set; }
		public ELoadCaseType Type { get; set; }
		public int LoadGroup { get; set; }
	}

	/// <summary>A load combination: a factor for each load case number it takes.</summary>
	public class ElroLiaCombination : ElroLiaItem
	{
		public string Name { get; set; }
		public ECombinationType Type { get; set; }
		public Dictionary<int, double> Factors { get; } = new Dictionary<int, double>();
	}

	/// <summary>
	/// The model. <see cref="Open"/> gives the pointer the program hands to a plugin; the pointers
	/// it leads to stay valid until the model is disposed.
	/// </summary>
	public sealed unsafe class ElroLiaModel : ElroLiaItem, IDisposable
	{
		private readonly Dictionary<object, IntPtr> cells = new Dictionary<object, IntPtr>();
		private readonly List<GCHandle> handles = new List<GCHandle>();
		private readonly List<IntPtr> strings = new List<IntPtr>();

		public List<ElroLiaNode> Nodes { get; } = new List<ElroLiaNode>();
		public List<ElroLiaLine> Lines { get; } = new List<ElroLiaLine>();
		public List<ElroLiaMember> Members { get; } = new List<ElroLiaMember>();
		public List<ElroLiaMaterial> Materials { get; } = new List<ElroLiaMaterial>();
		public List<ElroLiaCrossSection> CrossSections { get; } = new List<ElroLiaCrossSection>();
		public List<ElroLiaLoadGroup> LoadGroups { get; } = new List<ElroLiaLoadGroup>();
		public List<ElroLiaLoadCase> LoadCases { get; } = new List<ElroLiaLoadCase>();
		public List<ElroLiaCombination> Combinations { get; } = new List<ElroLiaCombination>();
		public List<ElroLiaReference> References { get; } = new List<ElroLiaReference>();

		/// <summary>The model's interface pointer.</summary>
		public IElroLiaModel* Open()
		{
			return Pointer<IElroLiaModel>(this);
		}

		/// <summary>Native handle of an item: a cell holding a handle of the managed item, made once per item.</summary>
		internal T* Pointer<T>(ElroLiaItem item) where T : unmanaged
		{
			if (!cells.TryGetValue(item, out IntPtr cell))
			{
				item.Owner = this;
				GCHandle handle = GCHandle.Alloc(item);
				handles.Add(handle);
				cell = Marshal.AllocHGlobal(IntPtr.Size);
				*(IntPtr*)cell = GCHandle.ToIntPtr(handle);
				cells.Add(item, cell);
			}
			return (T*)cell;
		}

		/// <summary>The item numbered <paramref name="number"/> (1-based) of a list of the model.</summary>
		internal static TItem Item<TItem>(List<TItem> items, int number)
		{
			if (number < 1 || number > items.Count)
			{
				throw new ArgumentOutOfRangeException(nameof(number), number, "No item of this number in the model");
			}
			return items[number - 1];
		}

		/// <summary>A BSTR-like copy of the text (null for null), freed with the model.</summary>
		internal _bstr_t String(string text)
		{
			IntPtr cell = Marshal.AllocHGlobal(IntPtr.Size);
			strings.Add(cell);
			char* chars = null;
			if (text != null)
			{
				IntPtr buffer = Marshal.AllocHGlobal((text.Length + 1) * sizeof(char));
				strings.Add(buffer);
				chars = (char*)buffer;
				for (int i = 0; i < text.Length; i++)
				{
					chars[i] = text[i];
				}
				chars[text.Length] = '\0';
			}
			*(char**)cell = chars;
			return new _bstr_t(cell);
		}

		/// <summary>The unique id of the item numbered <paramref name="number"/>.</summary>
		internal static int UidOf<TItem>(List<TItem> items, int number) where TItem : ElroLiaItem
		{
			TItem item = Item(items, number);
			return item.Uid != 0 ? item.Uid : number;
		}

		/// <summary>Number (1-based) of the item of the unique id, or EUserError.UE_NOT_FOUND.</summary>
		internal static int IndexOfUid<TItem>(List<TItem> items, int uid) where TItem : ElroLiaItem
		{
			for (int i = 1; i <= items.Count; i++)
			{
				if (UidOf(items, i) == uid)
				{
					return i;
				}
			}
			return (int)EUserError.UE_NOT_FOUND;
		}

		internal static object Target(IntPtr handle)
		{
			return GCHandle.FromIntPtr(handle).Target;
		}

		public void Dispose()
		{
			foreach (IntPtr cell in cells.Values)
			{
				Marshal.FreeHGlobal(cell);
			}
			cells.Clear();
			foreach (GCHandle handle in handles)
			{
				handle.Free();
			}
			handles.Clear();
			foreach (IntPtr text in strings)
			{
				Marshal.FreeHGlobal(text);
			}
			strings.Clear();
		}
	}
}
