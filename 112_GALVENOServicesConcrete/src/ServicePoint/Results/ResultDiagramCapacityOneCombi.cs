using System;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.Services.Setup.Concrete;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Check of the capacity of the section by its interaction diagram for one combination: the
    /// method of the check and the ultimate limit moments it leads to.
    /// </summary>
    [Serializable]
    public class ResultDiagramCapacityOneCombi : ResOneCombiBase
    {
        /// <param name="automatic">True when the result was created by the program on its own.</param>
        /// <param name="checkMethod">Method(s) of the check by the diagram.</param>
        /// <param name="combiType">Combination the result is for.</param>
        /// <param name="time">Time of the check (seconds).</param>
        /// <param name="checkAngle">Angle the check value belongs to; null when not searched by angle.</param>
        public ResultDiagramCapacityOneCombi(bool automatic, IntDiagCheckMethodFlags checkMethod, CombinationType combiType,
            double time, double? checkAngle)
            : base(CalculationType.ULS, combiType, time, checkAngle)
        {
            Automatic = automatic;
            CheckMethod = checkMethod;
        }

        public bool Automatic { get; set; }

        public IntDiagCheckMethodFlags CheckMethod { get; set; }

        /// <summary>The ultimate limit moments of the combination; null until the results are built.</summary>
        [XmlIgnore]
        public ResultDiagramCapacityUltimaLimitMoments TheResult { get; private set; }

        /// <summary>Concrete setup the results are built for.</summary>
        [XmlIgnore]
        public IConcSetup Setup { get; private set; }

        /// <summary>
        /// Builds new (empty) results of the combination for the setup; the check is not done until
        /// the ultimate limit moments are set into them.
        /// </summary>
        protected void InitNew(IConcSetup setup)
        {
            Setup = setup;
            TheResult = new ResultDiagramCapacityUltimaLimitMoments();
            Result = CheckResult.NotDone;
            CheckValue = 0;
        }
    }
}
