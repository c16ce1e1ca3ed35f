/*
 * Holds one combination's result for the ULS strut angle calculation type. Each constructor fixes
 * that calculation type and passes the combination type, and optionally a check angle, to
 * ResOneCombiBase.
 */
using GALVENO;
using GALVENO.Analysis;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services;
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using System;
using System.Xml.Serialization;
namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
    [Serializable]
    public class ResStrutAngleOneCombiSIA : ResOneCombiBase, IResStrutAngleOneCombiSIA
    {
        /// <summary>
        /// The parameterless constructor defaults to the optimized combination and gives XML
        /// serialization a constructor to use.
        /// </summary>
        public ResStrutAngleOneCombiSIA() : base(CalculationType.BMD_ULS_StrutAngle, CombinationType.OptimizedCombination) { }

        public ResStrutAngleOneCombiSIA(CombinationType combinationType) : base(CalculationType.BMD_ULS_StrutAngle, combinationType) { }

        public ResStrutAngleOneCombiSIA(CombinationType combinationType, double? checkAngle) : base(CalculationType.BMD_ULS_StrutAngle, combinationType, checkAngle: checkAngle) { }

        public double theta { get; set; }
    }
}
