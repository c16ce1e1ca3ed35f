/*
 * Declares the creatable COM class behind IPrinoLio1, so managed code can instantiate the server
 * with new, which the runtime turns into a COM activation using the class GUID.
 * ClassInterfaceType.None means callers work only through the implemented interfaces, and
 * ComSourceInterfaces wires _IPrinoLio1Events as the outgoing event interface surfaced through
 * _IPrinoLio1Events_Event.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// PrinoLio1Class Coclass
    /// </summary>
    [ComImport()]
    [GuidAttribute("831DA20F-FE64-4A33-B24F-25CEE81939DC")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("SelteDex._IPrinoLio1Events\0\0")]
    public class PrinoLio1Class : IPrinoLio1, PrinoLio1, _IPrinoLio1Events_Event {
        /// <summary>
        /// The Guid goes by reference as a COM interface id requires, and the result comes back as
        /// a raw IUnknown object that the caller casts to the wanted interface.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetInterfacePointer([In] ref Guid riid);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetInterfacePointerByEnum([In] EINTERFACES nInterface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDispInterfacePointer([In] ref Guid riid);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
        
        /// <summary>
        /// All three arguments are in/out by reference: the server overwrites the caller's
        /// variables with the error texts, as BSTRs, and the numeric error id.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetLastError([In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In] [Out()] ref int plErrorID);
    }
}
