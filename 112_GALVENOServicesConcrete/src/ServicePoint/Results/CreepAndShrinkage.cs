using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Creep of one construction stage.</summary>
    public interface IResCreepStage : IResCreep
    {
    }

    /// <summary>
    /// Shrinkage result for one time interval.
    /// </summary>
    [Serializable]
    public class ResShrinkage : ResCreepAndShrinkageOneTimeInterval, IResShrinkage
    {
        public ResShrinkage() : base(false, Guid.Empty) { }

        public ResShrinkage(bool automatic, Guid calculatorId) : base(automatic, calculatorId) { }

        /// <summary>
        /// gets or sets the shrinkage strain.
        /// </summary>
        public double ShrinkageCoefficient { get; set; }
    }

    /// <summary>
    /// Creep and shrinkage coefficients of the section, one entry per time interval. They are
    /// inputs of other checks, not a check: the outcome stays not done.
    /// </summary>
    [Serializable]
    public class CreepAndShrinkageCoefficients : ICreepAndShrinkageCoefficients
    {
        public CreepAndShrinkageCoefficients(Guid calculatorId)
        {
            CalculatorId = calculatorId;
            CreepAndShrinkage = new List<ResCreepAndShrinkageOneTimeInterval>();
        }

        public List<ResCreepAndShrinkageOneTimeInterval> CreepAndShrinkage { get; private set; }

        [XmlIgnore]
        public Guid CalculatorId { get; private set; }

        [XmlIgnore]
        public CheckResult Result => CheckResult.NotDone;

        [XmlIgnore]
        public double CheckValue => 1;
    }
}
