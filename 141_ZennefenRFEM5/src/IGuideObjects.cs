/*
 * Declares the COM interface for a model's guide objects: several kinds of dimension, comments,
 * user coordinate systems and guidelines. Each group follows one pattern: a count, one item
 * fetched by number and ItemAt as its own interface, a setter that takes one data struct and
 * returns that item's interface, and bulk array get and set. Returned interfaces such as
 * IGuideline or IHeightDimension then offer GetData, SetData and Delete for that item. Nothing on
 * the managed side enforces any order among the modification calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// ComImport with InterfaceIsIUnknown makes the runtime call each member through a vtable slot.
  /// The slots follow declaration order after the three IUnknown slots, so inserting, removing or
  /// reordering a member sends every later call to the wrong native function. The Guid must match
  /// the interface the native object answers for.
  /// </summary>
  [ComImport, Guid("D79C119A-07EB-4B32-8A22-5D7B00120F98"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IGuideObjects
  {
    /// <summary>
    /// None of the three modification calls has arguments or a result. Because members of an
    /// imported interface default to not preserving the signature, a failing HRESULT reaches the
    /// caller as an exception rather than a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PrepareModification();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void FinishModification();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CancelModification();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Clean();
    /// <summary>
    /// The object list is a single string marshaled as a BSTR. The managed caller passes an
    /// ordinary string, and interop handles the native allocation for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeleteObjects([In] GuideObjectType Type, [In, MarshalAs(UnmanagedType.BStr)] string List);
    /// <summary>
    /// Selects one object by the same No and At pair that the single-item getters use, and sends
    /// the new ID as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetObjectID([In] GuideObjectType Type, [In] int No, [In] ItemAt At, [In, MarshalAs(UnmanagedType.BStr)] string ID);
    // Dimensions
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetDimensionCount();
    /// <summary>
    /// Returns the generic IDimension whatever the dimension's kind, whereas the getters below are
    /// each tied to one kind.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDimension GetDimension([In] int No, ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    Dimension[] GetDimensions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetLinearDimensionCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ILinearDimension GetLinearDimension([In] int No, [In] ItemAt At);
    /// <summary>
    /// The struct is passed by reference but marked In only. Any change the native side makes to it
    /// is not copied back, so the stored state has to be read through the returned interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ILinearDimension SetLinearDimension([In] ref LinearDimension Dimension);
    /// <summary>
    /// The returned array is marshaled into a new managed array. Editing its elements changes
    /// nothing in the model until the array is sent through the matching bulk setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    LinearDimension[] GetLinearDimensions();
    /// <summary>
    /// The array goes by reference and is marked In, so it is marshaled to the native side and no
    /// native change is written back into the caller's array.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetLinearDimensions([In] ref LinearDimension[] Dimensions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetArcLengthDimensionCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IArcLengthDimension GetArcLengthDimension([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IArcLengthDimension SetArcLengthDimension([In] ref ArcLengthDimension Dimension);
    [MethodImpl(MethodImplOptions.InternalCall)]
    ArcLengthDimension[] GetArcLengthDimensions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetArcLengthDimensions([In] ref ArcLengthDimension[] Dimensions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetAngularDimensionCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IAngularDimension GetAngularDimension([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IAngularDimension SetAngularDimension([In] ref AngularDimension Dimension);
    [MethodImpl(MethodImplOptions.InternalCall)]
    AngularDimension[] GetAngularDimensions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetAngularDimensions([In] ref AngularDimension[] Dimensions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetRadialDimensionCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRadialDimension GetRadialDimension([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRadialDimension SetRadialDimension([In] ref RadialDimension Dimension);
    [MethodImpl(MethodImplOptions.InternalCall)]
    RadialDimension[] GetRadialDimensions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetRadialDimensions([In] ref RadialDimension[] Dimensions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetSlopeDimensionCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISlopeDimension GetSlopeDimension([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ISlopeDimension SetSlopeDimension([In] ref SlopeDimension Dimension);
    [MethodImpl(MethodImplOptions.InternalCall)]
    SlopeDimension[] GetSlopeDimensions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetSlopeDimensions([In] ref SlopeDimension[] Dimensions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetHeightDimensionCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHeightDimension GetHeightDimension([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IHeightDimension SetHeightDimension([In] ref HeightDimension Dimension);
    [MethodImpl(MethodImplOptions.InternalCall)]
    HeightDimension[] GetHeightDimensions();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetHeightDimensions([In] ref HeightDimension[] Dimensions);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetDimensionOptions([In] ref DimensionOptions Options);
    [MethodImpl(MethodImplOptions.InternalCall)]
    DimensionOptions SetDimensionOptions();
    // Comments
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetCommentCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IComment GetComment([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IComment SetComment([In] ref Comment Comment);
    [MethodImpl(MethodImplOptions.InternalCall)]
    Comment[] GetComments();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetComments([In] ref Comment[] Comments);
    // User Coordinate Systems
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetCoordinateSystemCount();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IUserCoordinateSystem GetCoordinateSystem([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IUserCoordinateSystem SetCoordinateSystem([In] ref UserCoordinateSystem UserCS);
    [MethodImpl(MethodImplOptions.InternalCall)]
    UserCoordinateSystem[] GetCoordinateSystems();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetCoordinateSystems([In] ref UserCoordinateSystem[] UserCSs);
    /// <summary>
    /// Returns only a number, while the setter below selects a system by both number and ItemAt.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetActiveCoordinateSystem();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetActiveCoordinateSystem([In] int No, [In] ItemAt At);
    // Guidelines
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetGuidelineCount();
    /// <summary>
    /// The returned IGuideline has its own GetData, SetData and Delete. One guideline can therefore
    /// be changed or removed without rewriting the whole array through SetGuidelines.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IGuideline GetGuideline([In] int No, [In] ItemAt At);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IGuideline SetGuideline([In] ref Guideline Guideline);
    [MethodImpl(MethodImplOptions.InternalCall)]
    Guideline[] GetGuidelines();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetGuidelines([In] ref Guideline[] Guidelines);
  }
}
