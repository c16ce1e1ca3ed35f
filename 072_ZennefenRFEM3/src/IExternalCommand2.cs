/*
 * Command interface whose Execute gets the structure as plain IUnknown, which the callee must cast
 * to a usable interface, plus a BSTR parameter string.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("8BF5686B-DC1B-4268-BC03-209A73BB8296")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExternalCommand2
    {
        void Execute([In, MarshalAs(UnmanagedType.IUnknown)] object pStructure, 
                     [In, MarshalAs(UnmanagedType.BStr)] string strParams);
    }
}
