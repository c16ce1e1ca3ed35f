/*
 * Holds interaction-diagram data for a section check: a container of 3D point pairs, and a result
 * object carrying two lists of capacity moment results, permanent and accidental. The result
 * object meets the shared check-result contract with fixed values, so callers fill the lists
 * through the getters and read a verdict that involves no computation here.
 */
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using System;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("ULS Diagram EC2")]
    public class ResDiagramCut
    {
        public ResDiagramCut()
        { 
        }

        /// <summary>
        /// Each tuple pairs two 3D points; no constructor creates the list, so it stays null until
        /// assigned.
        /// </summary>
        public List<Tuple<System.Windows.Media.Media3D.Point3D, System.Windows.Media.Media3D.Point3D>> Cut { get; set; }
    }

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("ULS Diagram EC2  Check={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
    public class ResDiagramPoints : IResultCheckBase
    {
        /// <summary>
        /// Both lists are created inline, so they exist under either constructor; the getters
        /// return these same instances, and callers add items to them directly.
        /// </summary>
        private List<ResultDiagramCapacityUltimaLimitMoments> PermanentInteractionDiagramForces = new List<ResultDiagramCapacityUltimaLimitMoments>();
        private List<ResultDiagramCapacityUltimaLimitMoments> AccidentalInteractionDiagramForces = new List<ResultDiagramCapacityUltimaLimitMoments>();
        public ResDiagramPoints(Guid calculatorId)
        {
            this.NonConformityInSection = new Services.NonConformity.NonConformityInSection();
            this.CalculatorId = calculatorId;
        }
        /// <summary>
        /// Leaves NonConformityInSection null and CalculatorId at its default.
        /// </summary>
        public ResDiagramPoints()
        {

        }
        public List<ResultDiagramCapacityUltimaLimitMoments> PermanentForces
        {
            get
            {
                return this.PermanentInteractionDiagramForces;
            }
        }
        public List<ResultDiagramCapacityUltimaLimitMoments> AccidentalForces
        {
            get
            {
                return this.AccidentalInteractionDiagramForces;
            }
        }
        /// <summary>
        /// The verdict is fixed: with CheckValue 0 and LimitCheckValue 1.0, the result reports
        /// Passed whatever the lists contain.
        /// </summary>
        public CheckResult Result
        {
            get
            {
                return CheckResult.Passed;
            }
        }
        public double CheckValue
        {
            get
            {
                return 0;
            }
        }
        public double LimitCheckValue
        {
            get
            {
                return 1.0;
            }
        }
        public Services.NonConformity.INonConformityInSection NonConformityInSection { get; private set; }
        public Guid CalculatorId { get; private set; }
        public CalculationType Check
        {
            get
            {
                return CalculationType.None;
            }
        }
    }
}
