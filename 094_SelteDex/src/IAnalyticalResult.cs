/*
 * Imported dual COM interface with one call, DispId 1, that passes a COMBO_MATERIAL_TYPE to the
 * COM object and returns its IMemberForces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelteDex
{
    [ComImport]
    [Guid("2B05149F-6676-493E-9C4E-79A432141364")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAnalyticalResult
    {
        /// <summary>
        /// The result is marshaled as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        IMemberForces GetMaximumComboReactions([In][ComAliasName("SelteDex.COMBO_MATERIAL_TYPE")] COMBO_MATERIAL_TYPE eComboType);
    }
}
