/*
 * Adds a bool check by name. rfGetCrossSection is redeclared with new first, so the inherited slot
 * precedes rfIsCrossSectionInDB in the vtable.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("D5E2E9BF-00C5-4789-AD79-6FED005C070A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDatabaseCrSc2 : IrfDatabaseCrSc
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfCrossSectionDB rfGetCrossSection([In, MarshalAs(UnmanagedType.BStr)] string strName );

        bool rfIsCrossSectionInDB([In, MarshalAs(UnmanagedType.BStr)] string strName);
    }

}
