/*
 * Records, for one time interval, its denominator, the part-losses calculation type and a check
 * time as a result on the ULS strain-combination base. The constructor sets all four values, and
 * they are read back through properties.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    using System;
    using GALVENO.BasicTypes;
    using GALVENO.Results;
    using GALVENO.Results.Checks;
    using GALVENO.Analysis;


    [Serializable]
    public class ResTimeIntervalDenominator : ResOneCombiBase
    {
        public LossesPartCalculation TypeOfPartLossesCalculation { get; private set; }
        public double CheckTime { get; private set; }


        /// <summary>
        /// These fields are public, so Time and Den return whatever was last assigned, not only the
        /// constructor values.
        /// </summary>
        public TimeInterval timeInterval;
        public Denominator_5_46 denominator;

        public TimeInterval Time
        {
            get { return timeInterval; }
        }
        public Denominator_5_46 Den
        {
            get { return denominator; }
        }

        public ResTimeIntervalDenominator(TimeInterval timeInterval,
            Denominator_5_46 denominator, LossesPartCalculation lossesPartCalculation, double checkTime) :
            base(CalculationType.ULS, CombinationType.Strain, 2419200.0,
            null, null, null)
        {
            this.timeInterval = timeInterval;
            this.denominator = denominator;
            this.TypeOfPartLossesCalculation = lossesPartCalculation;
            this.CheckTime = checkTime;
        }
    }
}
