/*
 * Describes one straight slab edge by its start and end X and Y coordinates plus a read-write
 * dOffset; the four coordinates are read and written together.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("147C19C5-E166-48BD-AC4F-B480B84F3548")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISlabEdge {
        [DispIdAttribute(1)]
        double dOffset {
            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        /// <summary>
        /// The runtime fills the four out parameters from the server's output pointers. The int
        /// result is the server's return value, not the HRESULT; a failing HRESULT becomes an
        /// exception.
        /// </summary>
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCoordinates(out double pdStartX, out double pdStartY, out double pdEndX, out double pdEndY);

        /// <summary>
        /// All four coordinates are sent in one call, so updating one end still requires passing
        /// the other end's current values.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int SetCoordinates(
                    [InAttribute()] double dStartX,
                    [InAttribute()] double dStartY,
                    [InAttribute()] double dEndX,
                    [InAttribute()] double dEndY);
    }
}
