/*
 * Declares the managed view of a COM interface for one load case. Through it a caller reads and
 * writes the case's own data, analysis parameters and incremental loading settings, and thirteen
 * kinds of load objects, from nodal loads to imperfections. Every load kind gets the same five
 * members: a count, a lookup of one item by number, a set of one item that returns an interface,
 * and a get and a set of the whole array. Because the interface is not PreserveSig, each declared
 * return value travels in a hidden retval slot, and a failing HRESULT reaches the caller as a
 * COMException.
 */
namespace Zennefen.RFEM5
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;


  /// <summary>
  /// The Guid is the interface ID that a cast from a COM object asks for. If it differs from the ID
  /// the native object implements, the cast to ILoadCase fails with an InvalidCastException. With
  /// InterfaceIsIUnknown, calls go by vtable slot, so the members must stay in exactly this order.
  /// Adding, removing or moving one shifts every later call onto the wrong native method.
  /// </summary>
  [Guid("8BE06E1C-DA5E-4C02-983D-890EBB04EF78")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface ILoadCase
  {
    /// <summary>
    /// InternalCall, repeated on every member, marks that there is no managed body; the runtime
    /// forwards the call to the COM object behind the wrapper.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void PrepareModification();

    /// <summary>
    /// CheckDuplicity is a C# optional parameter, so the default true is compiled into each call
    /// site and the native side always receives an explicit bool.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void FinishModification([In] bool CheckDuplicity = true);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void CancelModification();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void IgnoreErrors([In] bool Ignore);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void EnableSelections([In] bool Enable);

    /// <summary>
    /// Type chooses the load-object family, and List is marshaled as a BSTR that is allocated for
    /// the call and freed after it. How the text is parsed is decided on the native side.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SelectObjects([In] LoadObjectType Type, [In, MarshalAs(UnmanagedType.BStr)] string List);

    /// <summary>
    /// The result is asked for one LoadObjectType at a time.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetLastObjectNo([In] LoadObjectType Type);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void Clean();

    /// <summary>
    /// Takes the same pair of a LoadObjectType and a BSTR list as SelectObjects.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void DeleteObjects([In] LoadObjectType Type, [In, MarshalAs(UnmanagedType.BStr)] string List);

    /// <summary>
    /// No and At locate the object in the same way as the single-item Get members below, and ID
    /// travels as a BSTR.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetObjectID([In] LoadObjectType Type, [In] int No, [In] ItemAt At, [In, MarshalAs(UnmanagedType.BStr)] string ID);

    /// <summary>
    /// Has two outputs. The bool comes back through the hidden retval slot, and the ErrorInfo value
    /// is copied into the out argument when the call returns.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    bool PlausibilityCheck(out ErrorInfo Error);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    bool HasResults();

    /// <summary>
    /// GetData and SetData form a read-and-write pair for the case's own settings. SetData takes
    /// its argument by ref only for marshaling, and [In] limits that marshaling to the inward
    /// direction.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    LoadCase GetData();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetData([In] ref LoadCase LCase);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void Delete();

    /// <summary>
    /// Same get and set shape as GetData and SetData, applied to the analysis parameters.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    AnalysisParameters GetAnalysisParameters();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetAnalysisParameters([In] ref AnalysisParameters Analysis);

    /// <summary>
    /// A third get and set pair with the same shape, for the incremental loading settings.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    IncrementallyIncreasingLoading GetIncrementallyIncreasingLoading();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetIncrementallyIncreasingLoading([In] ref IncrementallyIncreasingLoading Loading);

    /// <summary>
    /// Nodal loads open the repeated block. Each group has a count, a Get by No and At, a Set that
    /// returns an interface, and array Get and Set, always in that order, so each group takes five
    /// consecutive vtable slots.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetNodalLoadCount();

    /// <summary>
    /// The return is marshaled as a COM interface, so the caller gets a runtime callable wrapper
    /// for one load rather than a copy of its data. No is always given together with an ItemAt
    /// value.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    INodalLoad GetNodalLoad([In] int No, [In] ItemAt At);

    /// <summary>
    /// The load goes in by ref under [In], and an INodalLoad wrapper comes back, so further calls
    /// can go straight to that single object.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    INodalLoad SetNodalLoad([In] ref NodalLoad Load);

    /// <summary>
    /// With no MarshalAs, the array uses the default COM marshaling as a SAFEARRAY, and each call
    /// builds a new managed array.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    NodalLoad[] GetNodalLoads();

    /// <summary>
    /// The SAFEARRAY is passed by ref; [In] marks it as input only, so the caller's array reference
    /// is not replaced.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetNodalLoads([In] ref NodalLoad[] Loads);

    /// <summary>
    /// Member loads repeat the nodal pattern: count, single Get, single Set returning IMemberLoad,
    /// then the array pair.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetMemberLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IMemberLoad GetMemberLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IMemberLoad SetMemberLoad([In] ref MemberLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    MemberLoad[] GetMemberLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetMemberLoads([In] ref MemberLoad[] Loads);

    /// <summary>
    /// Line loads follow the same five-member shape, with ILineLoad as the single-item interface.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetLineLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ILineLoad GetLineLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ILineLoad SetLineLoad([In] ref LineLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    LineLoad[] GetLineLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetLineLoads([In] ref LineLoad[] Loads);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetSurfaceLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISurfaceLoad GetSurfaceLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISurfaceLoad SetSurfaceLoad([In] ref SurfaceLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    SurfaceLoad[] GetSurfaceLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetSurfaceLoads([In] ref SurfaceLoad[] Loads);

    /// <summary>
    /// Solid loads follow the same shape; surface loads just above use ISurfaceLoad in the same
    /// places.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetSolidLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISolidLoad GetSolidLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISolidLoad SetSolidLoad([In] ref SolidLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    SolidLoad[] GetSolidLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetSolidLoads([In] ref SolidLoad[] Loads);

    /// <summary>
    /// The free-load groups begin here: concentrated, line, rectangular, circular and polygon, each
    /// in the same five-member shape.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetFreeConcentratedLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeConcentratedLoad GetFreeConcentratedLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeConcentratedLoad SetFreeConcentratedLoad([In] ref FreeConcentratedLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    FreeConcentratedLoad[] GetFreeConcentratedLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetFreeConcentratedLoads([In] ref FreeConcentratedLoad[] Loads);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetFreeLineLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeLineLoad GetFreeLineLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeLineLoad SetFreeLineLoad([In] ref FreeLineLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    FreeLineLoad[] GetFreeLineLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetFreeLineLoads([In] ref FreeLineLoad[] Loads);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetFreeRectangularLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeRectangularLoad GetFreeRectangularLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeRectangularLoad SetFreeRectangularLoad([In] ref FreeRectangularLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    FreeRectangularLoad[] GetFreeRectangularLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetFreeRectangularLoads([In] ref FreeRectangularLoad[] Loads);

    /// <summary>
    /// Circular loads follow the same shape, with IFreeCircularLoad as the single-item interface.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetFreeCircularLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeCircularLoad GetFreeCircularLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreeCircularLoad SetFreeCircularLoad([In] ref FreeCircularLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    FreeCircularLoad[] GetFreeCircularLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetFreeCircularLoads([In] ref FreeCircularLoad[] Loads);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetFreePolygonLoadCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreePolygonLoad GetFreePolygonLoad([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IFreePolygonLoad SetFreePolygonLoad([In] ref FreePolygonLoad Load);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    FreePolygonLoad[] GetFreePolygonLoads();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetFreePolygonLoads([In] ref FreePolygonLoad[] Loads);

    /// <summary>
    /// Imposed nodal deformations keep the five-member shape, but their parameters are named
    /// Deformation and Deformations rather than Load and Loads.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetImposedNodalDeformationCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IImposedNodalDeformation GetImposedNodalDeformation([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IImposedNodalDeformation SetImposedNodalDeformation([In] ref ImposedNodalDeformation Deformation);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    ImposedNodalDeformation[] GetImposedNodalDeformations();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetImposedNodalDeformations([In] ref ImposedNodalDeformation[] Deformations);

    /// <summary>
    /// Imposed line displacements follow the same shape, with Displacement and Displacements as
    /// parameter names.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetImposedLineDisplacementCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IImposedLineDisplacement GetImposedLineDisplacement([In] int No, [In] ItemAt At);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IImposedLineDisplacement SetImposedLineDisplacement([In] ref ImposedLineDisplacement Displacement);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    ImposedLineDisplacement[] GetImposedLineDisplacements();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetImposedLineDisplacements([In] ref ImposedLineDisplacement[] Displacements);

    /// <summary>
    /// Imperfections close the block and occupy the last five vtable slots of the interface.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    int GetImperfectionCount();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IImperfection GetImperfection([In] int No, [In] ItemAt At);

    /// <summary>
    /// The parameter shares its name with the Imperfection type; C# resolves each use from its
    /// context.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IImperfection SetImperfection([In] ref Imperfection Imperfection);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    Imperfection[] GetImperfections();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetImperfections([In] ref Imperfection[] Imperfections);

  }
}
