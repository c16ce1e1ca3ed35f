using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup.Concrete;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Shear stress result of one combination.</summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResShearStressOneCombi : IResOneCombiBase
    {
    }

    /// <summary>Initial (stressed) state of a prestressed section.</summary>
    public interface IResInitialStateOfCrossSection : IResOneCombiBase
    {
    }

    /// <summary>
    /// Stressed state of a prestressed section at the time the actions are applied.
    /// </summary>
    [Serializable]
    public class ResInitialStateOfCrossSection : ResOneCombiBase, IResInitialStateOfCrossSection
    {
        public ResInitialStateOfCrossSection()
        {
        }
    }

    /// <summary>
    /// Long-term losses of prestress and the creep and shrinkage of the time intervals they rest on.
    /// </summary>
    [Serializable]
    public class ResLongthermLosses : ResOneCombiBase, IResLongthermLosses
    {
        public ResLongthermLosses()
        {
            LongTermLosses = new List<ILongTermLosses>();
            CreepAndShrinkage = new List<ResCreepAndShrinkageOneTimeInterval>();
        }

        [XmlIgnore]
        public List<ILongTermLosses> LongTermLosses { get; private set; }

        public List<ResCreepAndShrinkageOneTimeInterval> CreepAndShrinkage { get; private set; }
    }

    /// <summary>
    /// Design of the reinforcement for one combination.
    /// </summary>
    [Serializable]
    public class ResDesignReinforcementOneCombi : ResOneCombiBase
    {
        /// <param name="combiType">Combination the design is for.</param>
        /// <param name="time">Time of the design (seconds).</param>
        /// <param name="checkAngle">Angle the check value belongs to; null when not searched by angle.</param>
        public ResDesignReinforcementOneCombi(CombinationType combiType, double time, double? checkAngle)
            : base(CalculationType.None, combiType, time, checkAngle)
        {
        }
    }

    /// <summary>
    /// Redistribution of the forces in ULS for one combination.
    /// </summary>
    [Serializable]
    public class ResULSRedistributionOneCombi : ResOneCombiBase
    {
        public ResULSRedistributionOneCombi()
        {
        }

        public ResULSRedistributionOneCombi(CombinationType combiType, double time, double? checkAngle, int? phase = null)
            : base(CalculationType.None, combiType, time, checkAngle, phase)
        {
        }

        /// <summary>Outcome of the checks of the combination by the code's own rule.</summary>
        public CheckResult CombinationChecks { get; set; }

        /// <summary>
        /// The generic check: the check value against its limit, and the combinations the input lacked.
        /// </summary>
        public IResOneCombiBase UpdateResults(NotInputCombination notInputCombination)
        {
            NotInputCombinations = notInputCombination;
            Result = CheckValue <= LimitCheckValue ? CheckResult.Passed : CheckResult.Failed;
            return this;
        }

        /// <summary>
        /// Updates the results after all data are set; the codes add their own rules.
        /// </summary>
        public virtual IResOneCombiBase UpdateResults(IConcSetup concSetup, NotInputCombination notInputCombination = default(NotInputCombination))
        {
            return UpdateResults(notInputCombination);
        }
    }

    /// <summary>A time interval of a losses calculation (seconds).</summary>
    [Serializable]
    public class TimeInterval
    {
        public double Begin { get; set; }

        public double End { get; set; }
    }

    /// <summary>Internal forces of a slab for a check in the direction Ang.</summary>
    [Serializable]
    public class InternalCheckForces2D
    {
        /// <summary>Angle of the direction (radians).</summary>
        public double Ang { get; set; }
    }

    /// <summary>Kind of a point of the linear elastic stress.</summary>
    public enum StressPointType
    {
    }
}
