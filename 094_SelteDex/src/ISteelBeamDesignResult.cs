/*
 * Design result for one steel beam: a stud-count array per segment that is read and written as a
 * whole DAArray, plus two read-write double interaction values.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("39CC6041-BF9D-4340-BFC9-ACB6D33707E3")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISteelBeamDesignResult {
        /// <summary>
        /// The array comes back as a COM interface pointer wrapped by the runtime, not as a managed
        /// array.
        /// </summary>
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DAArray GetNumStudsInSegments();

        /// <summary>
        /// The array is passed to the server as an interface pointer. The int returned is the
        /// server's value, while the HRESULT is consumed by the runtime and failures become
        /// exceptions.
        /// </summary>
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int SetNumStudsInSegments([InAttribute(), MarshalAs(UnmanagedType.Interface)] DAArray paINumStudsInSegments);

        /// <summary>
        /// Getter and setter share DispId 3, so late-bound callers see one property;
        /// dCriticalDeflectionInteraction follows the same pattern under DispId 4.
        /// </summary>
        [DispIdAttribute(3)]
        double dDesignCapacityInteraction {
            [DispIdAttribute(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        [DispIdAttribute(4)]
        double dCriticalDeflectionInteraction {
            [DispIdAttribute(4)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(4)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
    }
}
