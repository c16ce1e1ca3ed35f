/*
 * One snow load set that links a point list to a property set through the read-write
 * lPropertySetUID. Points are read as an IPoints from GetPoints and written back through
 * SetPoints. Control point indexes are read and stored per selector through the paired Get and Set
 * methods.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [GuidAttribute("99712035-96C4-4DF0-AAE7-5322FAB8D397")]
    [ComImport()]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDispatchable
                | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface ISnowLoadSet {
        [DispIdAttribute(1)]
        int lUID {
            [DispIdAttribute(1)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Unlike lUID, this reference has a setter, so a set can be re-pointed after creation
        /// without deleting it.
        /// </summary>
        [DispIdAttribute(2)]
        int lPropertySetUID {
            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;

            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }

        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetPoints();

        /// <summary>
        /// The point list is passed as a COM interface pointer, not as an array of coordinates.
        /// </summary>
        [DispIdAttribute(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetPoints([InAttribute(), MarshalAs(UnmanagedType.Interface)] IPoints pIPoints);

        /// <summary>
        /// lWhichPoint selects which control point is meant and the result is an index.
        /// SetControlPointIndex takes the same selector plus the index to store.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetControlPointIndex([InAttribute()] int lWhichPoint);

        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetControlPointIndex(
                    [InAttribute()] int lWhichPoint,
                    [InAttribute()] int lIndex);
    }
}
