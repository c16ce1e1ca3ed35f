using System;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Result of one check for one combination: the kind of check, the combination and its time,
    /// the angle and stage it belongs to, and the outcome (check value against its limit).
    /// The derived results add what their own check works out.
    /// </summary>
    [Serializable]
    public partial class ResOneCombiBase : IResOneCombiBase
    {
        /// <summary>28 days in seconds, the time a result is taken at when none is given.</summary>
        public const double DefaultTime = 28 * 24 * 3600;

        /// <summary>
        /// For serialization: no check kind, the load case combination, 28 days, no angle.
        /// </summary>
        public ResOneCombiBase()
            : this(CalculationType.None, CombinationType.LC)
        {
        }

        /// <param name="check">Kind of the check the result belongs to.</param>
        /// <param name="combiType">Combination the result is for.</param>
        /// <param name="time">Time of the check (seconds).</param>
        /// <param name="checkAngle">Angle the check value belongs to; null when not searched by angle.</param>
        /// <param name="phase">Stage of the section; null when no stage applies.</param>
        /// <param name="extremeName">Name of the extreme the combination comes from.</param>
        public ResOneCombiBase(CalculationType check, CombinationType combiType, double time = DefaultTime,
            double? checkAngle = null, int? phase = null, string extremeName = null)
        {
            CalcType = check;
            CombiType = combiType;
            Time = time;
            CheckAngle = checkAngle;
            Phase = phase;
            ExtremeName = extremeName;
            Result = CheckResult.NotDone;
            LimitCheckValue = 1.0;
        }

        /// <summary>Kind of the check the result belongs to.</summary>
        public CalculationType CalcType { get; set; }

        /// <summary>Combination the result is for.</summary>
        public CombinationType CombiType { get; set; }

        /// <summary>Time of the check (seconds).</summary>
        public double Time { get; set; }

        /// <summary>Angle the check value belongs to (degrees); null when not searched by angle.</summary>
        public double? CheckAngle { get; set; }

        public int? Phase { get; set; }

        public int Id { get; set; }

        public string ExtremeName { get; set; }

        /// <summary>Design internal forces of the combination.</summary>
        [XmlIgnore]
        public InternalForce Fd { get; set; }

        /// <summary>Section model of the total and of the initial state.</summary>
        public ReinfSectModelType ModelTypeTot { get; set; }

        public ReinfSectModelType ModelTypeIni { get; set; }

        /// <summary>Combinations the input lacked when the result was worked out.</summary>
        public NotInputCombination NotInputCombinations { get; set; }

        public CheckResult Result { get; set; }

        public double CheckValue { get; set; }

        /// <summary>Value the check value is compared with.</summary>
        public double LimitCheckValue { get; set; }

        /// <summary>Calculator that produced the result.</summary>
        public Guid CalculatorId { get; set; }

        /// <summary>Project (or calculation) the result belongs to.</summary>
        public Guid ProjectId { get; set; }

        /// <summary>Length of the column the section lies in.</summary>
        public double XColumnLength { get; set; }

        /// <summary>This result for the given forces and crack state; the user's forces carry its combination.</summary>
        public Calculations.StateCrossSectionData ToCalcCsData(InternalForce force, StateOfCrackCrossSection state)
        {
            return new Calculations.StateCrossSectionData(this, force, state) { UserInternalForces = new InternalForceExtended(force, CombiType) };
        }

        public bool IsCombinationType(CombinationType combinationType)
        {
            return CombiType == combinationType;
        }

        /// <summary>Records the calculator that produced the result.</summary>
        protected void SetCalculator(Guid calculatorId)
        {
            CalculatorId = calculatorId;
        }

        /// <summary>
        /// Starts the result again for a new evaluation: not done, no check value.
        /// </summary>
        protected void Init(GALVENO.Services.Setup.ICalculationSetup setup)
        {
            Result = CheckResult.NotDone;
            CheckValue = 0;
        }

        /// <summary>
        /// Keeps the check angle (degrees) within a quarter turn, 0 to 90, after it was changed.
        /// </summary>
        protected void CheckPhi()
        {
            if (CheckAngle == null)
            {
                return;
            }

            CheckAngle = System.Math.Max(0.0, System.Math.Min(90.0, CheckAngle.Value));
        }
    }
}
