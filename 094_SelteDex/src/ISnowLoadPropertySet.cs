/*
 * A named, editable snow load property record held by the COM server. It has a read-only lUID, a
 * label, a snow load type and three magnitudes. Each setter is a COM call that writes to the
 * server object, since an interface holds no fields of its own.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("48466BFD-0F95-47BF-A15E-3E2DE42D5397")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISnowLoadPropertySet {
        /// <summary>
        /// Only a getter is declared; ISnowLoadPropertySets.Get and Delete take this value as their
        /// key.
        /// </summary>
        [DispIdAttribute(1)]
        int lUID {
            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The label crosses as a BSTR in both directions, and the runtime converts it to and from
        /// a managed string. Getter and setter share DispId 2.
        /// </summary>
        [DispIdAttribute(2)]
        string strLabel {
            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// eType crosses as its underlying integer, so ESnowLoadType members must keep the server's
        /// numbering.
        /// </summary>
        [DispIdAttribute(3)]
        ESnowLoadType eType {
            [DispIdAttribute(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        /// <summary>
        /// dMagnitude1 to dMagnitude3 are independent read-write doubles with DispIds 4 to 6; this
        /// interface places no range or relation on them.
        /// </summary>
        [DispIdAttribute(4)]
        double dMagnitude1 {
            [DispIdAttribute(4)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(4)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        [DispIdAttribute(5)]
        double dMagnitude2 {
            [DispIdAttribute(5)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(5)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        [DispIdAttribute(6)]
        double dMagnitude3 {
            [DispIdAttribute(6)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(6)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
    }
}
