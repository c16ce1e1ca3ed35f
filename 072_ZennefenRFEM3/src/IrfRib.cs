using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to RFEM rib.
    /// </summary>
    [ComImport, Guid("75AC2B68-5338-4FEB-9F59-ED38F4E567A9"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfRib
    {
        /// <summary>Gets rib data.</summary>
        /// <returns>Rib data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_RIB rfGetData();

        /// <summary>Sets rib data.</summary>
        /// <param name="pRib">Rib data.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetData([In] ref RF_RIB pRib);

        /// <summary>Deletes rib.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDelete();
    }
}
