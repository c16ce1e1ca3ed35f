/*
 * Collection of snow load sets, reached by lUID through Get and Delete or by position through
 * GetAt. Add creates a set from a property set ID and returns the new ISnowLoadSet.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("0D8C2E6F-4685-478C-B8FB-A1E50227DDDD")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISnowLoadSets {
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadSet Get([InAttribute()] int lUID);

        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadSet GetAt([InAttribute()] int lIndex);

        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete([InAttribute()] int lUID);

        /// <summary>
        /// The only input to Add is the property set ID; points are supplied afterwards through
        /// SetPoints on the returned set.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadSet Add([InAttribute()] int lPropSetID);
    }
}
