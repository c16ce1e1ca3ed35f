/*
 * Declares the managed view of a group of COM dual interfaces for piles, points, point loads, load
 * property sets and named properties, so .NET code can call an unmanaged component through runtime
 * callable wrappers. No member has a body. The runtime sends each call to the COM object, either
 * through its vtable slot or through IDispatch with the listed DispId. Collection interfaces hand
 * out item interfaces: IPiles returns IPile, and IPointLoadSets returns IPointLoadSet, which
 * refers to an IPointLoadPropertySet by an integer UID. The runtime maps members to vtable slots
 * in declaration order, so members must keep their order and each GUID must stay the one the
 * component answers to.
 */
namespace SelteDex
{
    /// <summary>
    /// Collection of piles, reachable by position or by UID. The GUID is the interface identifier
    /// used in QueryInterface when a COM object is cast to this type, and a mismatch makes the cast
    /// throw InvalidCastException. There is no InterfaceTypeAttribute, so a ComImport interface is
    /// treated as dual and its first member takes the slot after the three IUnknown and four
    /// IDispatch methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CBE5D075-D360-4566-8AE6-80CB182F52D5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPiles
    {
        /// <summary>
        /// Number of items held. PreserveSig is not set, so the runtime turns a failing HRESULT
        /// from the component into an exception, and the int here is the method's retval rather
        /// than a status code. The same holds for every int-returning method in these interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        /// <summary>
        /// Looks up by position in the collection, whereas Get below takes a UID. The returned
        /// interface pointer is wrapped in a runtime callable wrapper, and a null pointer comes
        /// back as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPile GetAt([System.Runtime.InteropServices.In()] int lIndex);
        /// <summary>
        /// Looks up by the pile's UID rather than its position. Marshaling is the same as in GetAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPile Get([System.Runtime.InteropServices.In()] int lUID);
        /// <summary>
        /// Creates a pile from a name and four doubles, in the order diameter, compression, tension
        /// and shear capacity. All four are doubles, so swapped arguments still compile. The name
        /// is marshaled as a BSTR that the runtime allocates for the call and frees after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPile Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] double dDiameter, [System.Runtime.InteropServices.In()] double dCompressionCap, [System.Runtime.InteropServices.In()] double dTensionCap, [System.Runtime.InteropServices.In()] double dShearCap);
        /// <summary>
        /// Removes by UID, not by position. The meaning of the returned int is defined by the
        /// component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Delete([System.Runtime.InteropServices.In()] int lUID);
    }

    /// <summary>
    /// A single point whose coordinate is read as an SCoordinate struct and written either as a
    /// struct or as three separate doubles.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B4E94BC0-2DBD-4FDD-BAF2-DD063763BC62")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPoint
    {
        /// <summary>
        /// The struct is passed by reference in both directions. The caller's current value is sent
        /// in, and the component's value is copied back into the same variable on return, so the
        /// variable must be initialized first. IPointLoad.GetCoordinate uses out instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCoordinate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref SelteDex.SCoordinate pPoint);
        /// <summary>
        /// Takes the struct by value, so the component receives a copy of the caller's coordinate,
        /// and later changes to the caller's variable have no effect on the point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int SetCoordinate([System.Runtime.InteropServices.In()] SelteDex.SCoordinate Point);
        /// <summary>
        /// Sets the coordinate from three separate values instead of a struct. Unlike SetCoordinate
        /// it returns void, so there is no int result to read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetCoordinate2([System.Runtime.InteropServices.In()] double dX, [System.Runtime.InteropServices.In()] double dY, [System.Runtime.InteropServices.In()] double dZ);
    }

    /// <summary>
    /// Read-only view of a load at a location. The location comes from GetCoordinate, and three
    /// forces and three moments come from get-only properties, so nothing declared here changes the
    /// load.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2471DAE3-15C6-4CD4-9831-2A89B54E6675")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPointLoad
    {
        /// <summary>
        /// Uses out, so no value is sent in and the struct is filled by the component on return.
        /// The caller does not need to initialize it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCoordinate([System.Runtime.InteropServices.Out()] out SelteDex.SCoordinate pLocation);
        /// <summary>
        /// The property and its getter carry the same DispId, so IDispatch callers reach it with
        /// that id and a property-get invoke flag. Vtable callers reach it through the getter's own
        /// slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        double dFx { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(2)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        double dFy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(3)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        double dFz { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(4)] get; }
        /// <summary>
        /// The moment components follow the forces in declaration order, which fixes their vtable
        /// slots after dFz.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        double dMxx { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(5)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        double dMyy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(6)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        double dMzz { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(7)] get; }
    }

