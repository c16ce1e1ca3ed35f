using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Interface providing access to RFEM refinement.
    /// </summary>
    [ComImport, Guid("5CDA2F0C-A386-48D2-B99A-2FB4F73EAFAC"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfRefinement
    {
        /// <summary>Gets refinement data.</summary>
        /// <returns>Refinement data.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_REFINEMENT rfGetData();

        /// <summary>Sets refinement data.</summary>
        /// <param name="pRefinement">Refinement data.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetData([In] ref RF_REFINEMENT pRefinement);

        /// <summary>Deletes refinement.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDelete();
    }
}
