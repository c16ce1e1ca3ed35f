/*
 * Holds a time interval and denominator pair on the ULS strain-check response base; both start
 * unset and are filled through the Time and Den setters.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    using System;
    using GALVENO.BasicTypes;
    using GALVENO.Results;
    using GALVENO.Results.Checks;
    using GALVENO.Analysis;

    [Serializable]
    public class ResTimeIntervalElasticLosses : ResULSCheckResponseOneCombi
    {
        private TimeInterval timeInterval;
        private Denominator_5_46 denominator;

        /// <summary>
        /// Base arguments match the fixed ULS, Strain, constant and nulls used by
        /// ResTimeIntervalDenominator.
        /// </summary>
        public ResTimeIntervalElasticLosses() :
            base(CalculationType.ULS, CombinationType.Strain, 2419200.0, null, null, null)
        {
        }

        public TimeInterval Time { get { return timeInterval; } set { timeInterval = value; } }
        public Denominator_5_46 Den { get { return denominator; } set { denominator = value; } }

    }
}
