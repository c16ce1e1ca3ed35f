/*
 * Collection of slab openings that can be walked by position with GetCount and GetAt, or addressed
 * by lUID with Get and Delete. Add takes no arguments and returns the new ISlabOpening, whose
 * edges are reachable through GetEdges.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("CE0C03CC-1C38-4817-A737-769ECABDCCD6")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISlabOpenings {
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabOpening GetAt([InAttribute()] int lIndex);

        /// <summary>
        /// Get and GetAt both take an int, so passing a position where a UID is expected still
        /// compiles; here the key is lUID.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabOpening Get([InAttribute()] int lUID);

        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabOpening Add();

        /// <summary>
        /// Delete is keyed by lUID and returns an int from the server; a failing HRESULT still
        /// surfaces as an exception.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Delete([InAttribute()] int lUID);
    }
}
