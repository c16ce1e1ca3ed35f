/*
 * Wraps a compound solid, an ISolid carrying extra CompoundSolid data. The ISolid methods are
 * declared again with new so that they come first in the vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("029D58A5-1B61-43CB-8A50-F2BA903E1AA2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ICompoundSolid : ISolid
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
        CompoundSolid GetExtraData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraData(
            [In] ref CompoundSolid Solid);
    }
}
