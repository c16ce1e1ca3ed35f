/*
 * Wraps a contact solid, an ISolid carrying extra ContactSolid data. The ISolid methods are
 * declared again with new so that they come first in the vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("47D357BA-3D25-43D5-8E5A-E3EED45D8FF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IContactSolid : ISolid
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        new Solid GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetData(
            [In] ref Solid Solid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new SolidAxes GetAxes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetAxes(
            [In] ref SolidAxes Axes);

        /// <summary>
        /// The extra-data pair follows the redeclared ISolid slots and depends on their order
        /// matching ISolid's exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ContactSolid GetExtraData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraData(
            [In] ref ContactSolid Solid);
    }
}
