/*
 * Declares the managed view of a native COM dual interface that reads and writes load cases, load
 * combinations, combination parameters and load-set data, so .NET code can call it through runtime
 * interop. Every member has a DispId from 1 to 35 in declaration order, so late-bound IDispatch
 * callers and vtable callers reach the same method, and the order of the members must match the
 * native vtable. Most members are keyed by a COMBO_MATERIAL_TYPE. Counts are read or written by
 * separate calls from the arrays they size, so a caller fetches a count first and then supplies a
 * buffer of that length. Arrays cross the boundary either as raw IntPtr buffers or as a ref to a
 * first element.
 */
using System;

namespace SelteDex;

/// <summary>
/// ComImport with this Guid lets the runtime query a COM object for this interface when it is cast
/// to ILoading1. FDual with FDispatchable makes it callable through both the vtable and IDispatch.
/// ComConversionLoss marks that some parameters could not be given exact managed types, which is
/// why several array parameters are IntPtr.
/// </summary>
[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("E7E1BFD1-14F4-4913-A4B5-D616F47AFC61"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.ComConversionLoss]
public interface ILoading1
{
    /// <summary>
    /// None of the void members set PreserveSig, so a failing HRESULT from any of them is thrown as
    /// an exception rather than returned. The In/Out BSTR parameters send the caller's current
    /// strings to native code, and the strings it returns replace them.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    void GetLastError([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrShortError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLongError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int lErrorID);

    /// <summary>
    /// pNumLoadCases is In/Out, so its current value is also sent to native code; initialise it
    /// before the call.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2)]
    void GetTotalNumLoadCases([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pNumLoadCases);

    [System.Runtime.InteropServices.DispId(3)]
    void SetTotalNumLoadCases([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In] int nNumLoadCases);

    /// <summary>
    /// The runtime does no marshaling for pAllCases, so the caller must provide memory holding
    /// SLoadCase_CmbGen_DA structs laid out back to back and must read them out itself, for example
    /// with Marshal.PtrToStructure. With a count of 4, that means four consecutive structs.
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    void GetLoadCasesForGenerator([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int nNumCases, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.ComAliasName("SelteDex.SLoadCase_CmbGen_DA")] IntPtr pAllCases);

    [System.Runtime.InteropServices.DispId(5)]
    void GetNumCasesForGenerator([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumCases);

    /// <summary>
    /// The count comes before eType here, unlike in the other members. A ref struct passes the
    /// address of a single struct, so to send several cases the caller passes the first element of
    /// an array whose length matches nNumCases.
    /// </summary>
    [System.Runtime.InteropServices.DispId(6)]
    void SetLoadCaseForGen([System.Runtime.InteropServices.In] int nNumCases, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.SLoadCase_CmbGen_DA")] ref SLoadCase_CmbGen_DA pAllCases);

    [System.Runtime.InteropServices.DispId(7)]
    void GetNumCombos([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumCombos);

    [System.Runtime.InteropServices.DispId(8)]
    void GetNumCombosInUse([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumCombosInUse);

    /// <summary>
    /// pCombos works like pAllCases: a raw buffer of SLoadCombos_CmbGen_DA structs, with
    /// plNumCombos carrying the count both ways.
    /// </summary>
    [System.Runtime.InteropServices.DispId(9)]
    void GetCombos([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumCombos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.ComAliasName("SelteDex.SLoadCombos_CmbGen_DA")] IntPtr pCombos);

    /// <summary>
    /// eType comes first and the count second here, the reverse of SetLoadCaseForGen. pCombos is a
    /// ref to the first struct of the array being written.
    /// </summary>
    [System.Runtime.InteropServices.DispId(10)]
    void SetCombos([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In] int nNumCombos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.SLoadCombos_CmbGen_DA")] ref SLoadCombos_CmbGen_DA pCombos);

    /// <summary>
    /// The SComboParams_DA struct is copied to native code and then back, so any field native code
    /// changes is visible to the caller after the call.
    /// </summary>
    [System.Runtime.InteropServices.DispId(11)]
    void GetComboParameters([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.ComAliasName("SelteDex.SComboParams_DA")] ref SComboParams_DA pComboParams);

    [System.Runtime.InteropServices.DispId(12)]
    void SetComboParameters([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.SComboParams_DA")] ref SComboParams_DA pComboParams);

    [System.Runtime.InteropServices.DispId(13)]
    void GetComboCode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrComboCode);

    [System.Runtime.InteropServices.DispId(14)]
    void SetComboCode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrComboCode);

    /// <summary>
    /// The flag crosses as a 32-bit int rather than a bool, so callers interpret the value
    /// themselves. The regeneration flag below works the same way.
    /// </summary>
    [System.Runtime.InteropServices.DispId(15)]
    void GetRoofReducibleFlag([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int lRoofIsReducible);

    [System.Runtime.InteropServices.DispId(16)]
    void Reset();

    [System.Runtime.InteropServices.DispId(17)]
    void GetComboReGenFlag([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plReGen);

    [System.Runtime.InteropServices.DispId(18)]
    void SetComboReGenFlag([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eType, [System.Runtime.InteropServices.In] int lReGen);

    [System.Runtime.InteropServices.DispId(19)]
    void GetNumGravLoadCases([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pNum);

    [System.Runtime.InteropServices.DispId(20)]
    void GetGravLoadCaseLabel([System.Runtime.InteropServices.In] int lWhichCase, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLabel);

    /// <summary>
    /// With no In or Out attribute, the ref int is still copied both ways. The two IntPtr arguments
    /// are passed through untouched, so the caller manages those buffers.
    /// </summary>
    [System.Runtime.InteropServices.DispId(21)]
    void GetNodalLoadCaseInfo(ref int plNumLoadCases, IntPtr ppabstrLoadCaseLabel, IntPtr ppabstrLoadCaseType);

    /// <summary>
    /// The label has no Out attribute, so it only goes to native code as a BSTR. The load count
    /// returns in plNumLoads and the load data goes through the raw IntPtr.
    /// </summary>
    [System.Runtime.InteropServices.DispId(22)]
    void GetNodalLoadsForLoadCase([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNodalLoadCaseLabel, ref int plNumLoads, IntPtr ppaNodalLoads);

    [System.Runtime.InteropServices.DispId(23)]
    void GetNumAnalyzedFrameLoadCases([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumAnalyzedLoadCases);

    /// <summary>
    /// All four outputs are In/Out, so their starting values are sent as well. Strings and ints are
    /// replaced by what native code writes.
    /// </summary>
    [System.Runtime.InteropServices.DispId(24)]
    void GetAnalyzedFrameLoadCaseInfo([System.Runtime.InteropServices.In] int nLoadCaseNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnLoadType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnSubLoadType);

    [System.Runtime.InteropServices.DispId(25)]
    void GetNumAvailFrameCombos([System.Runtime.InteropServices.In] ECOMBOTYPES eComboType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumAvailLoadCombos);

    /// <summary>
    /// palCaseIndex and padFactor each marshal as a pointer to one value. To receive all the terms,
    /// the caller passes the first element of int and double arrays holding at least as many
    /// entries as plNumTerms reports.
    /// </summary>
    [System.Runtime.InteropServices.DispId(26)]
    void GetAvailFrameCombo([System.Runtime.InteropServices.In] ECOMBOTYPES eComboType, [System.Runtime.InteropServices.In] int lComboNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumTerms, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int palCaseIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double padFactor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plSelected);

    /// <summary>
    /// riid is sent as a pointer to the GUID. The result comes back as an IUnknown-marshaled object
    /// that the caller casts to the interface it asked for.
    /// </summary>
    [System.Runtime.InteropServices.DispId(27)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
    object GetInterfacePointer([System.Runtime.InteropServices.In] ref Guid riid);

    /// <summary>
    /// The enum picks which interface is returned, and it is marshaled as IDispatch, so it suits
    /// late-bound use.
    /// </summary>
    [System.Runtime.InteropServices.DispId(28)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
    object GetDispInterfacePointerByEnum([System.Runtime.InteropServices.In] EINTERFACES nInterface);

    /// <summary>
    /// Because PreserveSig is not set, this int return and those of the later members are the
    /// native out-value, not the HRESULT, and failures still throw. psLoadCaseInfo is copied in and
    /// back out.
    /// </summary>
    [System.Runtime.InteropServices.DispId(29)]
    int GetLoadCaseInfo([System.Runtime.InteropServices.In] int lLoadCaseID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SLoadCaseInfo psLoadCaseInfo);

    /// <summary>
    /// palCaseIDsUsed likewise receives an array through its first element; pbstrLabel is marked In
    /// and Out, so a label set natively is copied back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.DispId(30)]
    int GetLoadSetPropInfo([System.Runtime.InteropServices.In] int lLoadSetPropID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumCaseIDsUsed, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int palCaseIDsUsed, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumReferances);

    /// <summary>
    /// lArraySize tells native code how many SLoad elements it may write, starting at the element
    /// passed by ref. The array behind it must be at least that long.
    /// </summary>
    [System.Runtime.InteropServices.DispId(31)]
    int GetLoadSetPropLoadCaseInfoArray([System.Runtime.InteropServices.In] int lLoadSetPropID, [System.Runtime.InteropServices.In] int lArraySize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SLoad paLoadMagnitudes);

    /// <summary>
    /// Both SCoordinate structs and the property ID are In/Out, so the caller's values are sent and
    /// then overwritten with the results.
    /// </summary>
    [System.Runtime.InteropServices.DispId(32)]
    int GetLineLoadSetInfo([System.Runtime.InteropServices.In] int lLineLoadSetID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SCoordinate pStartLoc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SCoordinate pEndLoc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plLoadSetPropID);

    /// <summary>
    /// paLoc is a ref to a single SCoordinate. It marshals as one struct's address, like the other
    /// ref array parameters.
    /// </summary>
    [System.Runtime.InteropServices.DispId(33)]
    int GetPointLoadSetInfo([System.Runtime.InteropServices.In] int lPointLoadSetID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SCoordinate paLoc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plLoadSetPropID);

    [System.Runtime.InteropServices.DispId(34)]
    int GetSurfaceLoadSetInfo([System.Runtime.InteropServices.In] int lSurfLoadSetID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plLoadSetPropID);

    /// <summary>
    /// plAnalysisCaseID is out rather than In/Out, so nothing is sent to native code and the value
    /// is only copied back after the call.
    /// </summary>
    [System.Runtime.InteropServices.DispId(35)]
    int GetAnalysisCaseIDFromAnalyzeNo([System.Runtime.InteropServices.In] int lAnalyzeNo, out int plAnalysisCaseID);
}
