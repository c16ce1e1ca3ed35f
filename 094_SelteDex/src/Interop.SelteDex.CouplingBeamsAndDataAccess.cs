/*
 * Declares COM interfaces that managed code uses to call an existing native component. They cover
 * a record of 26 integer and double properties, a collection that hands out ICouplingBeam objects,
 * an array whose items cross as VARIANTs, and an object whose methods take database names, units
 * and user IDs. Each interface is ComImport with a fixed GUID, so the runtime binds it to the
 * native type by that GUID and supplies no implementation of its own. Early-bound calls go through
 * the vtable in declaration order, and late-bound IDispatch callers use the DispIds, so both must
 * match the native type library. IDBIO1 can also return further interface pointers, either by
 * interface ID or by enum value.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declaration order sets the vtable slots here: each property takes a getter slot and then a
    /// setter slot, in DispId order 1 to 26, so inserting or reordering members shifts every later
    /// slot and makes early-bound calls land on the wrong native accessor.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("5A1761CF-685C-4746-A086-EB8BA5BA3CE5")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICouplingBeamCriteria {
        
        /// <summary>
        /// The property and both of its accessors carry the same DispId, so a late-bound caller
        /// reaches get and put through one ID and picks the direction by invoke kind.
        /// </summary>
        [DispIdAttribute(1)]
        int lStirrupSizeUniform {
            // Only the getter's return is marked I4; the setter takes the default mapping for int,
            // which is also a 4-byte integer, so both directions use the same wire type.
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(1)]
            get;
            [DispIdAttribute(1)]
            set;
        }
        
        [DispIdAttribute(2)]
        double dStirrupSpacingUniform {
            // R8 marshals as an 8-byte IEEE double, which is the same layout as a managed double,
            // so the value crosses unchanged.
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(2)]
            get;
            [DispIdAttribute(2)]
            set;
        }
        
        [DispIdAttribute(3)]
        int lTopBarSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(3)]
            get;
            [DispIdAttribute(3)]
            set;
        }
        
        [DispIdAttribute(4)]
        int lBotBarSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(4)]
            get;
            [DispIdAttribute(4)]
            set;
        }
        
        [DispIdAttribute(5)]
        int lSideBarSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(5)]
            get;
            [DispIdAttribute(5)]
            set;
        }
        
        [DispIdAttribute(6)]
        int lNumTopLayers {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(6)]
            get;
            [DispIdAttribute(6)]
            set;
        }
        
        [DispIdAttribute(7)]
        int lNumBotLayers {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(7)]
            get;
            [DispIdAttribute(7)]
            set;
        }
        
        [DispIdAttribute(8)]
        int lNumTopBars {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(8)]
            get;
            [DispIdAttribute(8)]
            set;
        }
        
        [DispIdAttribute(9)]
        int lNumBotBars {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(9)]
            get;
            [DispIdAttribute(9)]
            set;
        }
        
        [DispIdAttribute(10)]
        double dTopLayerSpacing {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(10)]
            get;
            [DispIdAttribute(10)]
            set;
        }
        
        [DispIdAttribute(11)]
        double dBotLayerSpacing {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(11)]
            get;
            [DispIdAttribute(11)]
            set;
        }
        
        [DispIdAttribute(12)]
        double dSideBarSpacing {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(12)]
            get;
            [DispIdAttribute(12)]
            set;
        }
        
        [DispIdAttribute(13)]
        int lStirrupSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(13)]
            get;
            [DispIdAttribute(13)]
            set;
        }
        
        [DispIdAttribute(14)]
        double dStirrupSpacing {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(14)]
            get;
            [DispIdAttribute(14)]
            set;
        }
        
        /// <summary>
        /// This flag-style property is typed int and marshalled as I4 rather than as a bool, so
        /// callers read and write a raw 32-bit integer and no bool conversion takes place.
        /// </summary>
        [DispIdAttribute(15)]
        int bUseUniformLayout {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(15)]
            get;
            [DispIdAttribute(15)]
            set;
        }
        
        [DispIdAttribute(16)]
        int lLongBarSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(16)]
            get;
            [DispIdAttribute(16)]
            set;
        }
        
        [DispIdAttribute(17)]
        double dLongBarSpacing {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(17)]
            get;
            [DispIdAttribute(17)]
            set;
        }
        
        [DispIdAttribute(18)]
        int lNumLayers {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(18)]
            get;
            [DispIdAttribute(18)]
            set;
        }
        
        /// <summary>
        /// Like bUseUniformLayout, this crosses as a plain I4 integer, so any integer value passes
        /// through to the native side as written.
        /// </summary>
        [DispIdAttribute(19)]
        int bUseBarPattern {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(19)]
            get;
            [DispIdAttribute(19)]
            set;
        }
        
        [DispIdAttribute(20)]
        int lDiagLongBarSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(20)]
            get;
            [DispIdAttribute(20)]
            set;
        }
        
        [DispIdAttribute(21)]
        int lDiagTieSize {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(21)]
            get;
            [DispIdAttribute(21)]
            set;
        }
        
        [DispIdAttribute(22)]
        int lNumDiagBarsTopBot {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(22)]
            get;
            [DispIdAttribute(22)]
            set;
        }
        
        [DispIdAttribute(23)]
        int lNumDiagBarsSide {
            [return: MarshalAs(UnmanagedType.I4)]
            [DispIdAttribute(23)]
            get;
            [DispIdAttribute(23)]
            set;
        }
        
        [DispIdAttribute(24)]
        double dDiagTieSpacing {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(24)]
            get;
            [DispIdAttribute(24)]
            set;
        }
        
        [DispIdAttribute(25)]
        double dDiagElementHeight {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(25)]
            get;
            [DispIdAttribute(25)]
            set;
        }
        
        [DispIdAttribute(26)]
        double dDiagElementWidth {
            [return: MarshalAs(UnmanagedType.R8)]
            [DispIdAttribute(26)]
            get;
            [DispIdAttribute(26)]
            set;
        }
    }
    
    /// <summary>
    /// The collection exposes two kinds of access: Get and Delete take lUID, while GetAt and
    /// DeleteAt take lIndex. Each has its own DispId and vtable slot, so passing an identifier to
    /// an index method calls a different native member.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("27407F11-5D61-4057-9A35-FA79CB91BA4F")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICouplingBeams {
        
        /// <summary>
        /// No member in this file uses PreserveSig, so a failing HRESULT from the native side is
        /// raised as a COMException, and a declared return value is the method's retval parameter.
        /// </summary>
        [DispIdAttribute(1)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetCount();
        
        /// <summary>
        /// Returned as UnmanagedType.Interface, so the caller receives a runtime-callable wrapper
        /// typed as ICouplingBeam.
        /// </summary>
        [DispIdAttribute(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICouplingBeam Get(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    int lUID);
        
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICouplingBeam GetAt(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    int lIndex);
        
        /// <summary>
        /// DeleteAt and Delete declare no MarshalAs, so their int parameter uses the default 4-byte
        /// integer mapping, the same as the explicitly marked I4 parameters elsewhere.
        /// </summary>
        [DispIdAttribute(4)]
        void DeleteAt(int lIndex);
        
        [DispIdAttribute(5)]
        void Delete(int lUID);
        
        [DispIdAttribute(6)]
        void Clear();
        
        /// <summary>
        /// Add takes no arguments and returns the new element as an interface, so any setup happens
        /// on the returned object after the call.
        /// </summary>
        [DispIdAttribute(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICouplingBeam Add();
    }
    
    /// <summary>
    /// Items go in and out as ref object marked UnmanagedType.Struct, which marshals as a pointer
    /// to a VARIANT; a boxed int, double or string becomes the matching VARIANT type.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("6458EA81-FF87-4042-B5FA-006C8CE6E25C")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDAArray {
        
        /// <summary>
        /// The int result is the native method's retval, and a failing HRESULT still throws.
        /// </summary>
        [DispIdAttribute(1)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetSize(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    int lSize);
        
        /// <summary>
        /// The size is returned through a ref parameter rather than as a retval, so the caller must
        /// pass an initialized variable that the call overwrites.
        /// </summary>
        [DispIdAttribute(2)]
        void GetSize(
                    [InAttribute(), OutAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    ref int plSize);
        
        /// <summary>
        /// The item parameter is ref but marked In only, so the VARIANT is passed to the native
        /// side and nothing is copied back into the caller's variable.
        /// </summary>
        [DispIdAttribute(3)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetAt(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    int lIndex, 
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.Struct)]
                    ref object pvrtItem);
        
        /// <summary>
        /// Marked In and Out, so the caller's object variable is replaced with the VARIANT the
        /// native side writes for lIndex.
        /// </summary>
        [DispIdAttribute(4)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetAt(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    int lIndex, 
                    [InAttribute(), OutAttribute()]
                    [MarshalAs(UnmanagedType.Struct)]
                    ref object pvrtItem);
        
        [DispIdAttribute(5)]
        [return: MarshalAs(UnmanagedType.I4)]
        int RemoveAt(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    int lIndex);
        
        /// <summary>
        /// Remove takes the item itself rather than a position; like SetAt, it passes the VARIANT
        /// in only.
        /// </summary>
        [DispIdAttribute(6)]
        [return: MarshalAs(UnmanagedType.I4)]
        int Remove(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.Struct)]
                    ref object pvrtItem);
        
        /// <summary>
        /// With no In or Out attributes, both ref parameters default to in-out marshaling, and the
        /// result comes back in plRetval rather than as a retval.
        /// </summary>
        [DispIdAttribute(7)]
        void Add(
                    [MarshalAs(UnmanagedType.Struct)]
                    ref object pvrtItem, 
                    ref int plRetval);
    }
    
    /// <summary>
    /// Names, IDs and directories cross as BSTRs. Several methods report results through ref or out
    /// parameters instead of return values.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("D85A839E-2BFA-4FDD-A33B-D7CA9B4216EC")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDBIO1 {
        
        [DispIdAttribute(1)]
        void LoadDataBase([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        [DispIdAttribute(2)]
        void CloseDatabase();
        
        [DispIdAttribute(3)]
        void SaveDatabase();
        
        [DispIdAttribute(4)]
        void SaveDatabaseAs([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        
        [DispIdAttribute(5)]
        void RenameDatabaseTo([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        
        /// <summary>
        /// All three parameters are in-out, so the caller supplies initialized string and int
        /// variables that the call overwrites with the short text, long text and numeric ID.
        /// </summary>
        [DispIdAttribute(6)]
        void GetLastError(
                    [InAttribute(), OutAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    ref string pbstrShortError, 
                    [InAttribute(), OutAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    ref string pbstrLongError, 
                    [InAttribute(), OutAttribute()]
                    [MarshalAs(UnmanagedType.I4)]
                    ref int plErrorID);
        
        [DispIdAttribute(7)]
        void ReloadDataBase();
        
        /// <summary>
        /// bstrDBName is passed separately, so the version query names its own target; the result
        /// comes back through the ref double.
        /// </summary>
        [DispIdAttribute(8)]
        void GetDatabaseVersion(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string bstrDBName, 
                    [InAttribute(), OutAttribute()]
                    [MarshalAs(UnmanagedType.R8)]
                    ref double pdVersion);
        
        /// <summary>
        /// riid is passed by reference as the interface ID, and the result comes back as a raw
        /// IUnknown wrapper that the caller must cast to the managed interface matching that ID.
        /// </summary>
        [DispIdAttribute(9)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetInterfacePointer(
                    [InAttribute()]
                    ref System.Guid riid);
        
        /// <summary>
        /// Unlike GetInterfacePointer, this returns an IDispatch pointer selected by an EINTERFACES
        /// value, which suits late-bound use.
        /// </summary>
        [DispIdAttribute(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum(EINTERFACES nInterface);
        
        /// <summary>
        /// The EUnits parameter has no MarshalAs and uses the default enum mapping as a 4-byte
        /// integer; the int result is the native retval.
        /// </summary>
        [DispIdAttribute(11)]
        [return: MarshalAs(UnmanagedType.I4)]
        int CreateNewDatabase(
                    [InAttribute()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string bstrName, 
                    [InAttribute()]
                    EUnits EUnits);
        
        [DispIdAttribute(12)]
        void SaveWorkingFiles();
        
        /// <summary>
        /// An out parameter, so no value is sent in; the marshaler fills the string from the BSTR
        /// the native side returns.
        /// </summary>
        [DispIdAttribute(13)]
        void GetWorkingDirectory([MarshalAs(UnmanagedType.BStr)] out string pbstrWorkingDir);
        
        /// <summary>
        /// Same shape as LoadDataBase plus a user ID string, but it returns an int retval where
        /// LoadDataBase returns nothing.
        /// </summary>
        [DispIdAttribute(14)]
        [return: MarshalAs(UnmanagedType.I4)]
        int LoadDataBase2(
                    [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrName, 
                    [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrUserID);
        
        [DispIdAttribute(15)]
        [return: MarshalAs(UnmanagedType.I4)]
        int CreateNewDatabase2(
                    [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrName, 
                    [InAttribute()] EUnits EUnits, 
                    [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrUserID);
        
        /// <summary>
        /// The answer comes back as a 32-bit integer rather than a bool, so callers compare it with
        /// zero themselves.
        /// </summary>
        [DispIdAttribute(16)]
        [return: MarshalAs(UnmanagedType.I4)]
        int IsDatabaseReadOnly();
        
        /// <summary>
        /// bAllow is an I4 integer flag, following the same int-for-flag convention as the
        /// b-prefixed properties above.
        /// </summary>
        [DispIdAttribute(17)]
        void AllowConcurrentAccess([InAttribute()] [MarshalAs(UnmanagedType.I4)] int bAllow);

        [DispIdAttribute(18)]
        void ReloadDataBasePartial(EPartialReloadType eType);

        [DispIdAttribute(19)]
        void GetModelDir([MarshalAs(UnmanagedType.BStr)] out string pbstrDir);

        [DispIdAttribute(20)]
        void SaveDatabaseWithReframe();

		/// <summary>
		/// This member takes vtable slot 21. It must stay last unless the native type library adds
		/// members after it.
		/// </summary>
		[DispIdAttribute(21)]
		void SaveToSQLite();
    }
}
