using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "StiffnessBeam" object.
    /// </summary>
    [ComImport, Guid("76BCAA05-3F24-4335-A07B-C43291A39144")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStiffnessBeam
    {
        /// <summary>
        /// Gets parameters of stiffness beam.
        /// </summary>
        /// <returns>
        /// StiffnessBeam data structure
        /// </returns>
        StiffnessBeam
        GetData();

        /// <summary>
        /// Sets parameters of stiffness beam.
        /// </summary>
        /// <param name="Beam">StiffnessBeam data structure</param>
        void
        SetData(
            [In] ref StiffnessBeam Beam);
    }
}
