/*
 * Abstract serializable result for one creep-and-shrinkage interval, holding T, T0, Ts, Rh,
 * UseGammalt, Ac, U and H0. Its check members are fixed: Result is NotDone, CheckValue and
 * LimitCheckValue are 1, and Check is SLSCreepShrinkage. Only Automatic, T, T0, Ts, Rh and
 * UseGammalt survive XML serialization.
 */
using GALVENO.Analysis;
using System;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.NonConformity;
using System.Xml.Serialization;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// ResCreepAndShrinkageOneTimeInterval base class
    /// </summary>
    [Serializable]
    public abstract class ResCreepAndShrinkageOneTimeInterval : IResCreepAndShrinkageOneTimeInterval
    {
        /// <summary>
        /// Leaves NonConformityInSection null and CalculatorId at Guid.Empty; ResCreep and
        /// ResCreepStage avoid this path by passing false and Guid.Empty to the other constructor.
        /// </summary>
        public ResCreepAndShrinkageOneTimeInterval()
        {
            this.Automatic = false;
        }

        public ResCreepAndShrinkageOneTimeInterval(bool automatic, Guid calculatorId)
        {
            this.Automatic = automatic;
            // Each instance gets its own empty NonConformityInSection here, since the setter is
            // private and nothing else assigns it.
            this.NonConformityInSection = new NonConformityInSection();
            this.CalculatorId = calculatorId;
        }

        /// <summary>
        /// gets or sets the automatic.
        /// </summary>
        public bool Automatic { get; set; }

        public double T { get; set; }

        public double T0 { get; set; }

        public double Ts { get; set; }

        public double Rh { get; set; }

        public bool UseGammalt { get; set; }

        /// <summary>
        /// XmlSerializer skips Ac, U and H0, so they read back as 0 after an XML round trip.
        /// </summary>
        [XmlIgnore]
        public double Ac { get; set; }

        [XmlIgnore]
        public double U { get; set; }

        [XmlIgnore]
        public double H0 { get; set; }

        /// <summary>
        /// Check Result = Pass fail etc
        /// </summary>
        [XmlIgnore]
        public CheckResult Result { get => CheckResult.NotDone; }

        /// <summary>
        /// CheckValue
        /// </summary>
        [XmlIgnore]
        public double CheckValue{get => 1; } 

        /// <summary>
        /// LimitCheckValue
        /// </summary>
        [XmlIgnore]
        public double LimitCheckValue { get => 1; }

        /// <summary>
        /// NonConformityInSection
        /// </summary>
        [XmlIgnore]
        public INonConformityInSection NonConformityInSection { get; private set; }

        /// <summary>
        /// CalculatorId
        /// </summary>
        [XmlIgnore]
        public Guid CalculatorId { get; private set; }

        /// <summary>
        /// Check type
        /// </summary>
        [XmlIgnore]
        public CalculationType Check => CalculationType.SLSCreepShrinkage;

        /// <summary>
        /// Id is also XML-ignored, so a deserialized instance has Id 0.
        /// </summary>
        [XmlIgnore]
        public int Id { get; set; }
    }
}
