using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to RFEM solid with gas.
    /// </summary>
    [ComImport, Guid("DD37CD4F-811D-4834-9460-1DBB1D174B8D"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfSolidGas
    {
        /// <summary>Gets solid with gas data.</summary>
        /// <returns>Solid with gas data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_SOLID_GAS rfGetData();

        /// <summary>Sets solid with gas data.</summary>
        /// <param name="pSolid">Solid with gas data.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetData([In] ref RF_SOLID_GAS pSolid);

        /// <summary>Deletes solid with gas.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDelete();
    }
}
