using GALVENO.Analysis;
using GALVENO.Services.Setup.Concrete;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
    /// <summary>
    /// Class representing the results of the SIA codes 
    /// </summary>
    [Serializable]
    public class ResActionStagesInSectionSIA : ResActionStagesInSection
    {
        /// <summary>
        /// constructor of the class
        /// </summary>
        public ResActionStagesInSectionSIA() { }
    }
}
