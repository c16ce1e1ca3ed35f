/*
 * Declares managed views of a native COM component's wall-design objects: a wall design group that
 * collects wall, column and member IDs and hands back related collections, a numbered collection
 * of such groups, a wall finite element whose stresses and internal forces are queried per load
 * case or per load combination, and wall limit checks with their failed members. No logic runs in
 * managed code; each member is an InternalCall on a ComImport interface, so the runtime's COM
 * interop forwards every call to the native object behind the interface pointer. Several
 * interfaces share a collection shape of GetCount, GetAt, Get, Add, Delete and Clear, and the
 * objects reach one another through interface pointers returned by these calls.
 */
namespace SelteDex {
    /// <summary>
    /// Bound to a native interface by ComImport and Guid, so the GUID must equal the native
    /// interface ID or QueryInterface fails and casting a COM object to this type throws
    /// InvalidCastException. With no InterfaceType attribute a ComImport interface is treated as
    /// dual, and early-bound calls go through vtable slots in declaration order, so members must
    /// not be reordered, inserted or removed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("760E5F34-B2F6-442E-9572-F161C09DA78E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallDesignGroup {
        
        /// <summary>
        /// Nothing comes back from this call, and a failing HRESULT from the native side is raised
        /// as a COMException or a mapped .NET exception, because the declaration does not preserve
        /// signatures.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddWallID([System.Runtime.InteropServices.InAttribute()] int lWallID);
        
        /// <summary>
        /// Column IDs go through a separate entry point with its own dispatch ID, but both this and
        /// AddWallID take a plain int, so passing a wall ID here compiles without complaint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddColumnID([System.Runtime.InteropServices.InAttribute()] int lColumnID);
        
        /// <summary>
        /// Unlike AddWallID, removal hands an int back to the caller; the int return type is part
        /// of this vtable slot's signature and has to stay as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveWallID([System.Runtime.InteropServices.InAttribute()] int lWallID);
        
        /// <summary>
        /// Mirrors RemoveWallID for columns, including the int return value, whereas RemoveMemberID
        /// further down returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveColumnID([System.Runtime.InteropServices.InAttribute()] int lColumnID);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper; its native
        /// object stays alive until the wrapper is collected or released with
        /// Marshal.ReleaseComObject, so holding many wrappers in a loop keeps their native objects
        /// alive.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWalls GetWalls();
        
        /// <summary>
        /// Same pattern as GetWalls, handing back the group's columns as an IColumns interface
        /// pointer.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IColumns GetColumns();
        
        /// <summary>
        /// Returns IRawWallSectionCuts, a different type from the IWallSectionDsnCuts returned by
        /// GetWallSectionDsnCuts under dispatch ID 11, so the two collections cannot stand in for
        /// each other.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IRawWallSectionCuts GetSectionCuts();
        
        /// <summary>
        /// Another interface-pointer getter; each call yields a wrapper for whatever object the
        /// native side returns.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallPanels GetWallPanels();
        
        /// <summary>
        /// Only a getter is declared, so managed code cannot renumber a group through this
        /// interface; IWallDesignGroups.Get, Add and Delete take a number of the same int type as
        /// their key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int lWallDesignGroupNumber {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The setter accepts any int, and this declaration places no range on the template ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int lWallBarPatternTemplateID {
            // Getter and setter share dispatch ID 10; late-bound callers tell them apart by the
            // invoke kind (property get versus put), not by a different number.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Separate from GetSectionCuts: dispatch ID 11 and its own return type, and no call order
        /// between the two is fixed here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallSectionDsnCuts GetWallSectionDsnCuts();
        
