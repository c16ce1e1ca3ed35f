// Stands in for the native interfaces of the outside analysis program "ElroLia" (IElroLiaModel and
// its collections, items, RPoint3d): each is a handle of one pointer's size, as in the program,
// leading to the item of the managed model (ElroLiaModel) it reads.
using System.Runtime.InteropServices;

namespace ElroLia
{
	/// <summary>A point of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RPoint3d
	{
		public double x;
		public double y;
		public double z;
	}

	/// <summary>The model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe partial struct IElroLiaModel
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public IElroLiaNodes* GetNodes() => Model.Pointer<IElroLiaNodes>(Model);

		public IElroLiaLines* GetLines() => Model.Pointer<IElroLiaLines>(Model);

		public IElroLiaMembers* GetMembers() => Model.Pointer<IElroLiaMembers>(Model);

		public IElroLiaMaterials* GetMaterials() => Model.Pointer<IElroLiaMaterials>(Model);

		public IElroLiaCrossSections* GetCrossSections() => Model.Pointer<IElroLiaCrossSections>(Model);

		public IElroLiaLoadCases* GetLoadCases() => Model.Pointer<IElroLiaLoadCases>(Model);

		public IElroLiaLoadCombinations* GetLoadCombinations() => Model.Pointer<IElroLiaLoadCombinations>(Model);
	}

	/// <summary>The nodes of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaNodes
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.Nodes.Count;

		public RPoint3d GetNodeCoord(int number)
		{
			ElroLiaNode node = ElroLiaModel.Item(Model.Nodes, number);
			return new RPoint3d { x = node.X, y = node.Y, z = node.Z };
		}
	}

	/// <summary>The lines of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe partial struct IElroLiaLines
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.Lines.Count;

		public IElroLiaLine* GetItem(int number) => Model.Pointer<IElroLiaLine>(ElroLiaModel.Item(Model.Lines, number));
	}

	/// <summary>A line.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaLine
	{
		private System.IntPtr handle;

		private ElroLiaLine Line => (ElroLiaLine)ElroLiaModel.Target(handle);

		public int GetStartNode() => Line.StartNode;

		public int GetEndNode() => Line.EndNode;

		public int GetMaterialIndex() => Line.Material;

		public int GetCrossSectionIndex() => Line.CrossSection;
	}

	/// <summary>The members of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe partial struct IElroLiaMembers
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.Members.Count;

		public IElroLiaMember* GetItem(int number) => Model.Pointer<IElroLiaMember>(ElroLiaModel.Item(Model.Members, number));
	}

	/// <summary>A member.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaMember
	{
		private System.IntPtr handle;

		private ElroLiaMember Member => (ElroLiaMember)ElroLiaModel.Target(handle);

		public int GetUid() => Member.Uid;

		public _bstr_t GetName() => Member.Owner.String(Member.Name);

		public int GetLineCount() => Member.Lines.Count;

		/// <summary>Number (in the model) of the member's line at the given place (0-based) of the chain.</summary>
		public int GetLineIndex(int place) => Member.Lines[place];

		public ELongBoolean GetCurved() => Member.Curved ? ELongBoolean.lbTrue : ELongBoolean.lbFalse;

		public ELongBoolean IsInclinedFrame() => Member.InclinedFrame ? ELongBoolean.lbTrue : ELongBoolean.lbFalse;
	}

	/// <summary>The materials of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe partial struct IElroLiaMaterials
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.Materials.Count;

		public IElroLiaMaterial* GetItem(int number) => Model.Pointer<IElroLiaMaterial>(ElroLiaModel.Item(Model.Materials, number));
	}

	/// <summary>A material.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaMaterial
	{
		private System.IntPtr handle;

		private ElroLiaMaterial Material => (ElroLiaMaterial)ElroLiaModel.Target(handle);

		public int GetNumber() => Material.Number;

		public _bstr_t GetName() => Material.Owner.String(Material.Name);

		public EMaterialType GetMaterialType() => Material.Type;

		public double GetE() => Material.E;

		public double GetG() => Material.G;

		public double GetNu() => Material.Nu;

		public double GetRho() => Material.Rho;

		public double GetAlphaT() => Material.Alpha;

		public double GetFy() => Material.Fy;

		public double GetFu() => Material.Fu;

		public double GetFy40() => Material.Fy40;

		public double GetFu40() => Material.Fu40;

		public double GetFck() => Material.Fck;
	}

	/// <summary>The cross-sections of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe partial struct IElroLiaCrossSections
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.CrossSections.Count;

		public IElroLiaCrossSection* GetItem(int number) => Model.Pointer<IElroLiaCrossSection>(ElroLiaModel.Item(Model.CrossSections, number));
	}

	/// <summary>A cross-section.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaCrossSection
	{
		private System.IntPtr handle;

		private ElroLiaCrossSection CrossSection => (ElroLiaCrossSection)ElroLiaModel.Target(handle);

		public _bstr_t GetName() => CrossSection.Owner.String(CrossSection.Name);

		public ECrossSectionShape GetShape() => CrossSection.Shape;

		public ECrossSectionProcess GetProcess() => CrossSection.Process;

		public double GetH() => CrossSection.H;

		public double GetB() => CrossSection.B;

		public double GetFlangeThickness() => CrossSection.FlangeThickness;

		public double GetWebThickness() => CrossSection.WebThickness;

		public double GetBottomFlangeWidth() => CrossSection.BottomFlangeWidth;

		public double GetBottomFlangeThickness() => CrossSection.BottomFlangeThickness;

		public double GetBoxWebThickness() => CrossSection.BoxWebThickness;

		public double GetR() => CrossSection.R;

		public double GetR2() => CrossSection.R2;

		public double GetAlpha() => CrossSection.Alpha;

		public double GetDistance() => CrossSection.Distance;

		public ELongBoolean GetLogicalFlag() => CrossSection.LogicalFlag ? ELongBoolean.lbTrue : ELongBoolean.lbFalse;
	}

	/// <summary>The load cases of the model, with the load groups they belong to.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe partial struct IElroLiaLoadCases
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.LoadCases.Count;

		public _bstr_t GetName(int number) => Model.String(ElroLiaModel.Item(Model.LoadCases, number).Name);

		public ELoadCaseType GetLoadCaseType(int number) => ElroLiaModel.Item(Model.LoadCases, number).Type;

		/// <summary>Number of the load case's group, 0 when it has none.</summary>
		public int GetLoadGroupIndex(int number) => ElroLiaModel.Item(Model.LoadCases, number).LoadGroup;

		public int GetLoadGroupCount() => Model.LoadGroups.Count;

		public IElroLiaLoadGroup* GetLoadGroup(int number) => Model.Pointer<IElroLiaLoadGroup>(ElroLiaModel.Item(Model.LoadGroups, number));
	}

	/// <summary>A load group.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaLoadGroup
	{
		private System.IntPtr handle;

		private ElroLiaLoadGroup Group => (ElroLiaLoadGroup)ElroLiaModel.Target(handle);

		public _bstr_t GetName() => Group.Owner.String(Group.Name);

		/// <summary>Kind of the group (the native API's name; it hides object.GetType on the handle).</summary>
		public new ELoadGroupType GetType() => Group.Type;

		public EGroupCombinationType GetCombinationType() => Group.CombinationType;

		public double GetCoeffPsi0() => Group.Psi0;

		public double GetCoeffPsi1() => Group.Psi1;

		public double GetCoeffPsi2() => Group.Psi2;

		public double GetCoeffQ() => Group.GammaQ;

		public double GetCoeffGinf() => Group.GammaGInf;
	}

	/// <summary>The load combinations of the model.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public partial struct IElroLiaLoadCombinations
	{
		private System.IntPtr handle;

		private ElroLiaModel Model => (ElroLiaModel)ElroLiaModel.Target(handle);

		public int GetCount() => Model.Combinations.Count;

		public _bstr_t GetName(int number) => Model.String(ElroLiaModel.Item(Model.Combinations, number).Name);

		public ECombinationType GetCombinationType(int number) => ElroLiaModel.Item(Model.Combinations, number).Type;

		/// <summary>Factor of a load case (by its number) in the combination, 0 when the combination does not take it.</summary>
		public double GetFactor(int number, int loadCase)
		{
			ElroLiaModel.Item(Model.Combinations, number).Factors.TryGetValue(loadCase, out double factor);
			return factor;
		}
	}
}
