/*
 * Gives managed code read access to calculated results held by a COM object: whole-model sums and
 * maxima, and records for supports, nodes, members, member sets, cross-sections, surfaces and
 * solids. Most result kinds follow one pattern. A Count call, for one item number and ITEM_AT
 * selector or for all items, comes first, and its paired Arr call then fills an array that the
 * caller allocates and sizes with iSize. Extreme variants repeat this pattern for extreme values.
 * No state is kept on the managed side, and every call goes to the COM object behind the
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// The runtime uses this GUID as the interface ID when it queries a COM object for this
    /// interface, so it must match the native definition exactly or the cast fails.
    /// </summary>
    [Guid("4907D82C-953C-4EC6-825D-723A8FDA1AF5")]
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfLoadResults
    {
        /// <summary>
        /// Because the interface is IUnknown-based, each call is dispatched by vtable slot in
        /// declaration order. Moving, inserting or removing any method shifts every later slot, so
        /// calls would reach the wrong native function. No PreserveSig is applied, so the native
        /// method returns an HRESULT: the C# return value is the trailing out value, and a failing
        /// HRESULT is thrown as an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RF_RESULTS_SUM rfGetSum();

        /// <summary>
        /// Like rfGetSum, this returns one whole-model struct by value, so no array or count call
        /// is needed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RF_RESULTS_MAX rfGetMax();


        // Methods of node support forces 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNSFCount([In] int iNodeNo, [In] ITEM_AT at);
        /// <summary>
        /// LPArray passes native code only a pointer to the first element, so native code learns
        /// the capacity only from iSize, and iSize must not exceed pArray.Length. [Out] copies the
        /// filled elements back into the managed array. For example, if rfGetNSFCount returns 12
        /// for a node, allocate new RF_RESULTS_NSF[12] and pass 12 as iSize.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNSFArr([In] int iNodeNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_NSF[] pArray);
        /// <summary>
        /// This has no node number or ITEM_AT, so the count covers every node and sizes the array
        /// for rfGetNSFAllArr instead of rfGetNSFArr.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNSFAllCount();
        /// <summary>
        /// The array must be sized from rfGetNSFAllCount, not from a per-node count, because this
        /// call fills records across all nodes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNSFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_NSF[] pArray);
        /// <summary>
        /// Returns the support-force summary directly as a struct, with no count and array pair.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RF_RESULTS_NSF_SUMMARY rfGetNSFSum();


        // Methods of line support forces 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetLSFCount([In] int iLineNo, [In] ITEM_AT at);
        /// <summary>
        /// Mirrors rfGetNSFArr for one line: size the array from rfGetLSFCount with the same line
        /// number and ITEM_AT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetLSFArr([In] int iLineNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_LSF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetLSFAllCount();
        /// <summary>
        /// Sized from rfGetLSFAllCount, for records across all lines.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetLSFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_LSF[] pArray);
        /// <summary>
        /// Returns the line support summary as one struct, as rfGetNSFSum does for nodes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RF_RESULTS_LSF_SUMMARY rfGetLSFSum();


        // Methods of nodal displacements 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNDCount([In] int iNodeNo, [In] ITEM_AT at);
        /// <summary>
        /// Same contract as the other Arr calls, with RF_RESULTS_ND records for one node.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNDArr([In] int iNodeNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_ND[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNDAllCount();
        /// <summary>
        /// Sized from rfGetNDAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetNDAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_ND[] pArray);

        /// <summary>
        /// Nodal extremes come back as a single struct. Member and cross-section extremes below
        /// need a count and an array instead.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        RF_RESULTS_ND_EXTREME rfGetNDExtreme();


        /// <summary>
        /// Per-member MD records follow the same Count then Arr pattern, keyed by member number and
        /// ITEM_AT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDCount([In] int iMemberNo, [In] ITEM_AT at);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDArr([In] int iMemberNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MD[] pArray);
        /// <summary>
        /// Covers all members; pair it with rfGetMDAllArr.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDAllCount();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MD[] pArray);

        /// <summary>
        /// Extreme records use their own type, RF_RESULTS_MD_EXTREME. The array for rfGetMDExtreme
        /// must be of that type and sized from this count, not from rfGetMDCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDExtremeCount([In] int iMemberNo, [In] ITEM_AT at);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDExtreme([In] int iMemberNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MD_EXTREME[] pArray);
        /// <summary>
        /// All-member extreme count; it sizes the RF_RESULTS_MD_EXTREME array for
        /// rfGetMDAllExtreme.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDAllExtremeCount();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMDAllExtreme([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MD_EXTREME[] pArray);


        // Methods of member internal forces 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFCount([In] int iMemberNo, [In] ITEM_AT at);
        /// <summary>
        /// One member's internal-force records; size the array from rfGetMIFCount with the same
        /// arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFArr([In] int iMemberNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFAllCount();
        /// <summary>
        /// Sized from rfGetMIFAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MIF[] pArray);
        /// <summary>
        /// This count sizes the array for rfGetMIFExtreme, which uses the same RF_RESULTS_MIF type
        /// as rfGetMIFArr. Only the count differs, so the two counts must not be swapped.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFExtremeCount([In] int iMemberNo, [In] ITEM_AT at);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFExtreme([In] int iMemberNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MIF[] pArray);
        /// <summary>
        /// Count for rfGetMIFAllExtreme across all members.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFAllExtremeCount();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMIFAllExtreme([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MIF[] pArray);


        // Methods of member sets internal forces 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFCount([In] int iSetNo, [In] ITEM_AT at);
        /// <summary>
        /// Same pattern keyed by set number. Size the RF_RESULTS_SMIF array from rfGetSMIFCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFArr([In] int iSetNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SMIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllCount();
        /// <summary>
        /// Sized from rfGetSMIFAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SMIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFExtremeCount([In] int iSetNo, [In] ITEM_AT at);
        /// <summary>
        /// Uses the RF_RESULTS_SMIF type for its extremes too, sized from rfGetSMIFExtremeCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFExtreme([In] int iSetNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SMIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllExtremeCount();
        /// <summary>
        /// Sized from rfGetSMIFAllExtremeCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllExtreme([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SMIF[] pArray);


        // Methods of cross-sections internal forces 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFCount([In] int iCrScNo, [In] ITEM_AT at);
        /// <summary>
        /// Keyed by cross-section number and ITEM_AT; size the array from rfGetCRSCIFCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFArr([In] int iCrScNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_CRSCIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllCount();
        /// <summary>
        /// Sized from rfGetCRSCIFAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_CRSCIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFExtremeCount([In] int iCrScNo, [In] ITEM_AT at);
        /// <summary>
        /// Extremes share the RF_RESULTS_CRSCIF type, sized from rfGetCRSCIFExtremeCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFExtreme([In] int iCrScNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_CRSCIF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllExtremeCount();
        /// <summary>
        /// Sized from rfGetCRSCIFAllExtremeCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllExtreme([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_CRSCIF[] pArray);


        // Methods of member center of gravity stresses 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFCount([In] int iMemberNo, [In] ITEM_AT at);
        /// <summary>
        /// Per-member records of type RF_RESULTS_MCF, sized from rfGetMCFCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFArr([In] int iMemberNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MCF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFAllCount();
        /// <summary>
        /// Sized from rfGetMCFAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MCF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFExtremeCount([In] int iMemberNo, [In] ITEM_AT at);
        /// <summary>
        /// Unlike MIF, SMIF and CRSCIF, MCF extremes have a separate record type,
        /// RF_RESULTS_MCF_EXTREME. The array must be of that type and sized from
        /// rfGetMCFExtremeCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFExtreme([In] int iMemberNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MCF_EXTREME[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFAllExtremeCount();
        /// <summary>
        /// Sized from rfGetMCFAllExtremeCount, with RF_RESULTS_MCF_EXTREME elements.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetMCFAllExtreme([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_MCF_EXTREME[] pArray);


        // Methods of surface displacements 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSDCount([In] int iSurfaceNo, [In] ITEM_AT at);
        /// <summary>
        /// Surface results offer only the Count and Arr pairs, with no extreme or summary calls.
        /// Size the array from rfGetSDCount with the same surface number and ITEM_AT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSDArr([In] int iSurfaceNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SD[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSDAllCount();
        /// <summary>
        /// Sized from rfGetSDAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSDAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SD[] pArray);


        // Methods of surface forces 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSFCount([In] int iSurfaceNo, [In] ITEM_AT at);
        /// <summary>
        /// Same contract, with RF_RESULTS_SF records for one surface.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSFArr([In] int iSurfaceNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SF[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSFAllCount();
        /// <summary>
        /// Sized from rfGetSFAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSFAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SF[] pArray);


        // Methods of surface stresses 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSSCount([In] int iSurfaceNo, [In] ITEM_AT at);
        /// <summary>
        /// One surface's RF_RESULTS_SS records, sized from rfGetSSCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSSArr([In] int iSurfaceNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SS[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSSAllCount();
        /// <summary>
        /// Sized from rfGetSSAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSSAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SS[] pArray);


        // Methods of surface center of gravity stresses 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSCSCount([In] int iSurfaceNo, [In] ITEM_AT at);
        /// <summary>
        /// One surface's RF_RESULTS_SCS records, sized from rfGetSCSCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSCSArr([In] int iSurfaceNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SCS[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSCSAllCount();
        /// <summary>
        /// Sized from rfGetSCSAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetSCSAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_SCS[] pArray);


        // Methods of solid displacements 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDDCount([In] int iSolidNo, [In] ITEM_AT at);
        /// <summary>
        /// Solid results follow the surface pattern, keyed by solid number. Size the array from
        /// rfGetDDCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDDArr([In] int iSolidNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_DD[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDDAllCount();
        /// <summary>
        /// Sized from rfGetDDAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDDAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_DD[] pArray);


        // Methods of solid stresses 
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDSCount([In] int iSolidNo, [In] ITEM_AT at);
        /// <summary>
        /// One solid's RF_RESULTS_DS records, sized from rfGetDSCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDSArr([In] int iSolidNo, [In] ITEM_AT at, [In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_DS[] pArray);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDSAllCount();
        /// <summary>
        /// Sized from rfGetDSAllCount.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int rfGetDSAllArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RESULTS_DS[] pArray);
        
        
        /// <summary>
        /// By default DateTime crosses COM as an OLE Automation DATE value and is converted back to
        /// DateTime on return. This method must stay last to keep its vtable slot.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        DateTime rfGetCalculationTime();
    }
}
