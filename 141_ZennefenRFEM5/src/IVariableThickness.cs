/*
 * Declares an IUnknown-based COM interface with two methods: one returns the variable thickness
 * data as a struct copy, the other writes a changed struct back by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComImport]
    [Guid("97C212F4-CA21-40D9-A0DC-2295B12A16B5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVariableThickness
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        VariableThickness GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref VariableThickness Thickness);
    }
}
