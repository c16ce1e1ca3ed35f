/*
 * Reads isoline drawing output from a native COM object as seven record kinds (layers, arcs,
 * circles, lines, points, styles and texts). Each kind is fetched with a Count call followed by
 * the matching Array call, which fills an array the caller allocates. The interface derives from
 * IUnknown, so the runtime calls each member by its position in the native vtable, and the
 * declaration order must stay as it is.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Casting a COM object to this type makes the runtime QueryInterface for the IID in the Guid
    /// attribute; an object lacking it fails the cast with InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5BDCFA59-8349-4A21-bd69-3d4480afd196")]
    public interface IrfExportIsolines
    {
        /// <summary>
        /// PreserveSig is left at its default, so the native method returns an HRESULT and hands
        /// the count back through a hidden out pointer; a failing HRESULT is thrown as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetLayerCount();

        /// <summary>
        /// Example: rfGetLayerCount returns 5, so allocate new RF_ISO_LAYER[5] and pass 5. The
        /// native buffer is sized from pArray.Length, not from iSize, so iSize must not exceed it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetLayerArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_LAYER[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetArcCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetArcArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_ARC[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetCircleCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetCircleArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_CIRCLE[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetLineCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetLineArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_LINE[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetPointCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetPointArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_POINT[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetStyleCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetStyleArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_STYLE[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetTextCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetTextArray([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ISO_TEXT[] pArray);
    }
}
