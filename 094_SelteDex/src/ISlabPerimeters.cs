/*
 * Collection of slab perimeters, walked by position with GetCount and GetAt or addressed by lUID
 * with Get and Delete. Add takes no arguments and returns the new ISlabPerimeter for further setup
 * through its edges.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("8BD660CB-61C1-4A06-BE78-A82E126AB685")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISlabPerimeters {
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabPerimeter GetAt([InAttribute()] int lIndex);

        /// <summary>
        /// Both Get and GetAt take an int, so mixing up a UID and a position compiles without
        /// error; this method expects lUID.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabPerimeter Get([InAttribute()] int lUID);

        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabPerimeter Add();

        /// <summary>
        /// Delete is keyed by lUID, not position, and returns an int from the server alongside the
        /// hidden HRESULT.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Delete([InAttribute()] int lUID);
    }
}
