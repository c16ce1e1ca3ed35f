/*
 * Declares a hidden COM interface whose Export and Import both take a structure as raw IUnknown
 * plus a BSTR parameter string. Declaration order fixes the vtable slots, so reordering the two
 * methods breaks calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("2A9E1665-FFC6-4C90-9CFB-F0BDADE1CCBD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExportImport
    {
        void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pStructure,
                    [In, MarshalAs(UnmanagedType.BStr)] string strParams);

        void Import([In, MarshalAs(UnmanagedType.IUnknown)] object pStructure,
                    [In, MarshalAs(UnmanagedType.BStr)] string strParams);

    }
}
