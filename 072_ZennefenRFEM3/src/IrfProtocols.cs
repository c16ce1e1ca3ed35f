using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to a protocol.
    /// </summary>
    [ComImport, Guid("457341BA-10FC-4DFB-B704-F102DB89A4DF"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfProtocol
    {
        /// <summary>
        /// Returns the header display settings of this protocol as a struct copy; changing the
        /// returned value does not change the protocol.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_PROTOCOL_DISPLAY_HEADER rfGetDisplayHeader();
        /// <summary>
        /// Date settings of the protocol, read only; this interface offers no setter for any of its
        /// parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_PROTOCOL_DATE rfGetDate();
        /// <summary>
        /// Numbering settings of the protocol, returned by value like the other getters here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_PROTOCOL_NUMBERING rfGetNumbering();
        /// <summary>
        /// Company block of the protocol, returned by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_PROTOCOL_COMPANY rfGetCompany();
    }

    /// <summary>
    /// Manages all user-created protocols that are saved for each model.
    /// </summary>
    [ComImport, Guid("03D1C360-10BA-4CC8-A0C8-3CACC3A5A2D3"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfProtocols
    {
        /// <summary>Gets number of protocols.</summary>
        /// <returns>Number of protocols.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int rfGetProtocolCount() ;

        /// <summary>Gets protocol at position.</summary>
        /// <param name="iNo">Protocol.</param> 
        /// <param name="at">Flag to access by index or id.</param> 
        /// <returns>Protocol data at position.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfProtocol rfGetProtocol([In] int iNo, [In] ITEM_AT at) ;

        /// <summary>Gets array of protocols.</summary>
        /// <returns>Array of protocols.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_PROTOCOL[] rfGetProtocolArr() ;
    }
}
