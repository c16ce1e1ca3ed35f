/*
 * COM interface that looks up a database cross section by a BSTR name and returns it as
 * IrfCrossSectionDB.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("3B7C52F5-828E-40EC-A00E-2246FF6C2CEC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDatabaseCrSc
    {
        [return:MarshalAs(UnmanagedType.Interface)]
        IrfCrossSectionDB rfGetCrossSection([In, MarshalAs(UnmanagedType.BStr)] string strName);
    }
}
