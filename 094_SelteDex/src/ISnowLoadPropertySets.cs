/*
 * Collection of snow load property sets, reached by lUID through Get and Delete or by position
 * through GetAt. Add creates a set from a label alone and returns it, so its type and magnitudes
 * can then be set through the returned ISnowLoadPropertySet.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("05A8508D-4242-4187-BD08-90279168094B")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISnowLoadPropertySets {
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetCount();

        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadPropertySet Get([InAttribute()] int lUID);

        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadPropertySet GetAt([InAttribute()] int lIndex);

        /// <summary>
        /// Delete returns nothing; the caller learns of a failure only as a COMException raised
        /// from the HRESULT.
        /// </summary>
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete([InAttribute()] int lUID);

        /// <summary>
        /// The label is marshaled as a BSTR. The new set is returned as an interface pointer that
        /// the caller can edit at once.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadPropertySet Add([InAttribute(), MarshalAs(UnmanagedType.BStr)] string bstrLabel);
    }
}
