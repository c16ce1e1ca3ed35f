/*
 * Adds rfIsMaterialInDB, a bool check by name. The base lookup is redeclared with new ahead of it
 * to keep the inherited vtable slot first.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("B5AB373E-A685-466D-9B76-9A5ECD09E790")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDatabaseMat2 : IrfDatabaseMat
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfMaterialDB rfGetMaterial([In, MarshalAs(UnmanagedType.BStr)] string strName);

        bool rfIsMaterialInDB([In, MarshalAs(UnmanagedType.BStr)] string strName);
    }
}