    /// <summary>
    /// A labelled set of load values that point load sets refer to through lUID. Every value except
    /// lUID can be both read and written.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6C9B5AC2-A3ED-4B95-A9B0-1984AF32E75B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPointLoadPropertySet
    {
        /// <summary>
        /// The label travels as a BSTR both ways. The getter's BSTR is copied into a managed string
        /// and freed by the marshaler, and the setter's string is converted to a BSTR for the call
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string strLabel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(1)][param: System.Runtime.InteropServices.In()][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// The getter and setter share DispId 2. Through IDispatch they differ only by invoke kind,
        /// while through the vtable each accessor has a slot of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        double dDeadLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(2)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(2)][param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        double dLiveLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(3)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(3)][param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        double dConstDeadLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(4)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(4)][param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        double dConstLiveLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(5)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(5)][param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// Typed as ELoadCaseType, an enum, which is marshaled as its underlying integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        SelteDex.ELoadCaseType eLiveLoadType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(6)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(6)][param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// Read-only, so this identifier cannot be changed from managed code. Get and Delete on
        /// IPointLoadPropertySets take an lUID argument of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int lUID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(7)] get; }
        /// <summary>
        /// Partition load and mass dead load come after lUID in slot order. New members can only be
        /// appended after dMassDeadLoad without shifting the slots of the existing ones.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        double dPartitionLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(8)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(8)][param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        double dMassDeadLoad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(9)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(9)][param: System.Runtime.InteropServices.In()] set; }
    }

