/*
 * One slab perimeter with a read-only lUID, reachable both as an ISlabEdges collection from
 * GetEdges and as an IPoints vertex list from GetPerimeterVertices.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("4070BEA4-57E0-4E6E-8DCA-BAD4EF58C685")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISlabPerimeter {
        /// <summary>
        /// Only a getter is declared; this value is the key that ISlabPerimeters.Get and
        /// ISlabPerimeters.Delete take.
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
        IPoints GetPerimeterVertices();
    }
}
