/*
 * COM command interface whose single Execute receives the structure already typed as IrfStructure,
 * so the callee needs no cast.
 */
using System;
using System.Runtime.InteropServices;
 
namespace Zennefen.RFEM3
{  
    [ComImport]
    [Guid("A7D52731-A4E8-4CE8-8BFE-85F00982B28D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExternalCommand
    {
        void Execute([In, MarshalAs(UnmanagedType.Interface)] IrfStructure pStructure);
    }
}