    /// <summary>
    /// Collection of load property sets. Here Get comes before GetAt, the reverse of IPiles, so the
    /// DispIds and slot order differ between collections, and each must match its own interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A2553C69-A54D-4F76-8C6E-7F2A10E22A6C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPointLoadPropertySets
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        /// <summary>
        /// Looks up by the set's lUID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoadPropertySet Get([System.Runtime.InteropServices.In()] int lUID);
        /// <summary>
        /// Looks up by position in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoadPropertySet GetAt([System.Runtime.InteropServices.In()] int lIndex);
        /// <summary>
        /// Removes by UID. The meaning of the returned int is defined by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Delete([System.Runtime.InteropServices.In()] int lUID);
        /// <summary>
        /// Creates a set from a label only. The load values are then assigned through the setters
        /// of the returned IPointLoadPropertySet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoadPropertySet Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLabel);
    }

    /// <summary>
    /// Places one property set at a coordinate. lPropertySetUID links it to an
    /// IPointLoadPropertySet, and SCoordinate gives its location.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AAA308E0-146C-42AF-9877-C992E2C6B210")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPointLoadSet
    {
        /// <summary>
        /// Writable, so a load set can be pointed at a different property set after it is created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int lPropertySetUID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(1)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(1)][param: System.Runtime.InteropServices.In()] set; }
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int lUID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(2)] get; }
        /// <summary>
        /// The getter returns a copy of the struct, so changing a field of the result leaves the
        /// set unchanged. To change one field, read the struct into a variable, change the field,
        /// then assign the whole struct back. C# rejects direct assignment to a field of the
        /// property's result for this reason.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        SelteDex.SCoordinate SCoordinate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(3)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(3)][param: System.Runtime.InteropServices.In()] set; }
    }

    /// <summary>
    /// Collection of load sets. It has the same shape as IPointLoadPropertySets, with Get before
    /// GetAt and Delete before Add.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90D125F8-DEA8-483D-B311-4CD9699B800A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPointLoadSets
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        /// <summary>
        /// Looks up by the load set's lUID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoadSet Get([System.Runtime.InteropServices.In()] int lUID);
        /// <summary>
        /// Looks up by position in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoadSet GetAt([System.Runtime.InteropServices.In()] int lIndex);
        /// <summary>
        /// Removes by UID. The returned int's meaning is defined by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Delete([System.Runtime.InteropServices.In()] int lUID);
        /// <summary>
        /// Takes a property set id and only X and Y. The created set's third coordinate is
        /// therefore decided by the component, and it can be set afterwards through SCoordinate on
        /// the returned IPointLoadSet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoadSet Add([System.Runtime.InteropServices.In()] int lPropSetID, [System.Runtime.InteropServices.In()] double dX, [System.Runtime.InteropServices.In()] double dY);
    }

    /// <summary>
    /// Read-only collection: only the count and positional access are declared, with no Add, Delete
    /// or lookup by UID. Loads cannot be created or removed through this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7BC0870B-5060-4854-B368-DFD55153F6E8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPointLoads
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPointLoad GetAt([System.Runtime.InteropServices.In()] int lIndex);
    }

    /// <summary>
    /// Ordered list of points in which position matters. Points are added without an index or
    /// inserted at one, and removal is by index rather than by UID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3A76E53A-527C-4350-8256-A77BAEE868AF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPoints
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        /// <summary>
        /// Looks up by position. This collection exposes no lookup by UID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPoint GetAt([System.Runtime.InteropServices.In()] int lIndex);
        /// <summary>
        /// Takes a whole SCoordinate and no index. Add2 below takes three doubles instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPoint Add([System.Runtime.InteropServices.In()] SelteDex.SCoordinate Point);
        /// <summary>
        /// Takes the position first and the coordinate second. InsertAt2 is the three-double form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPoint InsertAt([System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.In()] SelteDex.SCoordinate Point);
        /// <summary>
        /// Unlike the Delete methods of the other collections, this one takes a position, not a
        /// UID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Delete([System.Runtime.InteropServices.In()] int lIndex);
        /// <summary>
        /// Coordinate-as-doubles form of Add. It and InsertAt2 are declared after Delete, so their
        /// DispIds are 6 and 7 rather than following the struct versions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPoint Add2([System.Runtime.InteropServices.In()] double dX, [System.Runtime.InteropServices.In()] double dY, [System.Runtime.InteropServices.In()] double dZ);
        /// <summary>
        /// Takes the position first, then the three coordinate values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPoint InsertAt2([System.Runtime.InteropServices.In()] int lIndex, [System.Runtime.InteropServices.In()] double dX, [System.Runtime.InteropServices.In()] double dY, [System.Runtime.InteropServices.In()] double dZ);
    }

    /// <summary>
    /// Collection of named properties, looked up by position or by name string. It has no Add or
    /// Delete.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ADE05630-C88B-4279-B925-15789314305A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IProperties
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetCount();
        /// <summary>
        /// Looks up by position in the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IProperty GetAt([System.Runtime.InteropServices.In()] int lIndex);
        /// <summary>
        /// Looks up by name, which is sent as a BSTR. Matching rules such as case sensitivity are
        /// decided by the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IProperty Get([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPropName);
    }

    /// <summary>
    /// One property whose value is held by the component and read or written through one accessor
    /// per kind: double, long, bool and string. eType reports the field type, which tells the
    /// caller which accessor pair fits the stored value.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("67A17001-5D23-4C97-B24B-ACEE6D91D0A5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IProperty
    {
        /// <summary>
        /// The name is both readable and writable, passed as a BSTR in each direction.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string strPropName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(1)][param: System.Runtime.InteropServices.In()][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Each getter returns the value through an out parameter. The COM method therefore has two
        /// outputs, the value and the int retval, in addition to its HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int GetValueAsDouble([System.Runtime.InteropServices.Out()] out double pdValue);
        /// <summary>
        /// A long value arrives as a 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetValueAsLong([System.Runtime.InteropServices.Out()] out int plValue);
        /// <summary>
        /// The boolean comes back as an int rather than a C# bool, so the caller interprets the int
        /// itself. SetValueAsBool takes an int in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int GetValueAsBool([System.Runtime.InteropServices.Out()] out int pbValue);
        /// <summary>
        /// The string is an out BSTR. The marshaler copies it into a managed string and frees the
        /// BSTR, so the caller holds no unmanaged memory afterward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int GetValueAsString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pstrValue);
        /// <summary>
        /// Get-only, so the field type cannot be changed through this interface. ComAliasName
        /// records the type library alias of the enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.EDBFieldType")]
        SelteDex.EDBFieldType eType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(6)][return: System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.EDBFieldType")] get; }
        /// <summary>
        /// The setters follow eType in slot order and repeat the getters' order of kinds: double,
        /// long, bool, string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int SetValueAsDouble([System.Runtime.InteropServices.In()] double dValue);
        /// <summary>
        /// Takes the value as a 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int SetValueAsLong([System.Runtime.InteropServices.In()] int lValue);
        /// <summary>
        /// The boolean is passed as an int, matching GetValueAsBool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int SetValueAsBool([System.Runtime.InteropServices.In()] int bValue);
        /// <summary>
        /// The value is converted to a BSTR for the call only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int SetValueAsString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strValue);
    }

    /// <summary>
    /// Describes a property by name, description and type, with a default value that is read and
    /// written per kind, using the same four kinds as IProperty's accessors.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2393BB26-D318-41E6-AF52-1592E9F36475")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IPropertyDefinition
    {
        /// <summary>
        /// Each default getter returns its value through an out parameter, like IProperty's value
        /// getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetDefaultAsDouble([System.Runtime.InteropServices.Out()] out double pdDefault);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int GetDefaultAsLong([System.Runtime.InteropServices.Out()] out int plDefault);
        /// <summary>
        /// The default boolean is an int, as in IProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetDefaultAsBool([System.Runtime.InteropServices.Out()] out int pbDefault);
        /// <summary>
        /// The default string comes back as a BSTR that the marshaler copies into a managed string
        /// and frees.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int GetDefaultAsString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pstrDefault);
        /// <summary>
        /// The default setters repeat the getters' order of kinds: double, long, bool, string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int SetDefaultAsDouble([System.Runtime.InteropServices.In()] double dDefault);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int SetDefaultAsLong([System.Runtime.InteropServices.In()] int lDefault);
        /// <summary>
        /// Takes the default boolean as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int SetDefaultAsBool([System.Runtime.InteropServices.In()] int bDefault);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int SetDefaultAsString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDefault);
        /// <summary>
        /// Here the name and description come after the default accessors, whereas in IProperty the
        /// name comes first. The name's DispId is 9 here and 1 there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string strPropName { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(9)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(9)][param: System.Runtime.InteropServices.In()][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Readable and writable text, passed as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string strPropDescription { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(10)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(10)][param: System.Runtime.InteropServices.In()][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// The last member and get-only, so the type is fixed through this interface. ComAliasName
        /// ties it to the same enum alias as IProperty.eType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.EDBFieldType")]
        SelteDex.EDBFieldType eType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispIdAttribute(11)][return: System.Runtime.InteropServices.ComAliasNameAttribute("SelteDex.EDBFieldType")] get; }
    }
}
