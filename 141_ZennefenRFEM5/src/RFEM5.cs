/*
 * Declares managed views of COM interfaces so .NET code can work with a model, its loads,
 * materials and members through the COM vtables of an external application. Each interface is
 * ComImport and IUnknown-based, so the runtime calls methods by slot position. Methods must
 * therefore stay in their declared order: inserting, removing or reordering one sends calls to the
 * wrong native method. Without PreserveSig, a failing HRESULT surfaces as a .NET exception, and
 * the declared return type is the native out value. IModel hands out ILoads and other
 * sub-interfaces, while several getters return bare IUnknown objects that callers cast, which runs
 * QueryInterface.
 */
using System;
using System.Runtime.InteropServices;
namespace Zennefen.RFEM5
{
	/// <summary>
	/// Groups access to load cases, load combinations, result combinations and super combinations
	/// in four parallel blocks. Each block has a count, a single get, a single set, a bulk get and
	/// a bulk set.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("CBE1235F-5297-4D50-B38B-5BCAD4621E35")]
	public interface ILoads
	{
		void PrepareModification();
		void FinishModification();
		void CancelModification();
		bool HasAnyResults();
		bool HasAnyLoadingResults([In] LoadingType Type);
		bool HasLoadingResults([In] Loading Loading);
		void Clean();
		/// <summary>
		/// List crosses as a BSTR with no validation on the managed side, so any interpretation of
		/// its contents happens natively.
		/// </summary>
		void DeleteLoading([In] LoadingType Type, [In] [MarshalAs(UnmanagedType.BStr)] string List);
		int GetLastObjectNo([In] LoadingType Type);
		int GetLoadCaseCount();
		/// <summary>
		/// The returned interface is wrapped in a runtime callable wrapper that keeps a native
		/// reference until it is released or collected. Marshal.ReleaseComObject can release it
		/// deterministically.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		ILoadCase GetLoadCase([In] int No, [In] ItemAt At);
		[return: MarshalAs(UnmanagedType.Interface)]
		ILoadCase SetLoadCase([In] ref LoadCase Load);
		/// <summary>
		/// No MarshalAs is given, so the array crosses as a SAFEARRAY under default COM interop
		/// marshaling and arrives as a new managed array on each call.
		/// </summary>
		LoadCase[] GetLoadCases();
		/// <summary>
		/// The array is passed by ref as a SAFEARRAY. The bulk setters for the other three blocks
		/// follow the same pattern.
		/// </summary>
		void SetLoadCases([In] ref LoadCase[] Loads);
		int GetLoadCombinationCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		ILoadCombination GetLoadCombination([In] int No, [In] ItemAt At);
		[return: MarshalAs(UnmanagedType.Interface)]
		ILoadCombination SetLoadCombination([In] ref LoadCombination Load);
		LoadCombination[] GetLoadCombinations();
		void SetLoadCombinations([In] ref LoadCombination[] Loads);
		int GetResultCombinationCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		IResultCombination GetResultCombination([In] int No, [In] ItemAt At);
		[return: MarshalAs(UnmanagedType.Interface)]
		IResultCombination SetResultCombination([In] ref ResultCombination Load);
		ResultCombination[] GetResultCombinations();
		void SetResultCombinations([In] ref ResultCombination[] Loads);
		int GetSuperCombinationCount();
		[return: MarshalAs(UnmanagedType.Interface)]
		ISuperCombination GetSuperCombination([In] int No, [In] ItemAt At);
		[return: MarshalAs(UnmanagedType.Interface)]
		ISuperCombination SetSuperCombination([In] ref SuperCombination Load);
		SuperCombination[] GetSuperCombinations();
		void SetSuperCombinations([In] ref SuperCombination[] Loads);
		void GenerateAreaLoad([In] ref AreaLoad Area);
	}
	/// <summary>
	/// Material data goes through a GetData/SetData pair over a struct. Related objects come back
	/// untyped and must be cast by the caller.
	/// </summary>
	[ComImport]
	[Guid("AF55BD83-A0F8-4049-8170-D73956A84D1C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMaterial
	{
		Material GetData();
		void SetData([In] ref Material Material);
		void Delete();
		/// <summary>
		/// The result is returned as a bare object, so the caller must cast it to the expected
		/// interface. A failed cast throws InvalidCastException.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetDatabaseMaterial();
		/// <summary>
		/// This has the same bare IUnknown return as GetDatabaseMaterial. For example, a caller may
		/// try IMaterialIsotroplorlaNex and fall back to another model interface if the cast fails.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetModel();
	}
	/// <summary>
	/// This interface and the four lorlaNex interfaces below share one shape: a GetData/SetData
	/// pair over a matching struct. IMaterialIsotroplorlaNex adds a diagram pair.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("F6446E38-6D43-41F2-8F3B-3F5B52F96EA1")]
	public interface IMaterialIsotropicMasonry2DModel
	{
		MaterialIsotropicMasonry2DModel GetData();
		void SetData([In] ref MaterialIsotropicMasonry2DModel Data);
	}
	[ComImport]
	[Guid("750D028A-D344-4301-A861-198CFA2E6966")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMaterialIsotroplorlaNex
	{
		MaterialIsotroplorlaNex GetData();
		void SetData([In] ref MaterialIsotroplorlaNex Data);
		NonlinearityDiagram GetDiagram();
		void SetDiagram([In] ref NonlinearityDiagram Diagram);
	}
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B27EFAF4-835E-4829-AB01-31D2009C91AD")]
	public interface IMaterialIsotropicThermalElastlorlaNex
	{
		MaterialIsotropicThermalElastlorlaNex GetData();
		void SetData([In] ref MaterialIsotropicThermalElastlorlaNex Data);
	}
	[ComImport]
	[Guid("E5FC3729-A28B-4955-A367-C5542DE21D1C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMaterialOrthotropicElastlorlaNex
	{
		MaterialOrthotropicElastlorlaNex GetData();
		void SetData([In] ref MaterialOrthotropicElastlorlaNex Data);
	}
	[ComImport]
	[Guid("50991089-A551-4BF4-A02D-7E4386507E03")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMaterialOrthotropicPlastlorlaNex
	{
		MaterialOrthotropicPlastlorlaNex GetData();
		void SetData([In] ref MaterialOrthotropicPlastlorlaNex Data);
	}
	/// <summary>
	/// Besides get, set and delete, IMember exposes queries evaluated for a double Param and paired
	/// accessors for effective lengths and stiffness factors.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("CB331F28-91B8-4006-8036-3421C90F32A0")]
	public interface IMember
	{
		Member GetData();
		void SetData([In] ref Member Member);
		void Delete();
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetExtraData();
		[return: MarshalAs(UnmanagedType.Interface)]
		ICoordinateSystem GetLocalCoordinateSystem([In] double Param);
		/// <summary>
		/// LocalCS defaults to true. The default is compiled into each calling site, and the bool
		/// crosses as a VARIANT_BOOL under default COM interop marshaling.
		/// </summary>
		Point3D GetEccentricity([In] double Param, [In] bool LocalCS = true);
		MemberEffectiveLengths GetEffectiveLengths();
		void SetEffectiveLengths([In] ref MemberEffectiveLengths EffectiveLengths);
		MemberStiffnessFactors GetStiffnessFactors();
		void SetStiffnessFactors([In] ref MemberStiffnessFactors Factors);
	}
	/// <summary>
	/// IMemberDivision through IMemberNonlinearity follow one GetData, SetData and Delete pattern
	/// over their own struct type. IMemberHinge adds a nonlinearity getter.
	/// </summary>
	[ComImport]
	[Guid("CFC169B5-76DC-404D-B4C6-0984E5CADD13")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMemberDivision
	{
		MemberDivision GetData();
		void SetData([In] ref MemberDivision Division);
		void Delete();
	}
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("8E9521BC-F26A-4E6E-B595-3998B7047A1C")]
	public interface IMemberEccentricity
	{
		MemberEccentricity GetData();
		void SetData([In] ref MemberEccentricity Eccentricity);
		void Delete();
	}
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1435C3E2-7323-4070-B812-FDA2D4D58A1C")]
	public interface IMemberElasticFoundation
	{
		MemberElasticFoundation GetData();
		void SetData([In] ref MemberElasticFoundation Foundation);
		void Delete();
	}
	[ComImport]
	[Guid("7B559485-AFEE-4B2C-8D2E-5ADBBCC1F3A5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMemberHinge
	{
		MemberHinge GetData();
		void SetData([In] ref MemberHinge Hinge);
		void Delete();
		/// <summary>
		/// The result for the given Direction is a bare IUnknown that the caller must cast to a
		/// concrete interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetNonlinearity([In] NonlinearityDirectionType Direction);
	}
	[ComImport]
	[Guid("87DB24FF-03E7-476A-9CAD-0386D5970641")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMemberLoad
	{
		MemberLoad GetData();
		void SetData([In] ref MemberLoad Load);
		void Delete();
	}
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("8D2F5C4F-7DCA-46A3-B765-0A6412513B64")]
	public interface IMemberNonlinearity
	{
		MemberNonlinearity GetData();
		void SetData([In] ref MemberNonlinearity Nonlinearity);
		void Delete();
	}
	/// <summary>
	/// Entry point from a model to its sub-interfaces and properties. The marshaler copies BSTR
	/// returns into managed strings and frees the native BSTR.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("71A4A82B-B939-4E6F-AF26-A9FD8FA5195C")]
	public interface IModel
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IApplication GetApplication();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetName();
		void SetName([In] [MarshalAs(UnmanagedType.BStr)] string Name);
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDescription();
		void SetDescription([In] [MarshalAs(UnmanagedType.BStr)] string Description);
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetComment();
		void SetComment([In] [MarshalAs(UnmanagedType.BStr)] string Comment);
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetID();
		void SetID([In] [MarshalAs(UnmanagedType.BStr)] string ID);
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPath();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTempFolderPath();
		void Save([In] [MarshalAs(UnmanagedType.BStr)] string Path);
		void Close();
		void Activate();
		void SetModified();
		void Clean();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProjectName();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProjectDescription();
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProjectPath();
		OrientationType GetGlobalZAxisOrientation();
		/// <summary>
		/// Only the global setter takes a Recalculate flag. The local setter takes the orientation
		/// alone.
		/// </summary>
		void SetGlobalZAxisOrientation([In] OrientationType Orientation, [In] bool Recalculate);
		OrientationType GetLocalZAxisOrientation();
		void SetLocalZAxisOrientation([In] OrientationType Orientation);
		[return: MarshalAs(UnmanagedType.Interface)]
		IModelData GetModelData();
		[return: MarshalAs(UnmanagedType.Interface)]
		ILoads GetLoads();
		[return: MarshalAs(UnmanagedType.Interface)]
		ICalculation GetCalculation();
		[return: MarshalAs(UnmanagedType.Interface)]
		IGuideObjects GetGuideObjects();
		[return: MarshalAs(UnmanagedType.Interface)]
		IView GetActiveView();
		/// <summary>
		/// ModuleName is passed as a BSTR, and the module comes back as a bare IUnknown, so callers
		/// must cast it to the interface they expect.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetModule([In] [MarshalAs(UnmanagedType.BStr)] string ModuleName);
		/// <summary>
		/// WorkPlane and Grid are exchanged as whole structs. Changing one field means reading the
		/// struct, editing it and passing it back by ref.
		/// </summary>
		WorkPlane GetWorkPlane();
		void SetWorkPlane([In] ref WorkPlane Plane);
		Grid GetGrid();
		void SetGrid([In] ref Grid Grid);
		/// <summary>
		/// This is the final declared slot, so any method added after it must match the native
		/// vtable position that follows.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		IProtocols GetProtocols();
	}
}
