/*
 * Declares a COM dual interface for a set of IBeam objects; every member is implemented by the COM
 * server and reached through a runtime wrapper, not managed code.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid binds this to the server's interface identifier; the dual flags allow vtable and
    /// IDispatch calls, so member order and DispId values must match the server.
    /// </summary>
    [ComImport, Guid("09ADA239-BDD8-477C-B359-AE2B57418FD1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IBeams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        int GetCount();
        /// <summary>
        /// GetAt looks up by position, while Get looks up by lUID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        IBeam GetAt([In] int lIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBeam Get([In] int lUID);
        /// <summary>
        /// The criteria object is marshaled as a VARIANT, so its type must suit the chosen filter.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Filter([In] EBeamFilter EBeamFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IPropertyDefinitions GetPropertyDefinitions([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }
}
