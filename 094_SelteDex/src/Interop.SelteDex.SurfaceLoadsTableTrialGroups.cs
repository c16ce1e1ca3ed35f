#pragma warning disable CS1591

namespace SelteDex
{
    /// <summary>
    /// The GUID must equal the interface's IID in the type library, because the wrapper uses it in
    /// QueryInterface. With no InterfaceType attribute the interface is treated as dual, so
    /// early-bound calls go through the vtable in declaration order. Reordering, inserting or
    /// removing members here would send calls to the wrong slots.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("29F188BC-0105-4D51-8D90-64A23EEB7441")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ISurfaceLoadPropertySet
    {
        
        /// <summary>
        /// Read-only through this interface; there is no setter, so the UID can only be read.
        /// DispId 1 is the member ID used for late-bound IDispatch calls, and it is repeated on the
        /// accessor so both paths agree.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int lUID
        {
            // InternalCall tells the runtime to supply the body, which forwards to the COM object;
            // this form is the same for every accessor and method below.
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike lUID, the label can be both read and written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        string strLabel
        {
            // The server returns a BSTR, and the marshaler copies it into a managed string and
            // frees the native one.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In marks the value as input only, so nothing the server does to the passed BSTR is
            // copied back to the caller's string.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Doubles are blittable, so no MarshalAs is needed; the 8-byte value passes as is in both
        /// directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        double dDeadLoad
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        double dLiveLoad
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        double dConstDeadLoad
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        double dConstLiveLoad
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The enum crosses the boundary as its underlying integer. A value outside the enum's
        /// named members is still passed through unchanged, because no check is made on the managed
        /// side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        ELoadCaseType eLiveLoadType
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same read/write shape as the other double properties; only DispId 8 and the vtable slot
        /// differ.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        double dPartitionLoad
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Last member of the interface, so it occupies the final vtable slot; a member added after
        /// it would have to match the type library's next slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        double dMassDeadLoad
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
    
    /// <summary>
    /// Collection of the property-set objects above, exposed by count, by UID and by position.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("855FAFFE-2D09-470F-BA3A-56EF52A66606")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ISurfaceLoadPropertySets
    {
        
        /// <summary>
        /// Pair with GetAt to walk the collection. The count is read from the server on each call,
        /// so it can change after Add or Delete.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        /// <summary>
        /// Looks up by the element's UID, the value its lUID property reports, not by position.
        /// UnmanagedType.Interface means the result arrives as an interface pointer wrapped in a
        /// runtime callable wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ISurfaceLoadPropertySet Get([global::System.Runtime.InteropServices.InAttribute()] int lUID);
        
        /// <summary>
        /// Takes a position rather than a UID; the valid index range is whatever the server
        /// accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ISurfaceLoadPropertySet GetAt([global::System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        /// <summary>
        /// Because PreserveSig is not set, the int is the method's retval and not the HRESULT. A
        /// failing HRESULT surfaces as a COMException, not as a return value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Delete([global::System.Runtime.InteropServices.InAttribute()] int lUID);
        
        /// <summary>
        /// Creates an element from the given label and returns its interface, so callers can set
        /// its load values on the returned object straight away.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ISurfaceLoadPropertySet Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLabel);
    }
    
    /// <summary>
    /// A surface-load set that points to a property set by UID and holds its own collection of
    /// points.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("ABA87C41-02B5-4A93-8D34-08B723F4D36B")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ISurfaceLoadSet
    {
        
        /// <summary>
        /// Settable, unlike lUID, so a set can be re-pointed to another property-set UID after
        /// creation. Nothing in this declaration checks that the UID exists.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int lPropertySetUID
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-only; it is the key that ISurfaceLoadSets.Get and Delete take.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        int lUID
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the points as an IPoints interface wrapped like any other COM object, so changes
        /// made through it are calls on the server object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IPoints GetPoints();
        
        /// <summary>
        /// Hands an IPoints interface pointer to the server. The int result is the retval, and
        /// failures arrive as exceptions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPoints([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] SelteDex.IPoints pIPoints);
    }
    
    /// <summary>
    /// Collection of surface-load sets with the same five-member layout as
    /// ISurfaceLoadPropertySets, differing only in element type and Add's arguments.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("189553A8-D5AD-4BEF-8200-EC1FE5B51DFD")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ISurfaceLoadSets
    {
        
        /// <summary>
        /// Count of sets as reported by the server at the time of the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        /// <summary>
        /// Looks up by the set's lUID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ISurfaceLoadSet Get([global::System.Runtime.InteropServices.InAttribute()] int lUID);
        
        /// <summary>
        /// Positional access, used with GetCount to enumerate.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ISurfaceLoadSet GetAt([global::System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        /// <summary>
        /// Removes by UID; the meaning of the returned int is defined by the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Delete([global::System.Runtime.InteropServices.InAttribute()] int lUID);
        
        /// <summary>
        /// Add takes a property-set ID and a point count rather than a label, unlike the
        /// property-set collection's Add. Both are passed by value as inputs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ISurfaceLoadSet Add([global::System.Runtime.InteropServices.InAttribute()] int lPropSetID, [global::System.Runtime.InteropServices.InAttribute()] int lNumPoints);
    }
    
    /// <summary>
    /// Besides dual and dispatchable, FNonExtensible records that the object's IDispatch does not
    /// add members at run time. These flags are type-library metadata and do not change how calls
    /// are marshaled.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("087008CB-875A-4C40-B01A-8519B520BB29")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)(((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable) 
                | global::System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)))]
    public interface ITable
    {
        
        /// <summary>
        /// Read-only name returned as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        string strName
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the table's field collection as an interface; there is no setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        SelteDex.IFields pIFields
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the record collection as an interface, read-only like pIFields.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        SelteDex.IRecords pIRecords
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Finds a record by a field name and an integer value for that field. Both arguments are
        /// input only, and the name is marshaled as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.IRecord GetRecord([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, [global::System.Runtime.InteropServices.InAttribute()] int lFieldValue);
        
        /// <summary>
        /// Uses the same name-and-value key as GetRecord but returns nothing. Success shows only as
        /// the absence of a COMException.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRecord([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFieldName, [global::System.Runtime.InteropServices.InAttribute()] int lFieldValue);
    }
    
    /// <summary>
    /// Trial group whose names are set per steel-shape enum value, plus an enable flag.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5C5FDD7C-576E-4CBA-BE7B-09DA4662CBDC")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ITrialGroup
    {
        
        /// <summary>
        /// Typed as int rather than bool, so callers read and write an integer and no boolean
        /// conversion happens in marshaling.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        int bEnabled
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The group name is looked up per shape, so one group can carry a different name for each
        /// ESteelShapes value passed in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetGroupName([global::System.Runtime.InteropServices.InAttribute()] SelteDex.ESteelShapes eShape);
        
        /// <summary>
        /// Method pair instead of an indexed property: the shape selects which name is replaced
        /// with newVal.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGroupName([global::System.Runtime.InteropServices.InAttribute()] SelteDex.ESteelShapes eShape, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
        
        /// <summary>
        /// Has no Set counterpart, so the shape name can only be read through this interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetShapeName([global::System.Runtime.InteropServices.InAttribute()] SelteDex.ESteelShapes eShape);
    }
    
    /// <summary>
    /// Exposes only a count and positional access; there is no Add, Delete or lookup by UID here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D069DFB4-9B10-4E80-AABF-6F46DDC8D9CC")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((short)((global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ITrialGroups
    {
        
        /// <summary>
        /// Upper bound for walking the groups with GetAt.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        /// <summary>
        /// Returns each group as a wrapped interface. Changes made through the returned
        /// ITrialGroup, such as bEnabled, are calls on the server object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelteDex.ITrialGroup GetAt([global::System.Runtime.InteropServices.InAttribute()] int lIndex);
    }
}
#pragma warning restore CS1591
