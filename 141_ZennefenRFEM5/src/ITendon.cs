using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Tendon interface allows to access and modify tendon data.
    /// </summary>
    [ComImport, Guid("597FC868-5150-40FE-AC3B-00EB461F91C8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITendon
    {
        /// <summary>
        /// Gets basic tendon data.
        /// </summary>
        /// <returns>
        /// Tendon data structure
        /// </returns>
        Tendon
        GetData();

        /// <summary>
        /// Sets basic tendon data.
        /// </summary>
        /// <param name="Tendon">Tendon data structure</param>
        void
        SetData(
            [In] ref Tendon Tendon);

        /// <summary>
        /// Gets data for material properties.
        /// </summary>
        /// <returns>Material</returns>
        Material
        GetMaterial();

        /// <summary>
        /// Sets data for material properties.
        /// </summary>
        /// <param name="Material">Material data structure</param>
        void
        SetMaterial(
            [In] ref Material Material);

        /// <summary>
        /// Gets geometry of tendon points.
        /// </summary>
        /// <returns>Array of Point3D data structure</returns>
        Point3D[]
        GetGeometry();

        /// <summary>
        /// Sets geometry of tendon points.
        /// </summary>
        /// <param name="Points">Array of Point3D data structures</param>
        void
        SetGeometry(
            [In] ref Point3D[] Points);

        /// <summary>
        /// Gets solver load forces.
        /// </summary>
        /// <returns>
        /// Array of solver load values
        /// </returns>
        double[]
        GetSolverLoad();

        /// <summary>
        /// Sets solver load forces.
        /// </summary>
        /// <param name="SolverLoad">Array of solver load values</param>
        void
        SetSolverLoad(
            [In] ref double[] SolverLoad);

        /// <summary>
        /// Deletes current tendon model.
        /// </summary>
        void
        Delete();
    }
}
