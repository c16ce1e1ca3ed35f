/*
 * Collection of ISlabEdge entries addressed only by position: callers count them, fetch one by
 * index, and remove one by index. Add creates an edge from start and end coordinates plus an
 * offset in one call and returns it.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("C90A1E2F-3D14-4622-A3D3-C60DDC3CF9F6")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISlabEdges {
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdge GetAt([InAttribute()] int lIndex);

        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdge Add(
                    [InAttribute()] double dStartX,
                    [InAttribute()] double dStartY,
                    [InAttribute()] double dEndX,
                    [InAttribute()] double dEndY,
                    [InAttribute()] double dOffset);

        /// <summary>
        /// Delete takes a position, not a UID, unlike the Delete methods on ISlabOpenings and
        /// ISlabPerimeters, which take lUID. It returns an int from the server rather than nothing.
        /// </summary>
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Delete([InAttribute()] int lIndex);
    }
}
