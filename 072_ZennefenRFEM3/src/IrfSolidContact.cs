using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to RFEM solid contact.
    /// </summary>
    [ComImport, Guid("0AA67448-26D8-466C-8679-0E95A097ED35"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfSolidContact
    {
        /// <summary>Gets solid contact data.</summary>
        /// <returns>Solid contact data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_SOLID_CONTACT rfGetData();

        /// <summary>Sets solid contact data.</summary>
        /// <param name="pSolid">Solid contact data.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetData([In] ref RF_SOLID_CONTACT pSolid);

        /// <summary>Deletes solid contact.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDelete();
    }
}
