// Stands in for the COM automation API of the outside analysis program "ElroLia" as the link
// plug-in's importers (173_IdeaAxisVMx7PluginImporters) read it: the model's collections as
// properties, items by index (1-based) or by unique id (IndexOfUID, UID), named indexed properties
// (Name[i], LoadCaseType[i] ...), the items' data as properties and Get* calls with out/ref values,
// and the references of local axes (RReference). It reads the same managed model (ElroLiaModel) as
// the native handles of Native.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ElroLia
{
	/// <summary>A named indexed property of the COM API (Name[i], IndexOfUID[uid] ...).</summary>
	public struct ElroLiaIndexer<T>
	{
		private readonly Func<int, T> get;

		internal ElroLiaIndexer(Func<int, T> get)
		{
			this.get = get;
		}

		public T this[int index] => get(index);
	}

	/// <summary>Local axes of a line given by a vector (from P1 to P2).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RVectorReference
	{
		public RPoint3d P1;
		public RPoint3d P2;
	}

	/// <summary>Local axes of a line given by a point.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RPointReference
	{
		public RPoint3d P;
	}

	/// <summary>Local axes of a line given by the angle Beta (radians) about its axis.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RAngleReference
	{
		public double Beta;
	}

	/// <summary>The data of a reference: the part its kind names is filled.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RReferenceData
	{
		public RVectorReference Vector;
		public RPointReference Point;
		public RAngleReference Beta;
	}

	/// <summary>A reference of local axes.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RReference
	{
		public EReferenceType ReferenceType;
		public RReferenceData ReferenceData;
	}

	public unsafe partial struct IElroLiaModel
	{
		public IElroLiaNodes Nodes => *GetNodes();

		public IElroLiaLines Lines => *GetLines();

		public IElroLiaMembers Members => *GetMembers();

		public IElroLiaMaterials Materials => *GetMaterials();

		public IElroLiaCrossSections CrossSections => *GetCrossSections();

		public IElroLiaLoadCases LoadCases => *GetLoadCases();

		public IElroLiaLoadCombinations LoadCombinations => *GetLoadCombinations();

		public IElroLiaLoadGroups LoadGroups => *Model.Pointer<IElroLiaLoadGroups>(new LoadGroupsOf(Model));

		public IElroLiaReferences References => *Model.Pointer<IElroLiaReferences>(new ReferencesOf(Model));

		/// <summary>Item standing for a collection of the model that has no handle of its own in the native API.</summary>
		internal sealed class LoadGroupsOf : ElroLiaItem
		{
			internal LoadGroupsOf(ElroLiaModel model)
			{
				Model = model;
			}

			internal ElroLiaModel Model { get; }

			public override bool Equals(object obj) => obj is LoadGroupsOf other && other.Model == Model;

			public override int GetHashCode() => Model.GetHashCode() ^ 0x1F;
		}

		internal sealed class ReferencesOf : ElroLiaItem
		{
			internal ReferencesOf(ElroLiaModel model)
			{
				Model = model;
			}

			internal ElroLiaModel Model { get; }

			public override bool Equals(object obj) => obj is ReferencesOf other && other.Model == Model;

			public override int GetHashCode() => Model.GetHashCode() ^ 0x2F;
		}
	}

	public partial struct IElroLiaNodes
	{
		public int Count => Model.Nodes.Count;

		/// <summary>Number of the node of the unique id, or EUserError.UE_NODE_NOT_FOUND.</summary>
		public ElroLiaIndexer<int> IndexOfUID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(uid => ElroLiaModel.IndexOfUid(model.Nodes, uid));
			}
		}

		public ElroLiaIndexer<string> Name
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<string>(i => ElroLiaModel.Item(model.Nodes, i).Name);
			}
		}

		public int get_UID(int index) => ElroLiaModel.UidOf(Model.Nodes, index);

		/// <summary>Coordinates of the node of the number; the number, or EUserError.UE_NODE_NOT_FOUND.</summary>
		public int GetNodeCoord(int index, ref RPoint3d coord)
		{
			if (index < 1 || index > Model.Nodes.Count)
			{
				return (int)EUserError.UE_NODE_NOT_FOUND;
			}
			coord = GetNodeCoord(index);
			return index;
		}
	}

	public unsafe partial struct IElroLiaLines
	{
		public int Count => Model.Lines.Count;

		public IElroLiaLine this[int index] => *GetItem(index);
	}

	public partial struct IElroLiaLine
	{
		public int StartNode => Line.StartNode;

		public int EndNode => Line.EndNode;

		/// <summary>Number of the line's reference, 0 when it has none.</summary>
		public int Reference => Line.Reference;
	}

	public unsafe partial struct IElroLiaMembers
	{
		public int Count => Model.Members.Count;

		public IElroLiaMember this[int index] => *GetItem(index);

		/// <summary>Number of the member of the unique id, or EUserError.UE_NOT_FOUND.</summary>
		public ElroLiaIndexer<int> IndexOfUID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(uid => ElroLiaModel.IndexOfUid(model.Members, uid));
			}
		}

		public int get_UID(int index) => ElroLiaModel.UidOf(Model.Members, index);
	}

	public partial struct IElroLiaMember
	{
		public string Name => Member.Name;

		public ELineType MemberType => Member.Type;

		public ELongBoolean IsColumn => Member.IsColumn ? ELongBoolean.ELB_True : ELongBoolean.ELB_False;

		/// <summary>Number of the first line's start node.</summary>
		public int StartNode => Line(0).StartNode;

		/// <summary>Number of the last line's end node.</summary>
		public int EndNode => Line(Member.Lines.Count - 1).EndNode;

		private ElroLiaLine Line(int place) => ElroLiaModel.Item(Member.Owner.Lines, Member.Lines[place]);

		/// <summary>Material, cross-section, release and the eccentricities at the ends of a beam; the member's number.</summary>
		public int GetBeamData(out int materialIndex, out int crossSectionIndex, out int releaseIndex, ref RPoint3d startEccentricity, ref RPoint3d endEccentricity)
		{
			return GetData(ELineType.LT_Beam, out materialIndex, out crossSectionIndex, out releaseIndex, ref startEccentricity, ref endEccentricity);
		}

		/// <summary>The same for a rib.</summary>
		public int GetRibData(out int materialIndex, out int crossSectionIndex, out int releaseIndex, ref RPoint3d startEccentricity, ref RPoint3d endEccentricity)
		{
			return GetData(ELineType.LT_Rib, out materialIndex, out crossSectionIndex, out releaseIndex, ref startEccentricity, ref endEccentricity);
		}

		/// <summary>Material and cross-section of a truss, its release behaviour and released end force (the member's release).</summary>
		public int GetTrussData(out int materialIndex, out int crossSectionIndex, out int releaseBehaviour, out double releasedEndForce)
		{
			materialIndex = Member.Material;
			crossSectionIndex = Member.CrossSection;
			releaseBehaviour = Member.Release;
			releasedEndForce = 0;
			return Member.Type == ELineType.LT_Truss ? Number : (int)EUserError.UE_NOT_FOUND;
		}

		private int GetData(ELineType type, out int materialIndex, out int crossSectionIndex, out int releaseIndex, ref RPoint3d startEccentricity, ref RPoint3d endEccentricity)
		{
			materialIndex = Member.Material;
			crossSectionIndex = Member.CrossSection;
			releaseIndex = Member.Release;
			startEccentricity = Member.EccentricityStart;
			endEccentricity = Member.EccentricityEnd;
			return Member.Type == type ? Number : (int)EUserError.UE_NOT_FOUND;
		}

		private int Number => Member.Owner.Members.IndexOf(Member) + 1;

		/// <summary>Numbers of the member's lines, ascending.</summary>
		public int GetLines(out Array lines)
		{
			lines = Member.Lines.OrderBy(l => l).ToArray();
			return lines.Length;
		}

		/// <summary>Numbers of the member's lines along its local x.</summary>
		public int GetLinesLocX(out Array lines)
		{
			lines = Member.Lines.ToArray();
			return lines.Length;
		}
	}

	public unsafe partial struct IElroLiaMaterials
	{
		public int Count => Model.Materials.Count;

		public IElroLiaMaterial this[int index] => *GetItem(index);

		public ElroLiaIndexer<int> IndexOfUID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(uid => ElroLiaModel.IndexOfUid(model.Materials, uid));
			}
		}

		public int get_UID(int index) => ElroLiaModel.UidOf(Model.Materials, index);
	}

	public partial struct IElroLiaMaterial
	{
		public string Name => Material.Name;

		public EMaterialType MaterialType => Material.Type;

		/// <summary>Young's modulus (the program's stress unit).</summary>
		public double ex => Material.E;

		public double Nux => Material.Nu;

		public double Rho => Material.Rho;

		public double Alfax => Material.Alpha;

		public double Fy => Material.Fy;

		public double Fu => Material.Fu;

		public double Fy40 => Material.Fy40;

		public double Fu40 => Material.Fu40;

		public double Fck => Material.Fck;
	}

	public unsafe partial struct IElroLiaCrossSections
	{
		public int Count => Model.CrossSections.Count;

		public IElroLiaCrossSection this[int index] => *GetItem(index);

		public ElroLiaIndexer<int> IndexOfUID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(uid => ElroLiaModel.IndexOfUid(model.CrossSections, uid));
			}
		}

		public int get_UID(int index) => ElroLiaModel.UidOf(Model.CrossSections, index);
	}

	public partial struct IElroLiaCrossSection
	{
		public string Name => CrossSection.Name;

		public ECrossSectionShapeEx CrossSectionShapeEx => CrossSection.ShapeEx;

		/// <summary>Rotation of the cross-section about the member axis (radians).</summary>
		public double Alpha => CrossSection.Alpha;

		/// <summary>Height (metres).</summary>
		public double H => CrossSection.H;

		/// <summary>Width (metres).</summary>
		public double B => CrossSection.B;

		public double FlangeThickness => CrossSection.FlangeThickness;

		public double WebThickness => CrossSection.WebThickness;

		/// <summary>Root radius (metres).</summary>
		public double R => CrossSection.R;
	}

	public partial struct IElroLiaLoadCases
	{
		public int Count => Model.LoadCases.Count;

		public ElroLiaIndexer<int> IndexOfUID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(uid => ElroLiaModel.IndexOfUid(model.LoadCases, uid));
			}
		}

		public ElroLiaIndexer<int> UID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(i => ElroLiaModel.UidOf(model.LoadCases, i));
			}
		}

		public ElroLiaIndexer<string> Name
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<string>(i => ElroLiaModel.Item(model.LoadCases, i).Name);
			}
		}

		public ElroLiaIndexer<ELoadCaseType> LoadCaseType
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<ELoadCaseType>(i => ElroLiaModel.Item(model.LoadCases, i).Type);
			}
		}

		/// <summary>Number of the load case's group, 0 when it has none.</summary>
		public ElroLiaIndexer<int> GroupID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(i => ElroLiaModel.Item(model.LoadCases, i).LoadGroup);
			}
		}
	}

	/// <summary>The load groups of the model (COM API).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct IElroLiaLoadGroups
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => ((IElroLiaModel.LoadGroupsOf)ElroLiaModel.Target(handle)).Model;

		public int Count => Model.LoadGroups.Count;

		public IElroLiaLoadGroup this[int index] => *Model.Pointer<IElroLiaLoadGroup>(ElroLiaModel.Item(Model.LoadGroups, index));
	}

	public partial struct IElroLiaLoadGroup
	{
		public string Name => Group.Name;

		public ELoadGroupType LoadGroupType => Group.Type;

		public EGroupCombinationType CombinationType => Group.CombinationType;

		public double Psi0 => Group.Psi0;

		public double Psi1 => Group.Psi1;

		public double Psi2 => Group.Psi2;

		/// <summary>Upper partial factor (the group's GammaQ).</summary>
		public double GammaSup => Group.GammaQ;

		public double GammaInf => Group.GammaGInf;
	}

	public partial struct IElroLiaLoadCombinations
	{
		public int Count => Model.Combinations.Count;

		public ElroLiaIndexer<int> IndexOfUID
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<int>(uid => ElroLiaModel.IndexOfUid(model.Combinations, uid));
			}
		}

		public ElroLiaIndexer<string> Name
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<string>(i => ElroLiaModel.Item(model.Combinations, i).Name);
			}
		}

		public ElroLiaIndexer<ECombinationType> CombinationType
		{
			get
			{
				ElroLiaModel model = Model;
				return new ElroLiaIndexer<ECombinationType>(i => ElroLiaModel.Item(model.Combinations, i).Type);
			}
		}

		/// <summary>The factors of the combination and, in the same order, the numbers of their load cases.</summary>
		public int GetCombination(int index, out Array factors, out Array loadCases)
		{
			ElroLiaCombination combination = ElroLiaModel.Item(Model.Combinations, index);
			List<int> numbers = combination.Factors.Keys.OrderBy(n => n).ToList();
			loadCases = numbers.ToArray();
			factors = numbers.Select(n => combination.Factors[n]).ToArray();
			return numbers.Count;
		}
	}

	/// <summary>The references of local axes of the model (COM API).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IElroLiaReferences
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => ((IElroLiaModel.ReferencesOf)ElroLiaModel.Target(handle)).Model;

		public int Count => Model.References.Count;

		/// <summary>The reference of the number; the number, or EUserError.UE_NOT_FOUND.</summary>
		public int GetItem(int index, ref RReference reference)
		{
			if (index < 1 || index > Model.References.Count)
			{
				return (int)EUserError.UE_NOT_FOUND;
			}
			ElroLiaReference item = Model.References[index - 1];
			reference = new RReference { ReferenceType = item.Type };
			reference.ReferenceData.Vector.P1 = item.P1;
			reference.ReferenceData.Vector.P2 = item.P2;
			reference.ReferenceData.Point.P = item.P;
			reference.ReferenceData.Beta.Beta = item.Beta;
			return index;
		}
	}
}
