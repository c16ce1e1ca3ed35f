/*
 * Declares the COM dual interface that managed code uses to read steel design data from a native
 * object. It returns the beam and column code strings, and per-beam composite properties, design
 * moments, displacements, camber and deck assignments keyed by an integer beam id. Every member is
 * InternalCall, so the runtime forwards each call to the COM object. Results come back through ref
 * parameters marked In and Out, so the caller must initialise each variable before passing it.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface id the COM object answers to, and members fill vtable
    /// slots in declaration order, so inserting or reordering members shifts later slots and breaks
    /// early-bound calls.
    /// </summary>
    [ComImport, Guid("0B7D411E-D430-4CD9-BDED-0871E72E0E4B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGravitySteelDesign1 {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Reset();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int plErrorID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void GetSteelDesignCode([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrBeamCode, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrColumnCode);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBeamCompositeProperties([In] int lBeamID, [In, Out] ref int plNumStudSegments, [In] int lSizeOfArrayOfStuds, [In, Out] ref int palNumStuds, [In, Out] ref int pbShored, [In, Out] ref double pdDeckAngleLeft, [In, Out] ref double pdDeckAngleRight, [In, Out] ref int pbEdgeOnLeft, [In, Out] ref int pbEdgeOnRight, [In, Out] ref double pdSlabWidthLeft, [In, Out] ref double pdSlabWidthRight, [In, Out] ref double pdMinSlabThicknessLeft, [In, Out] ref double pdMinSlabThicknessRight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void GetBeamDesignMoments([In] int lBeamID, [In, Out] ref double pdSEff_or_Mnp, [In, Out] ref double pdLeftPosMom, [In, Out] ref double pdLeftNegMom, [In, Out] ref double pdMidSpanPosMom, [In, Out] ref double pdMidSpanNegMom, [In, Out] ref double pdRightPosMom, [In, Out] ref double pdRightNegMom);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBeamCompDisp([In] int lBeamID, [In, Out] ref double pdInitialRight, [In, Out] ref double pdInitialCenter, [In, Out] ref double pdInitialLeft, [In, Out] ref double pdPostLiveRight, [In, Out] ref double pdPostLiveCenter, [In, Out] ref double pdPostLiveLeft, [In, Out] ref double pdPostTotalRight, [In, Out] ref double pdPostTotalCenter, [In, Out] ref double pdPostTotalLeft, [In, Out] ref double pdNetTotalRight, [In, Out] ref double pdNetTotalCenter, [In, Out] ref double pdNetTotalLeft);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void GetBeamNonCompDisp([In] int lBeamID, [In, Out] ref double pdDeadRight, [In, Out] ref double pdDeadCenter, [In, Out] ref double pdDeadLeft, [In, Out] ref double pdLiveRight, [In, Out] ref double pdLiveCenter, [In, Out] ref double pdLiveLeft, [In, Out] ref double pdNetTotalRight, [In, Out] ref double pdNetTotalCenter, [In, Out] ref double pdNetTotalLeft);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBeamCamber([In] int lBeamID, [In, Out] ref double pdCamber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetInterfacePointer([In] ref Guid riid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBeamDesignDecks([In] int lBeamID, [In, Out] ref EDeckType peDeckTypeLeft, [In, Out] ref int plDeckPropIDLeft, [In, Out] ref EDeckType peDeckTypeRight, [In, Out] ref int plDeckPropIDRight);
    }
}
