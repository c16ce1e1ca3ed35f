/*
 * Declares a COM interop interface that extends IrfLoadResults with calls for reading calculation
 * results out of a native result object. Most of the data comes in pairs. A Count call returns how
 * many records exist for one item, for all items or for the extremes, and a matching Arr or
 * Extreme call fills a caller-allocated array of result structs. Calls whose names end in 2 repeat
 * many of these pairs and add a coordinate-system selector, which both halves of a pair take. Sum,
 * Max, summary and extreme calls return a single struct instead, and rfGetCalculationTime returns
 * a DateTime.
 */
namespace Zennefen.RFEM3
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ComImport and this Guid, casting a runtime-callable wrapper to this interface performs
    /// QueryInterface for that IID. InterfaceIsIUnknown means each call goes through an early-bound
    /// vtable slot, and the slot comes from the member's position in this declaration. Inserting,
    /// removing or reordering members therefore shifts every later slot, and calls then land on the
    /// wrong native function.
    /// </summary>
    [ComImport()]
    [Guid("80F877CF-3885-41D7-AE6F-999B7CA01C72")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfLoadResults2
        : Zennefen.RFEM3.IrfLoadResults
    {
        
        /// <summary>
        /// PreserveSig is not set, so each method's native form returns an HRESULT and the declared
        /// return value is its trailing out-retval parameter. A failing HRESULT is raised as an
        /// exception. No int or struct returned here carries an error code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_SUM rfGetSum();
        
        /// <summary>
        /// Like rfGetSum above, this takes no item number or selector. The whole struct comes back
        /// through the retval pointer, so no caller buffer is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_MAX rfGetMax();
        
        /// <summary>
        /// Takes the same iNodeNo and at as rfGetNSFArr below. Its result is the value to use both
        /// as that call's iSize and as the length of the array you allocate for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSFCount([In()] int iNodeNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        /// <summary>
        /// Example: if rfGetNSFCount(5, at) returns 3, allocate new RF_RESULTS_NSF[3] and call
        /// rfGetNSFArr(5, at, 3, arr). With [Out] and LPArray, the native side receives only a
        /// pointer to the first element and no length. That makes iSize its only bound, so iSize
        /// must not exceed arr.Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSFArr([In()] int iNodeNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_NSF[] pArray);
        
        /// <summary>
        /// The All calls drop both the item number and the ITEM_AT argument and cover every node at
        /// once. This count pairs with rfGetNSFAllArr and with no per-node call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSFAllCount();
        
        /// <summary>
        /// The per-node sizing rule applies here too: pArray must hold at least iSize
        /// RF_RESULTS_NSF elements, with iSize taken from rfGetNSFAllCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_NSF[] pArray);
        
        /// <summary>
        /// Returns one RF_RESULTS_NSF_SUMMARY by value through the retval slot, so there is nothing
        /// to size or allocate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_NSF_SUMMARY rfGetNSFSum();
        
        /// <summary>
        /// The LSF group repeats the NSF layout, keyed by iLineNo instead of a node number: a
        /// per-line pair, an all-lines pair and then a summary struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSFCount([In()] int iLineNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        /// <summary>
        /// Uses the same iLineNo and at that were passed to rfGetLSFCount. pArray must have at
        /// least iSize elements because the pointer it becomes carries no length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSFArr([In()] int iLineNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_LSF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSFAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_LSF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_LSF_SUMMARY rfGetLSFSum();
        
        /// <summary>
        /// The ND group, keyed by node, has per-node and all-nodes pairs. Its single-struct call is
        /// rfGetNDExtreme rather than a Sum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNDCount([In()] int iNodeNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNDArr([In()] int iNodeNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_ND[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNDAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNDAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_ND[] pArray);
        
        /// <summary>
        /// Takes no arguments and returns one RF_RESULTS_ND_EXTREME. This struct type is separate
        /// from the RF_RESULTS_ND elements the arrays above use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_ND_EXTREME rfGetNDExtreme();
        
        /// <summary>
        /// The MD group has three pairs: per member, all members, and extremes for both. Its
        /// extreme calls fill RF_RESULTS_MD_EXTREME arrays, which are a different element type from
        /// the RF_RESULTS_MD arrays the plain calls fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDArr([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD[] pArray);
        
        /// <summary>
        /// This count sizes rfGetMDExtreme, not rfGetMDArr. Each Extreme call takes its length from
        /// its own ExtremeCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDExtremeCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        /// <summary>
        /// Extreme calls leave Arr out of their names but follow the same convention: iSize comes
        /// from the matching count, and pArray holds at least iSize elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDExtreme([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD_EXTREME[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDAllExtremeCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMDAllExtreme([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD_EXTREME[] pArray);
        
        /// <summary>
        /// The MIF group has the same four pairs as MD. Unlike MD, its extreme calls reuse
        /// RF_RESULTS_MIF as the element type, so one array type serves both kinds, though each
        /// array's length still comes from its own count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFArr([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFExtremeCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        /// <summary>
        /// The element type is the same as in rfGetMIFArr, but the length must come from
        /// rfGetMIFExtremeCount and not from rfGetMIFCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFExtreme([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFAllExtremeCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIFAllExtreme([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        /// <summary>
        /// The SMIF group is keyed by iSetNo and has the same four pairs as MIF. It uses
        /// RF_RESULTS_SMIF for both the plain and the extreme arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFCount([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFArr([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFExtremeCount([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFExtreme([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllExtremeCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIFAllExtreme([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        /// <summary>
        /// The CRSCIF group is keyed by iCrScNo, has the same four-pair layout and uses
        /// RF_RESULTS_CRSCIF throughout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFCount([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFArr([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFExtremeCount([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFExtreme([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllExtremeCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIFAllExtreme([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        /// <summary>
        /// The MCF group is keyed by member number. Like MD, its extreme calls fill a separate
        /// RF_RESULTS_MCF_EXTREME element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFArr([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFExtremeCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFExtreme([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF_EXTREME[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFAllExtremeCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCFAllExtreme([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF_EXTREME[] pArray);
        
        /// <summary>
        /// The SD, SF, SS and SCS groups are keyed by iSurfaceNo. Each has only a per-surface pair
        /// and an all-surfaces pair, with no extreme or summary calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSDCount([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSDArr([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSDAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSDAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSFCount([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSFArr([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSFAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSFAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SF[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSSCount([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSSArr([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SS[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSSAllCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSSAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SS[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSCSCount([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSCSArr([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SCS[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSCSAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSCSAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SCS[] pArray);
        
        /// <summary>
        /// The DD and DS groups are keyed by iSolidNo and have two pairs each, built like the
        /// surface groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDDCount([In()] int iSolidNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDDArr([In()] int iSolidNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_DD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDDAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDDAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_DD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDSCount([In()] int iSolidNo, [In()] Zennefen.RFEM3.ITEM_AT at);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDSArr([In()] int iSolidNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_DS[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDSAllCount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDSAllArr([In()] int iSize, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_DS[] pArray);

        /// <summary>
        /// DateTime in a COM interface call is marshaled as an OLE Automation DATE, which is a
        /// double. The returned value is converted from that form and has DateTimeKind.Unspecified,
        /// so it carries no time zone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        DateTime rfGetCalculationTime();

        /// <summary>
        /// From here on, the calls named with 2 repeat earlier groups and add a flag. A bool with
        /// no MarshalAs is marshaled as a VARIANT_BOOL in COM interface calls. In the Arr calls the
        /// flag comes after iSize and before pArray, so the argument order differs from the Count
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSF2Count([In()] int iNodeNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bLocalCS);
        
        /// <summary>
        /// Pass the same iNodeNo, at and bLocalCS here that were passed to rfGetNSF2Count.
        /// Otherwise the array is sized from a count taken under a different selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSF2Arr([In()] int iNodeNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_NSF[] pArray);
        
        /// <summary>
        /// The All form keeps the flag but drops the node number and ITEM_AT, so it pairs with
        /// rfGetNSF2AllArr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSF2AllCount([In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetNSF2AllArr([In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_NSF[] pArray);
        
        /// <summary>
        /// Same return type as rfGetNSFSum, but it takes the bLocalCS flag, so two calls with
        /// different flags can return different summaries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_NSF_SUMMARY rfGetNSF2Sum([In()] bool bLocalCS);
        
        /// <summary>
        /// The LSF2 group mirrors LSF and adds bLocalCS, including to its summary call
        /// rfGetLSF2Sum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSF2Count([In()] int iLineNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSF2Arr([In()] int iLineNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_LSF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSF2AllCount([In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLSF2AllArr([In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_LSF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        Zennefen.RFEM3.RF_RESULTS_LSF_SUMMARY rfGetLSF2Sum([In()] bool bLocalCS);
        
        /// <summary>
        /// The MD2 calls take RF_RESULTS_MEMBER_CS by ref marked [In]. It is passed as a pointer to
        /// the caller's variable, so it needs a variable rather than a temporary value. [In]
        /// declares it input only, so read results from the return value and pArray, not from pCS.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2Count([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2Arr([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD[] pArray);
        
        /// <summary>
        /// Pass the same pCS contents to this count and to rfGetMD2AllArr so the array length
        /// matches the call that fills it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2AllCount([In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2AllArr([In()] int iSize, [In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD[] pArray);
        
        /// <summary>
        /// Like the MD extreme calls, this pair uses RF_RESULTS_MD_EXTREME elements, sized by this
        /// count with the same iMemberNo, at and pCS.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2ExtremeCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2Extreme([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD_EXTREME[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2AllExtremeCount([In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMD2AllExtreme([In()] int iSize, [In()] ref Zennefen.RFEM3.RF_RESULTS_MEMBER_CS pCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MD_EXTREME[] pArray);

        /// <summary>
        /// MIF2 takes bMemberCS rather than bLocalCS and keeps MIF's four pairs and single element
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2Count([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2Arr([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2AllCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2AllArr([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        /// <summary>
        /// This sizes rfGetMIF2Extreme only, and it must get the same bMemberCS as that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2ExtremeCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2Extreme([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2AllExtremeCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMIF2AllExtreme([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MIF[] pArray);
        
        /// <summary>
        /// SMIF2 is keyed by iSetNo, with bMemberCS threaded through all eight calls. Each count
        /// pairs with the array call of the same kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2Count([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2Arr([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2AllCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2AllArr([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2ExtremeCount([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2Extreme([In()] int iSetNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2AllExtremeCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSMIF2AllExtreme([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SMIF[] pArray);
        
        /// <summary>
        /// CRSCIF2 is keyed by iCrScNo and follows the MIF2 layout with bMemberCS.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2Count([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2Arr([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2AllCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2AllArr([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2ExtremeCount([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2Extreme([In()] int iCrScNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2AllExtremeCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetCRSCIF2AllExtreme([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_CRSCIF[] pArray);
        
        /// <summary>
        /// MCF2 is keyed by member number with bMemberCS. Its extreme pair fills
        /// RF_RESULTS_MCF_EXTREME, the same as in MCF.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2Count([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2Arr([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2AllCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2AllArr([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2ExtremeCount([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2Extreme([In()] int iMemberNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF_EXTREME[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2AllExtremeCount([In()] bool bMemberCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetMCF2AllExtreme([In()] int iSize, [In()] bool bMemberCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_MCF_EXTREME[] pArray);
        
        /// <summary>
        /// SD2 adds bLocalCS to the SD group's two pairs. Of the surface groups, only SD has a
        /// counterpart with a flag in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSD2Count([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSD2Arr([In()] int iSurfaceNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSD2AllCount([In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetSD2AllArr([In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_SD[] pArray);
        
        /// <summary>
        /// DD2 adds bLocalCS to DD's two pairs. DS has no counterpart with a flag here, and like
        /// every Arr call this one needs an array of at least iSize elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDD2Count([In()] int iSolidNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDD2Arr([In()] int iSolidNo, [In()] Zennefen.RFEM3.ITEM_AT at, [In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_DD[] pArray);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDD2AllCount([In()] bool bLocalCS);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetDD2AllArr([In()] int iSize, [In()] bool bLocalCS, [Out(), MarshalAs(UnmanagedType.LPArray)] Zennefen.RFEM3.RF_RESULTS_DD[] pArray);
    }
}
