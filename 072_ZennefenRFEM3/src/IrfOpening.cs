using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to RFEM opening.
    /// </summary>
    [ComImport, Guid("1D315BA4-6A4D-46A7-8362-6BF15CFFB542"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfOpening
    {
        /// <summary>Gets opening data.</summary>
        /// <returns>Opening data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_OPENING rfGetData();

        /// <summary>Sets opening data.</summary>
        /// <param name="pOpening">Opening data.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetData([In] ref RF_OPENING pOpening);

        /// <summary>Deletes opening.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDelete();
    }
}
