using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to RFEM solid.
    /// </summary>
    [ComImport, Guid("C176D025-9938-48D6-B22D-9CB49A1A6DE9"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfSolid
    {
        /// <summary>Gets solid data.</summary>
        /// <returns>Solid data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_SOLID rfGetData();

        /// <summary>Sets solid data.</summary>
        /// <param name="pSolid">Solid data.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetData([In] ref RF_SOLID pSolid);

        /// <summary>Deletes solid.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDelete();
    }
}
