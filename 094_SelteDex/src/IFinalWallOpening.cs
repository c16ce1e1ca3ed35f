namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("3869EBE4-2AD2-4A42-B31E-CA1FF5E25031"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFinalWallOpening
    {
        [DispId(1)]
        int lRawOpeningUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        int lWallUID { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The vertex collection arrives as a COM interface pointer that the runtime wraps.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetOpeningVertices();
    }
}
