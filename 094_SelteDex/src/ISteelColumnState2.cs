/*
 * Declares a second COM dual interface with one integer property; the runtime forwards its getter
 * and setter, which share DispId 1, to the COM object.
 */
namespace SelteDex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0C40036D-1195-4450-A019-E0265CF662CE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISteelColumnState2
    {
        [DispId(1)]
        int bMakeBasePlatesSquare { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
    }
}
