/*
 * Declares the callback interfaces through which calculation status text and completion are
 * reported. IrfNotify2 adds a completion call that carries an array of RF_CALC_ERROR records. It
 * repeats the base methods first so its vtable matches the native layout. A managed delegate
 * mirrors the completion callback's signature.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Marked not COM-visible, so only managed code sees this delegate. It shares the by-reference
    /// bool signature of rfCalculationFinished.
    /// </summary>
    [ComVisible(false)]
    public delegate void IrfNotify_rfCalculationFinishedEventHandler([In, Out] ref bool success);

    [ComImport, Guid("AEDC77D8-FE91-4180-B26D-2A25D5EA8265"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfNotify
    {

        /// <summary>
        /// The status string goes both ways as a BSTR, so the callee may replace it and the caller
        /// sees the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfCalculationStatus([In, Out, MarshalAs(UnmanagedType.BStr)] ref string status);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfCalculationFinished([In, Out] ref bool success);
    }

    [ComImport, Guid("84C8C216-7735-4D41-B3BE-3CD7611C7223"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfNotify2 : IrfNotify
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfCalculationStatus([In, Out, MarshalAs(UnmanagedType.BStr)] ref string status);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfCalculationFinished([In, Out] ref bool success);

        /// <summary>
        /// With no MarshalAs, the error array uses default COM array marshaling. In and Out allow
        /// its contents to be copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfCalculationFinished2([In, Out] RF_CALC_ERROR[] arrErrors);
    }
}
