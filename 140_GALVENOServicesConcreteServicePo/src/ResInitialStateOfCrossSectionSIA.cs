using System;

using GALVENO.Analysis;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// The concrete implementation of <see cref="ResInitialStateOfCrossSection"/> interface
    /// </summary>
    [Serializable]
    public class ResInitialStateOfCrossSectionSIA : ResInitialStateOfCrossSection
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ResInitialStateOfCrossSectionSIA() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="calculatorId">ID of the calculator which produces this results</param>
        public ResInitialStateOfCrossSectionSIA(Guid calculatorId)
        {
            // The calculator ID links this result to the calculator that produced it; the
            // parameterless constructor leaves it unset for serialization.
            SetCalculator(calculatorId);
        }
    }
}
