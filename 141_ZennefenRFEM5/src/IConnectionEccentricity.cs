/*
 * Wraps one COM connection eccentricity object, allowing its data to be read, replaced through an
 * in-only reference, or deleted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("6069165E-4D86-4E9F-B6E9-BDD19152D62D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IConnectionEccentricity
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ConnectionEccentricity GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData(
            [In] ref ConnectionEccentricity Eccentricity);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
