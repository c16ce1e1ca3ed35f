/*
 * COM interface that looks up a database material by a BSTR name and returns it as IrfMaterialDB.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("443B2FFE-7CA3-48C4-80F8-D6DBD96029A9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDatabaseMat
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterialDB rfGetMaterial([In, MarshalAs(UnmanagedType.BStr)] string strName);
    }
}
