/*
 * Declares a dual COM interface whose implementation lives in an external server. Callers read
 * lCount, fetch an IRecord by index with GetAt, append one with Add, and remove one by index with
 * DeleteAt.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The GUID must equal the server's interface ID or the cast to IRecords fails. FNonExtensible
    /// declares that no members are added to the dispatch interface at run time.
    /// </summary>
    [GuidAttribute("02E97842-C0D9-414E-9AD1-46C49F248EB3")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    public interface IRecords {
        [DispIdAttribute(1)]
        int lCount {
            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRecord GetAt([InAttribute()] int lIndex);

        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRecord Add();

        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteAt([InAttribute()] int lIndex);
    }
}
