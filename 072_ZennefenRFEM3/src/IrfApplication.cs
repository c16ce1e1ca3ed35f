/*
 * Declares ITEM_AT and the application-level COM interface. The interface reaches structures by
 * name, by index, as the active one or through a first/next pair, and exposes licence, window,
 * version, path, language and status-bar calls. As an IUnknown-based interface, its vtable follows
 * declaration order. Without PreserveSig, each failing HRESULT surfaces as a COMException.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    #region enum ITEM_AT
    public enum ITEM_AT
    {
        AT_INDEX = 0,
        AT_NO = 1
    };
    #endregion


    [ComImport]
    [Guid("E8DC4460-D421-48A1-B45A-3A9B0914A2D4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfApplication
    {   
        void rfLockLicence( );

        void rfUnlockLicence( );

        /// <summary>
        /// These bool returns carry no MarshalAs, so they use the COM interop default of
        /// VARIANT_BOOL.
        /// </summary>
        bool rfIsLicencedCOM( );

        bool rfIsLicencedAPP( );

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfStructure rfOpenStructure([In, MarshalAs(UnmanagedType.BStr)] string name);

        int rfGetStructureCount( );

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfStructure rfGetStructure([In] int index);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfStructure rfGetActiveStructure( );

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfStructure rfGetFirstStructure( );

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfStructure rfGetNextStructure( );

        void rfShowApplication( );

        void rfCloseApplication( );

        [return: MarshalAs(UnmanagedType.BStr)]
        string rfGetAppVersion( );

        [return: MarshalAs(UnmanagedType.BStr)]
        string rfGetAppPath( );

        [return: MarshalAs(UnmanagedType.BStr)]
        string rfGetLanguage( );

        void rfSetLanguage([In, MarshalAs(UnmanagedType.BStr)] string strLanguage);

        void rfSetStatusBarText([In, MarshalAs(UnmanagedType.BStr)] string strText);
    }
}