        /// <summary>
        /// dMaxHorCutSpcg and dMaxVertCutSpcg are both doubles with adjacent dispatch IDs 12 and
        /// 13, so swapping horizontal and vertical values compiles and marshals without error; no
        /// unit is fixed by the declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        double dMaxHorCutSpcg {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Written independently of dMaxHorCutSpcg; setting one leaves the other as it was from the
        /// managed side's point of view.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        double dMaxVertCutSpcg {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A settable double, with no range or unit enforced in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        double dCutOffset {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The whole int is read and written in one call; there is no per-part setter, so changing
        /// part of it means reading the value, altering it and writing it back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        int lCutLocationMask {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Member IDs sit beside wall and column IDs but are added through dispatch ID 16, declared
        /// after the template and cut properties in vtable order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddMemberID([System.Runtime.InteropServices.InAttribute()] int lMemberID);
        
        /// <summary>
        /// Returns void, unlike RemoveWallID and RemoveColumnID, so the caller gets no value back
        /// and learns of a failure only through an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveMemberID([System.Runtime.InteropServices.InAttribute()] int lMemberID);
        
        /// <summary>
        /// Coupling beams come back as a collection interface, wrapped like the other getters.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICouplingBeams GetCouplingBeams();
        
        /// <summary>
        /// Read-write int under dispatch ID 19, the last slot of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        int lApplicationID {
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
    
    /// <summary>
    /// Holds wall design groups and is the entry point for creating, finding and removing them,
    /// plus saving and clearing results. Same dual, non-extensible flags as IWallDesignGroup, so
    /// vtable order binds here too.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C60C39F6-ADFD-4D88-83B6-09A0F0352038")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallDesignGroups {
        
        /// <summary>
        /// Pairs with GetAt for iteration: a loop runs over the count returned here, and the
        /// declaration does not fix whether positions start at zero or one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        /// <summary>
        /// Looks up by position, while Get looks up by group number; both parameters are int, so
        /// mixing them up compiles and only surfaces at run time.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallDesignGroup GetAt([System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        /// <summary>
        /// Takes a group number, the same kind of value lWallDesignGroupNumber reports on a group.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallDesignGroup Get([System.Runtime.InteropServices.InAttribute()] int lWallDesignGrpNum);
        
        /// <summary>
        /// Returns the group's interface so the caller can set its IDs and properties without a
        /// second lookup; what happens when the number is already present is up to the native
        /// object, and a failing HRESULT becomes an exception.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallDesignGroup Add([System.Runtime.InteropServices.InAttribute()] int lWallDesignGrpNum);
        
        /// <summary>
        /// Deletes by group number, not by position, unlike IWallFailedMembers, which offers both
        /// Delete and DeleteAt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.InAttribute()] int lWallDesignGrpNum);
        
        /// <summary>
        /// Clear, SaveResults and ClearResults take no group argument, so each acts on the
        /// collection as a whole.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveResults();
        
