/*
 * Declares a COM-imported dual interface for steel column settings, mostly as paired Get and Set
 * calls: trial sizes, plate values, selection strings, angles and integer flags. The runtime
 * forwards each call to the underlying COM object, so no managed code implements these members.
 * Getters return data through [In, Out] ref parameters, and setters take [In] values. Because
 * PreserveSig is absent, a failing HRESULT becomes an exception, and the declared int is the
 * method's own return value.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Method order here fixes the vtable slots used for early-bound calls, so members must not be
    /// reordered or removed; the DispId values serve late-bound IDispatch callers.
    /// </summary>
    [ComImport, Guid("51341FDC-E472-431C-A664-5F3596092258"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISteelColumnState
    {
        /// <summary>
        /// The requested interface GUID is passed by reference, and the result comes back as an
        /// IUnknown object that the caller casts to the managed interface it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetInterfacePointer([In] ref Guid riid);
        /// <summary>
        /// Selects the interface by an EINTERFACES value instead of a GUID and marshals the result
        /// as IDispatch, which suits late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int Reset();
        /// <summary>
        /// Every parameter is [In, Out]: the count, nine BSTR strings in three groups of three (W,
        /// T, P) and three integer flags are sent in and copied back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int GetTrialSizeData([In, Out] ref int plNumTrialSizes, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrWTrialSize1, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrWTrialSize2, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrWTrialSize3, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrTTrialSize1, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrTTrialSize2, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrTTrialSize3, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrPTrialSize1, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrPTrialSize2, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrPTrialSize3, [In, Out] ref int pbUseTG1, [In, Out] ref int pbUseTG2, [In, Out] ref int pbUseTG3);
        /// <summary>
        /// The strings are passed by ref but marked only [In], so any change the callee makes to
        /// them is not copied back; the count and flags are plain values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int SetTrialSizeData([In] int lNumTrialSizes, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrWTrialSize1, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrWTrialSize2, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrWTrialSize3, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrTTrialSize1, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrTTrialSize2, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrTTrialSize3, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrPTrialSize1, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrPTrialSize2, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrPTrialSize3, [In] int bUseTG1, [In] int bUseTG2, [In] int bUseTG3);
        /// <summary>
        /// The nine doubles come back in the same order that SetColPlateInfo accepts them, so the
        /// two argument lists must stay aligned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int GetColPlateInfo([In, Out] ref double pdPlateFPC, [In, Out] ref double pdPlateFy, [In, Out] ref double pdPlateMinFaceDim, [In, Out] ref double pdPlateMinSideDim, [In, Out] ref double pdPlateIncDim, [In, Out] ref double pdPlateIncThick, [In, Out] ref double pdPlateMinFootPar, [In, Out] ref double pdPlateMinFootPerp, [In, Out] ref double pdMinPlateFootDepth);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        int SetColPlateInfo([In] double dPlateFPC, [In] double dPlateFy, [In] double dPlateMinFaceDim, [In] double dPlateMinSideDim, [In] double dPlateIncDim, [In] double dPlateIncThick, [In] double dPlateMinFootPar, [In] double dPlateMinFootPerp, [In] double dMinPlateFootDepth);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int GetNumColLines([In, Out] ref int plNumColLines);
        /// <summary>
        /// Returns a selection string with an integer companion value; SetPlateAISCSelection takes
        /// the same pair by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        int GetPlateAISCSelection([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSelection, [In, Out] ref int plStlColBpBS5950_2000);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        int SetPlateAISCSelection([In, MarshalAs(UnmanagedType.BStr)] string bstrSelection, [In] int lStlColBpBS5950_2000);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        int GetDeckBracesColumn([In, Out] ref int plDeckBracesColumn);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        int SetDeckBracesColumn([In] int lDeckBracesColumn);
        /// <summary>
        /// The flag travels as an int rather than a bool, so callers read and pass integers
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        int GetColumnSkipLoaded([In, Out] ref int pbSkipLoaded);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        int SetColumnSkipLoaded([In] int bSkipLoaded);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        int GetStlColBS59502000([In, Out] ref int plVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        int SetStlColBS59502000([In] int lVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        int GetMaxSplitReactionAngle([In, Out] ref double pdVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        int SetMaxSplitReactionAngle([In] double dVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        int GetMaxBraceAngle([In, Out] ref double pdVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        int SetMaxBraceAngle([In] double dVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        int GetColAISCSelection([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSelection, [In, Out] ref int plStlColBS5950_2000);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        int SetColAISCSelection([In, MarshalAs(UnmanagedType.BStr)] string bstrSelection, [In] int lStlColBS5950_2000);
        /// <summary>
        /// This method has no return value, so its results arrive only through the two BSTR strings
        /// and the integer ID passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int plErrorID);
        /// <summary>
        /// The selection string goes in by value and the result comes back through plVal;
        /// GetBPWhichSubCode has the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        int GetStlColWhichSubCode([In, MarshalAs(UnmanagedType.BStr)] string bstrSelection, [In, Out] ref int plVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        int GetBPWhichSubCode([In, MarshalAs(UnmanagedType.BStr)] string bstrSelection, [In, Out] ref int plVal);
    }
}
