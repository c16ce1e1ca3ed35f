/*
 * COM interface for one tendon: its record, its material, its geometry as a point array and a
 * solver-load array are each fetched and replaced as a whole.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("4D0C0A05-FEE7-4756-8F8B-3FC3520BCFBB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfTendon
    {
        RF_TENDON rfGetData();

        void rfSetData([In] ref RF_TENDON pTendon);

        RF_MATERIAL rfGetMaterial();

        void rfSetMaterial([In] ref RF_MATERIAL pMaterial);

        /// <summary>
        /// The arrays carry no MarshalAs, so the default COM array marshaling applies in both
        /// directions.
        /// </summary>
        IPOINT_3D[] rfGetGeometry();

        void rfSetGeometry([In] ref IPOINT_3D[] pPoints);

        double[] rfGetSolverLoad();

        void rfSetSolverLoad([In] ref double[] pSolverLoad);

        void rfDelete();

    }
}