        /// <summary>
        /// The flag is an int, not a bool, so callers pass an integer; it lacks the InAttribute the
        /// other parameters carry, which makes no marshaling difference for an int passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearResults(int bDeleteForces);
    }
    
    /// <summary>
    /// Unlike the other interfaces here, this one is flagged without FNonExtensible. Its stress and
    /// force queries come in pairs: one keyed by a load case ID and one taking an ILoadCombination
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AC34BF44-D0C4-4186-A0A8-FBA2F4E2DF90")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallFE {
        
        /// <summary>
        /// Thickness is a settable double with no range enforced in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        double dThickness {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Node collection of the element, returned as an interface pointer.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        INodes GetNodes();
        
        /// <summary>
        /// Both arguments are ints; bSmooth is an int flag rather than a bool, and a new IStresses
        /// wrapper comes back per call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStresses GetStresses([System.Runtime.InteropServices.InAttribute()] int lLoadCaseID, [System.Runtime.InteropServices.InAttribute()] int bSmooth);
        
        /// <summary>
        /// The combination is passed as a COM interface pointer (MarshalAs Interface), so it must
        /// be a COM object implementing ILoadCombination; bSmooth is again an int.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStresses GetComboStresses([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILoadCombination pILoadCombo, [System.Runtime.InteropServices.InAttribute()] int bSmooth);
        
        /// <summary>
        /// Settable int flag exposed alongside the stress getters; its getter and setter share
        /// dispatch ID 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int bHaveStresses {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Adds an EShellFace argument between the load case ID and bSmooth; the enum is marshaled
        /// as its underlying integer value, and the argument order must stay as declared.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStresses GetStresses2([System.Runtime.InteropServices.InAttribute()] int lLoadCaseID, [System.Runtime.InteropServices.InAttribute()] EShellFace EShellFace, [System.Runtime.InteropServices.InAttribute()] int bSmooth);
        
        /// <summary>
        /// Combination counterpart of GetStresses2, with the same EShellFace-then-bSmooth order.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStresses GetComboStresses2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILoadCombination pILoadCombo, [System.Runtime.InteropServices.InAttribute()] EShellFace EShellFace, [System.Runtime.InteropServices.InAttribute()] int bSmooth);
        
        /// <summary>
        /// Same keying as GetStresses but returns IInternalForces, so stresses and forces for one
        /// load case take two separate calls.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IInternalForces GetInternalForces([System.Runtime.InteropServices.InAttribute()] int lLoadCaseID, [System.Runtime.InteropServices.InAttribute()] int bSmooth);
        
        /// <summary>
        /// Combination counterpart of GetInternalForces; the ILoadCombination pointer is marshaled
        /// as an interface like the other combo calls.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IInternalForces GetComboInternalForces([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILoadCombination pILoadCombo, [System.Runtime.InteropServices.InAttribute()] int bSmooth);
    }
    
    /// <summary>
    /// Its type-library flags are given as a raw short rather than named flags. Read-only
    /// collection: only a count and positional access are declared, with no Add, Delete or keyed
    /// Get.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("99CFF1B1-5DB1-4652-8A22-9D561FD49103")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IWallFEs {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        /// <summary>
        /// Positional access only; elements cannot be looked up by any ID through this interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallFE GetAt([System.Runtime.InteropServices.InAttribute()] int lIndex);
    }
    
    /// <summary>
    /// Every property is a read-only int, so a failed member's values cannot be changed after the
    /// fact through this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EB9A6656-42E2-4725-ACC4-194F7639DB25")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallFailedMember {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int lID {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An int link to a limit check; nothing in the type system ties it to an IWallLimitCheck,
        /// so a caller resolving it must pick the matching lookup by hand.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int lLimitCheckID {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Member UID; it is the value passed to IWallFailedMembers.Add, which is the only place
        /// this interface's values can be supplied.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int lMemberUID {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Offers three kinds of int key: Add takes a member UID, Get and Delete take the entry's lID,
    /// and GetAt and DeleteAt take a position. All are int, so passing the wrong kind compiles.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2989B4DC-A5F9-4AC9-ADFB-CF68B7593DEE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallFailedMembers {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallFailedMember GetAt([System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallFailedMember Get([System.Runtime.InteropServices.InAttribute()] int lID);
        
        /// <summary>
        /// Takes a member UID but returns the new entry, whose lID is read off the returned object
        /// for later Get or Delete calls.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallFailedMember Add([System.Runtime.InteropServices.InAttribute()] int lMemberUID);
        
        /// <summary>
        /// Removes by lID, while DeleteAt removes by position; after either, positions of later
        /// entries may shift, so a loop deleting by position should run from the end.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.InAttribute()] int lID);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Positional counterpart of Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAt([System.Runtime.InteropServices.InAttribute()] int lIndex);
    }
    
    /// <summary>
    /// One code check result: a checked value against a limit with its ratio and pass flag, plus
    /// code messages and failed members. Most properties are read-only; their values come through
    /// the arguments of IWallLimitChecks.Add or AddFull.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("88725A29-71BC-401B-B969-B12BFDFB1BBF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallLimitCheck {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int lID {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only, and not among the arguments of Add or AddFull, so the caller cannot supply
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int lCodeResultID {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// eGeneralType and eSpecificType are declared as plain int rather than an enum type, so
        /// any int can be passed to Add and nothing checks it in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int eGeneralType {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int eSpecificType {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a BSTR, which the marshaler copies into a managed string and then frees the
        /// native buffer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string strLimitName {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// dValue, dLimit and dUF have no setters; they are fixed by the arguments of the same
        /// names given to Add or AddFull.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        double dValue {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        double dLimit {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        double dUF {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An int flag rather than a bool, supplied through the bCheckPasses argument of Add or
        /// AddFull.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int bCheckPasses {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Another BSTR getter, marshaled into a managed string the same way as strLimitName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string strCodeSection {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Code messages hang off each limit check and come back as an interface-pointer
        /// collection.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallCodeMessages GetWallCodeMessages();
        
        /// <summary>
        /// Returns the failed-member collection for this check; entries are added to it through
        /// IWallFailedMembers.Add with a member UID.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallFailedMembers GetWallFailedMembers();
        
        /// <summary>
        /// The only property with a setter on this interface, so the load combination can be
        /// changed after Add or AddFull while every other value stays as created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        int lLoadComboID {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// dEffDepth, dClearCvrPrimary, dClearCvrSecondary and dUsedThickness are read-only and can
        /// only be given through AddFull, so a check made with Add gives the caller no way to
        /// supply them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        double dEffDepth {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        double dClearCvrPrimary {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        double dClearCvrSecondary {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        double dUsedThickness {
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Collection of limit checks with keyed and positional lookup, and two ways to add: Add and
    /// the longer AddFull.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("10AA6B37-D42A-4B1D-BE76-1E1FDC7974E1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IWallLimitChecks {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCount();
        
        /// <summary>
        /// Positional lookup; Get takes the check's lID instead, and both parameters are plain int.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallLimitCheck GetAt([System.Runtime.InteropServices.InAttribute()] int lIndex);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallLimitCheck Get([System.Runtime.InteropServices.InAttribute()] int lID);
        
        /// <summary>
        /// Argument order differs from the dispatch-ID order of the properties: lLoadComboID comes
        /// fourth here but is property 13. dValue, dLimit and dUF are adjacent doubles, so swapping
        /// them compiles; for example, passing 0.8 and 1.0 in reverse stores a dValue of 1.0 and a
        /// dLimit of 0.8.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallLimitCheck Add([System.Runtime.InteropServices.InAttribute()] int eGeneralType, [System.Runtime.InteropServices.InAttribute()] int eSpecificType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLimitName, [System.Runtime.InteropServices.InAttribute()] int lLoadComboID, [System.Runtime.InteropServices.InAttribute()] double dValue, [System.Runtime.InteropServices.InAttribute()] double dLimit, [System.Runtime.InteropServices.InAttribute()] double dUF, [System.Runtime.InteropServices.InAttribute()] int bCheckPasses, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCodeSection);
        
        /// <summary>
        /// Removes by lID; there is no positional delete on this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.InAttribute()] int lID);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Takes Add's nine arguments in the same order, then four doubles in the order
        /// dClearCvrPrimary, dClearCvrSecondary, dEffDepth, dUsedThickness, which is not their
        /// property order (dEffDepth is 14, before the cover values at 15 and 16). Passing 0.04,
        /// 0.05, 0.25, 0.3 stores a primary cover of 0.04 and an effective depth of 0.25.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IWallLimitCheck AddFull([System.Runtime.InteropServices.InAttribute()] int eGeneralType, [System.Runtime.InteropServices.InAttribute()] int eSpecificType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLimitName, [System.Runtime.InteropServices.InAttribute()] int lLoadComboID, [System.Runtime.InteropServices.InAttribute()] double dValue, [System.Runtime.InteropServices.InAttribute()] double dLimit, [System.Runtime.InteropServices.InAttribute()] double dUF, [System.Runtime.InteropServices.InAttribute()] int bCheckPasses, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCodeSection, [System.Runtime.InteropServices.InAttribute()] double dClearCvrPrimary, [System.Runtime.InteropServices.InAttribute()] double dClearCvrSecondary, [System.Runtime.InteropServices.InAttribute()] double dEffDepth, [System.Runtime.InteropServices.InAttribute()] double dUsedThickness);
    }
}
