#region using

using GALVENO.Geometry2D;

using System.Collections.Generic;

#endregion using

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Provides method for creation of fibres
    /// </summary>
    internal interface ICssFibresCreator
    {
        /// <summary>
        /// Creates all fibres from the cross-section
        /// </summary>
        System.Collections.Generic.IList<ICssFibre> GetFibres(ICrossSection css);

        /// <summary>
        /// Computes stress coefficients for fibres already obtained from GetFibres, using the same
        /// cross-section; results are stored in the given fibre objects.
        /// </summary>
        void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css);
    }
}
