using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SuperCombination" object.
    /// </summary>
    [ComImport, Guid("05E82BCA-1E0E-4B76-81BA-29EDF64A941D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperCombination
    {
        /// <summary>
        /// Gets parameters of super combination.
        /// </summary>
        /// <returns>
        /// SuperCombination data structure
        /// </returns>
        SuperCombination
        GetData();

        /// <summary>
        /// Sets parameters of super combination.
        /// </summary>
        /// <param name="Combination">SuperCombination data structure</param>
        void
        SetData(
            [In] ref SuperCombination Combination);

        /// <summary>
        /// Deletes current super combination.
        /// </summary>
        void
        Delete();

        /// <summary>
        /// Checks whether results are available or not.
        /// </summary>
        /// <returns>
        /// Value TRUE if results are available
        /// </returns>
        bool
        HasResults();

        /// <summary>
        /// Gets parameters definition for quadratic combination type.
        /// </summary>
        /// <returns>
        /// QuadraticCombination data structure
        /// </returns>
        QuadraticCombination
        GetQuadraticCombination();

        /// <summary>
        /// Sets parameters definition for quadratic combination type.
        /// </summary>
        /// <param name="Combination">QuadraticCombination data structure</param>
        void
        SetQuadraticCombination(
            [In] ref QuadraticCombination Combination);

        /// <summary>
        /// Gets load cases and sub combinations.
        /// </summary>
        /// <returns>
        /// Array of CombinationLoading structures
        /// </returns>
        CombinationLoading[]
        GetLoadings();

        /// <summary>
        /// Sets load cases and sub combinations.
        /// </summary>
        /// <param name="Loadings">Array of CombinationLoading structures</param>
        void
        SetLoadings(
            [In] ref CombinationLoading[]
                    Loadings);
    }
}
