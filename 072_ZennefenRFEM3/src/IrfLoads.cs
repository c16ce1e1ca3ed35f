/*
 * Declares the COM interface that manages load cases, load groups and load combinations. Each kind
 * follows one pattern: a count, a single-item get or set that returns that item's own interface,
 * and array get and set calls that move caller-allocated arrays of structs. Result flags can be
 * checked, the last object number per load type read, and area loads generated from an area plus
 * varying items. Because the interface is IUnknown-based, the native vtable follows declaration
 * order, so members must not be reordered.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport, Guid("97889657-BA3C-4F9E-AECF-C1CEE167AB48"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfLoads
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool rfHasResults();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool rfHasLCResults();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool rfHasLGResults();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool rfHasCoResults();

        /// <summary>
        /// Takes and returns nothing. Any rule that edits must sit between this call and
        /// rfFinishModification is kept by the COM server, not by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfPrepareModification();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfFinishModification();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfDeleteLoads();

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLoadCaseCount();

        /// <summary>
        /// Returns the item's live interface, not a copy of its data. Because signatures are not
        /// preserved, a failing HRESULT from the server is raised as a COMException instead of
        /// being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadCase rfGetLoadCase(int iNo, ITEM_AT at);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadCase rfSetLoadCase(ref RF_LOAD_CASE pLC);

        /// <summary>
        /// The caller allocates pArray with at least iSize elements. The Out LPArray marshaling
        /// copies the filled elements back after the call, and the same shape repeats for groups
        /// and combinations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLoadCaseArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_CASE[] pArray);

        /// <summary>
        /// The array is copied only into the call, so any change the server makes to it is not seen
        /// by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfSetLoadCaseArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_CASE[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLoadGroupCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadGroup rfGetLoadGroup(int iNo, ITEM_AT at);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadGroup rfSetLoadGroup(ref RF_LOAD_GROUP pLG);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLoadGroupArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_GROUP[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfSetLoadGroupArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_GROUP[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLoadCombinationCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadCombination rfGetLoadCombination(int iNo, ITEM_AT at);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadCombination rfSetLoadCombination(ref RF_LOAD_COMBINATION pCo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLoadCombinationArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_COMBINATION[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfSetLoadCombinationArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_COMBINATION[] pArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int rfGetLastObjectNo([In] RF_LOAD_TYPE type);

        /// <summary>
        /// Unlike the other array parameters, pVarying has no MarshalAs. It therefore uses the
        /// default COM marshaling for a by-reference array rather than a caller-sized LPArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfGenerateAreaLoad([In] ref RF_LOAD_AREA pArea, [In] ref RF_LOAD_AREA_VARYING_ITEM[] pVarying);
    }
}
