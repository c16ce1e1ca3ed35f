namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("EED9A301-D28E-43E1-9850-B1A76D5B52C0"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFinalWallOpenings
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFinalWallOpening GetAt([In] int lIndex);
        /// <summary>
        /// Get and GetAt both take an int but look up by different keys. Swapping them still
        /// compiles yet passes the wrong kind of number.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        IFinalWallOpening Get([In] int lUID);
    }
}
