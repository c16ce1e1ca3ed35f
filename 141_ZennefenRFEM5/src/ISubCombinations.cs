using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sub combinations interface allows to change sub combinations, clean and calculate.
    /// </summary>
    [ComImport, Guid("3AAF2082-8866-4836-AAD5-9406D8E0B483")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISubCombinations
    {
        /// <summary>
        /// Sets sub combination.
        /// </summary>
        /// <param name="CombinationNo">Number of combination</param>
        /// <param name="Definition">Additional combination definition</param>
        void
        SetSubCombination(
            [In] int CombinationNo,
            [In] [MarshalAs(UnmanagedType.BStr)]
            string Definition);

        /// <summary>
        /// Cleans all results.
        /// </summary>
        void
        Clean();

        /// <summary>
        /// Calculates results.
        /// </summary>
        /// <returns>
        /// Error structures
        /// </returns>
        ErrorInfo[]
        Calculate();

        /// <summary>
        /// Gets result interface for all results in raster points of members and surfaces.
        /// </summary>
        /// <returns>
        /// IResults interface
        /// </returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        IResults
        GetResultsInRasterPoints();

        /// <summary>
        /// Gets result interface for all results in FE nodes of members and surfaces.
        /// </summary>
        /// <returns>
        /// IResults interface
        /// </returns>
        [return:MarshalAs(UnmanagedType.Interface)]
        IResults
        GetResultsInFeNodes();
    }
}
