/*
 * Declares the COM interop interfaces that managed code uses to read and edit load cases, load
 * combinations, combination terms and combination template parameters held by an unmanaged
 * component. Each interface is a dual, dispatchable ComImport, and its members have no managed
 * body: every call goes through the COM object that the runtime wraps. Collection interfaces hand
 * out single items, and single items hand out nested collections. For example, a load case returns
 * its primary load cases and a combination returns its terms. Strings cross as BSTRs and objects
 * as interface pointers, while flag-like values are typed as int.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is dual, the order of declared members fixes the vtable slots used by
    /// early-bound calls, and each DispId is used by late-bound IDispatch calls. Reordering members
    /// or changing an id breaks callers of that path while still compiling.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BDCC83A9-31E6-4075-A255-0F51807EA575")]
    public interface ILoadCase
    {
        /// <summary>
        /// The unique id read here is the same kind of key that ILoadCases.Get accepts.
        /// </summary>
        [DispId(1)]
        int lUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        string strSymbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        string strLoadCaseGroupLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        string strTypeLabel { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This is one of the few settable members, so writes go straight to the unmanaged object
        /// through the COM setter.
        /// </summary>
        [DispId(5)]
        ELoadCaseType eLoadType { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }
        [DispId(6)]
        ESubLoadCaseType eSubLoadType { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        ECompoundLoadCaseState eCompoundState { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        EAnalysisSubType eLoadDirectionSubType { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        EStateStatus eAnalyzedState { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The value is exposed as a 32-bit int rather than bool, so the marshaler passes it
        /// through unchanged, and callers test it as an integer.
        /// </summary>
        [DispId(10)]
        int bReadOnly { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returns a separate ILoadCases collection, so a load case can be walked into other load
        /// cases with that collection's GetCount and GetAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(11)]
        ILoadCases GetPrimaryLoadCases();
        [DispId(12)]
        int bConcShearWallSelected { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] set; }
        /// <summary>
        /// This integer sits beside the enum-typed eLoadType at DispId 5 but has its own id and no
        /// setter, so it is a distinct member and not an alias.
        /// </summary>
        [DispId(13)]
        int lLoadType { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
        [DispId(14)]
        int lSubLoadType { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
        [DispId(15)]
        int lAnalyzeNo { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }
        /// <summary>
        /// DispIds switch to hex here without breaking the sequence. 0x10 is 16, so this follows
        /// lAnalyzeNo at 15.
        /// </summary>
        [DispId(0x10)]
        double dLoadCaseAngle { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x11)]
        double dDirCoeffX { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x12)]
        double dDirCoeffY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; }
        [DispId(0x13)]
        double dRhormax { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; }
        /// <summary>
        /// Written in decimal, 20 equals 0x14, which keeps the run unbroken between 0x13 and 0x15.
        /// </summary>
        [DispId(20)]
        double dUBCRho { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x15)]
        EMergeState eLdCaseMergeState { [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x16)]
        int eNotionalLoadType { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This int-typed member at 0x17 is distinct from the double dDirCoeffX at 0x11, so reading
        /// one does not read the other.
        /// </summary>
        [DispId(0x17)]
        int lDirCoeffX { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x18)]
        int lDirCoeffY { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; }
        [DispId(0x19)]
        int bLockDiaphragmDisplacements { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// The collection exposes two lookups: Get takes a unique id, and GetAt takes a position
    /// bounded by GetCount.
    /// </summary>
    [ComImport, Guid("DA0D0CCF-0727-497F-A690-0AC47849BDD5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILoadCases
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ILoadCase Get([In] int lUID);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(3)]
        ILoadCase GetAt([In] int lIndex);
        /// <summary>
        /// Marking the criteria as UnmanagedType.Struct marshals the object as a VARIANT, so any
        /// VARIANT-compatible value can be passed. The int result comes back from the unmanaged
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int Filter([In] ELoadCaseFilter eFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Clear();
    }

    /// <summary>
    /// A single combination. Its terms, selection flags and force calculation are reached through
    /// the members below, which form a dual-interface vtable in this order.
    /// </summary>
    [ComImport, Guid("DC03216E-1E22-4142-9517-32F3079F9EBE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILoadCombination
    {
        [DispId(1)]
        int lLabelNo { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A settable flag typed as int, so assigning writes an integer value through the COM
        /// setter.
        /// </summary>
        [DispId(2)]
        int bSelected { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        EStateStatus eStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        ECombinationSourceType eType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        string strDisplayString { [return: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)]
        int bReadOnly { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returns a separate term collection for this combination. Its items are
        /// ILoadCombinationTerm instances.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        ILoadCombinationTerms GetLoadCombinationTerms();
        /// <summary>
        /// Takes an IMemberForces interface pointer and returns a single IMemberForce, with both
        /// marshaled as interface pointers. The combination does the computation on the unmanaged
        /// side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        IMemberForce CalculateForce([In, MarshalAs(UnmanagedType.Interface)] IMemberForces pILoadCaseForces);
        [DispId(9)]
        int lUID { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)]
        int bSelectedInConcreteWall { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        int bLoadComboAnalyzedSuccessfully { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12)]
        int bAdvancedAnalysisCombo { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        string strComboIncludes { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This plain int is settable and lives at its own DispId 14, apart from the selection flag
        /// at 10.
        /// </summary>
        [DispId(14)]
        int comboNumInConcreteWall { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// FNonExtensible declares that the dispatch interface cannot gain members at run time, so
    /// late-bound calls can only reach the DispIds listed here.
    /// </summary>
    [ComImport, Guid("C0546299-0C56-4CB2-8E67-D9FFF71B82ED"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ILoadCombinationParam
    {
        /// <summary>
        /// The properties from here to dCntl4LCaseSpc2 share their names with the Add parameters in
        /// ILoadCombinationParams, in the same order after the template name.
        /// </summary>
        [DispId(1)]
        int nComboBox2Index { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(2)]
        int nNumVarsFor2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        int nComboBox5Index { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        int nNumVarsFor5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        int bCntl4UseOnly { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        int bCntl4LCaseSpcSetting { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        double dCntl4LCaseSpc1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)]
        double dCntl4LCaseSpc2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        string strComboTemplateName { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ComAliasName records the type-library alias of the enum on the property and its getter,
        /// and marshaling still uses the enum's underlying value.
        /// </summary>
        [ComAliasName("SelteDex.COMBO_MATERIAL_TYPE"), DispId(10)]
        COMBO_MATERIAL_TYPE eCombinationType { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Returns a nested parameter object, as does GetParamsForControl3. Both come back as
        /// interface pointers.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ILoadComboParamsCntrl1 GetParamsForControl1();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(12)]
        ILoadComboParamsCntrl3 GetParamsForControl3();
    }

    /// <summary>
    /// Besides lookup by position and by combination type, the collection allows adding, deleting
    /// and clearing entries.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("8283C12A-130C-4C0F-BB6E-E05A8FD6E5A6")]
    public interface ILoadCombinationParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombinationParam GetAt([In] int lIndex);
        /// <summary>
        /// This lookup is keyed by combination material type, unlike GetAt, which is keyed by
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(3)]
        ILoadCombinationParam Get([In, ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eCombinationType);
        /// <summary>
        /// Creates an entry from the template name followed by eight values that match the settable
        /// properties of ILoadCombinationParam. It returns the new entry as an interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ILoadCombinationParam Add([In, MarshalAs(UnmanagedType.BStr)] string bstrTemplateName, [In] int nComboBox2Index, [In] int nNumVarsFor2, [In] int nComboBox5Index, [In] int nNumVarsFor5, [In] int bCntl4UseOnly, [In] int bCntl4LCaseSpcSetting, [In] double dCntl4LCaseSpc1, [In] double dCntl4LCaseSpc2);
        /// <summary>
        /// Removes an entry by an int identifier, separate from the positional index taken by
        /// GetAt.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int lUID);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }

    /// <summary>
    /// A single weighted term of a combination. It is settable, so edits go straight to the
    /// unmanaged term.
    /// </summary>
    [ComImport, Guid("1ECE0215-0434-4B9C-9C99-7FE9BF5E5662"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILoadCombinationTerm
    {
        /// <summary>
        /// ILoadCases looks items up by id through Get and by position through GetAt, and the term
        /// carries both an id here and an index in lLoadCaseIndex.
        /// </summary>
        [DispId(1)]
        int lLoadCaseID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        /// <summary>
        /// The factor is a double that the term applies to its load case within the combination.
        /// </summary>
        [DispId(2)]
        double dFactor { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        int lLoadCaseIndex { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
    }
}
