/*
 * One slab opening with a read-only lUID. Its outline is reachable two ways: as an ISlabEdges
 * collection from GetEdges and as an IPoints vertex list from GetOpeningVertices.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("75AB35BB-946D-4C4B-A595-86F0573DC78C")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISlabOpening {
        /// <summary>
        /// Only a getter is declared; this value is the key that ISlabOpenings.Get and
        /// ISlabOpenings.Delete take.
        /// </summary>
        [DispIdAttribute(1)]
        int lUID {
            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdges GetEdges();

        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetOpeningVertices();
    }
}
