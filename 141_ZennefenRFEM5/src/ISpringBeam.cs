using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SpringBeam" object.
    /// </summary>
    [ComImport, Guid("47EB359E-25E8-483D-B43C-EA7903F064CF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISpringBeam
    {
        /// <summary>
        /// Gets parameters of spring beam.
        /// </summary>
        /// <returns>
        /// SpringBeam data structure
        /// </returns>
        SpringBeam
        GetData();

        /// <summary>
        /// Sets parameters of spring beam.
        /// </summary>
        /// <param name="Beam">SpringBeam data structure</param>
        void
        SetData(
            [In] ref SpringBeam Beam);
    }
}
