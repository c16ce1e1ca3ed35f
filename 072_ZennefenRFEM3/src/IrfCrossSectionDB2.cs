/*
 * Extends IrfCrossSectionDB with shape and clipboard calls. .NET does not lay out base COM
 * interface slots for an imported interface, so the four inherited methods are redeclared with
 * new, first and in base order. This keeps rfGetShape and the clipboard calls in the right vtable
 * slots.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("01D9AA2C-E2B0-4D58-A09B-1BF674C12D3D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfCrossSectionDB2 : IrfCrossSectionDB
    {
        new double rfGetProperty([In] DB_CRSC_PROPERTY_ID prop);

        new int rfGetPropertyCount();

        new int rfGetPropertyArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] DB_CRSC_PROPERTY_ID[] pProps,
                                 [Out, MarshalAs(UnmanagedType.LPArray)] double[] pValues);

        new int rfGetPropertyArrAll([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] DB_CRSC_PROPERTY[] pArray);

        CURVE_2D[] rfGetShape();

        void rfCopyGraphicsToClipboard([In] ref DB_CRSC_GRAPHICS_CONFIG pConfig);

        void rfEmptyClipboard();
    }
}
