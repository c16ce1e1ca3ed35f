/*
 * Wraps a COM cross-section object, allowing its data to be read, replaced or deleted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("069B7F41-40F7-4153-B73A-40DA98A8B74A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ICrossSection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        CrossSection GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData(
            [In] ref CrossSection CrossSection);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// The database cross-section comes back as a bare IUnknown wrapped in an object, so the
        /// caller has to cast it to a specific interface before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetDatabaseCrossSection();
    }
}
