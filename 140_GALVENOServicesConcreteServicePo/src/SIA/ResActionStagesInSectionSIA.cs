using GALVENO.Analysis;
using GALVENO.ServicesCommon;
using GALVENO.Calculation.Calculators.ConcreteSections.Generic;
using GALVENO.Calculation.Factories;
using GALVENO.GenSection.FiberModel.Generic;
using GALVENO.Math.Numerics.Algebraics;
using GALVENO.Services.Concrete.ServicePoint.Calculators;
using GALVENO.Services.Design;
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
