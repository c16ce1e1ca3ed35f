/*
 * Exposes one shell element of an external COM model through a dual interface. It has three
 * read-write identifiers and getters that return COM collections of points, nodes, applied loads,
 * stresses or internal forces. Each stress and internal-force query comes in a pair: one takes a
 * load case ID, the other an ILoadCombination object, and both take the same bSmooth flag.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Because the interface is imported as dual, each member's declaration order after the
    /// IDispatch methods is its vtable slot. Reordering or inserting members breaks early-bound
    /// calls even if the DispIds stay the same.
    /// </summary>
    [GuidAttribute("F8CFCA73-1723-4FE5-9B3F-5BF467748293")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IShell {
        /// <summary>
        /// Getter and setter share DispId 1, as COM property get and put entries do. A failing
        /// HRESULT from either reaches the caller as a COMException, not as a return code.
        /// </summary>
        [DispIdAttribute(1)]
        int lUID {
            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        [DispIdAttribute(2)]
        int lMemberID {
            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        /// <summary>
        /// The enum crosses as its underlying integer, so EUniqueMemberTypeID members must keep the
        /// server's numbering.
        /// </summary>
        [DispIdAttribute(3)]
        EUniqueMemberTypeID eMemberType {
            [DispIdAttribute(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetPoints();

        /// <summary>
        /// The load case type is passed by value as an enum integer, and the result comes back as a
        /// COM interface pointer wrapped by the runtime.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPointLoads GetNodeResolvedAppliedLoads(
                    [InAttribute()] ELoadCaseType ELoadCaseType);

        /// <summary>
        /// bSmooth is a plain 32-bit int with no bool marshaling, so callers pass the integer the
        /// server expects rather than a C# bool.
        /// </summary>
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStresses GetStresses(
                    [InAttribute()] int lLoadCaseID,
                    [InAttribute()] EShellFace EShellFace,
                    [InAttribute()] int bSmooth);

        /// <summary>
        /// pILoadCombo is marshaled as a COM interface pointer, so the server receives the
        /// combination object itself rather than an ID, unlike GetStresses, which takes
        /// lLoadCaseID.
        /// </summary>
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStresses GetComboStresses(
                    [InAttribute(), MarshalAs(UnmanagedType.Interface)] ILoadCombination pILoadCombo,
                    [InAttribute()] EShellFace EShellFace,
                    [InAttribute()] int bSmooth);

        /// <summary>
        /// Takes the same load case ID and bSmooth int as GetStresses but has no face argument.
        /// </summary>
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInternalForces GetInternalForces(
                    [InAttribute()] int lLoadCaseID,
                    [InAttribute()] int bSmooth);

        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IInternalForces GetComboInternalForces(
                    [InAttribute(), MarshalAs(UnmanagedType.Interface)] ILoadCombination pILoadCombo,
                    [InAttribute()] int bSmooth);

        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        INodes GetNodes();
    }
}
