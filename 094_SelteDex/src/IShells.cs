/*
 * Read-only COM collection of IShell objects: GetCount gives the number of entries and GetAt
 * returns the shell at a position; this interface has no add or delete.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("7E0F1F99-BBA2-4AB2-9C39-8994BA90EDCB")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IShells {
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IShell GetAt([InAttribute()] int lIndex);
    }
}
