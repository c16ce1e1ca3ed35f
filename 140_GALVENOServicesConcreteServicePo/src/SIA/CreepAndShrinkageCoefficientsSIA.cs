/*
 * Defines the SIA-specific result objects for creep, shrinkage, creep/shrinkage coefficients and
 * reinforcement design of one combination, each extending a shared base result type and passing
 * its defaults to the base constructor. All are marked Serializable. The intermediate factors
 * carry XmlIgnore, so XML serialization keeps only the final values such as the creep
 * coefficients, modular ratio, stress and cement class. ResCreepSIA supplies tolerance-based
 * equality, which ResCreepStageSIA inherits unchanged.
 */
using System;
using GALVENO.BasicTypes;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.Analysis;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using System.Xml.Serialization;

namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
    #region CreepAndShrinkageCoefficientsSIA

    /// <summary>
    /// Adds no members of its own and only forwards the calculator id to the base coefficients
    /// class.
    /// </summary>
    [Serializable]
    public class CreepAndShrinkageCoefficientsSIA : CreepAndShrinkageCoefficients, ICreepAndShrinkageCoefficientsSIA
    {
        public CreepAndShrinkageCoefficientsSIA(Guid calculatorId) : base(calculatorId) { }
    }

    #endregion

    #region CreepSIA

    [Serializable]
    public class ResCreepSIA : ResCreep, IResCreepSIA
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; it marks the result as not
        /// automatic and gives it an empty calculator id.
        /// </summary>
        public ResCreepSIA() : base(false, Guid.Empty) { }
        public ResCreepSIA(bool automatic, Guid calculatorId) : base(automatic, calculatorId) { }

        /// <summary>
        /// Unlike the factors below, this has no XmlIgnore, so it is written to XML, yet Equals and
        /// GetHashCode do not take it into account.
        /// </summary>
        public ConcCementClassSIA CementClass { get; set; }

        /// <summary>Factor for creep for chosen time interval.</summary>
        [XmlIgnore]
        public double PhiRH { get; set; }
        /// <summary>Factor allowing for the effect of loading age on the notional coefficient.</summary>
        [XmlIgnore]
        public double? Betat0 { get; set; }
        /// <summary>Factor describing the later development of creep at time t after loading.</summary>
        [XmlIgnore]
        public double? Betatt0 { get; set; }
        /// <summary>Factor to describe the development of the creep with time.</summary>
        [XmlIgnore]
        public double Betafc { get; set; }
        /// <summary>For graphical using.</summary>
        [XmlIgnore]
        public double? GraphPhiRH_A { get; set; }
        /// <summary>For graphical using.</summary>
        [XmlIgnore]
        public double? GraphPhiRH_B { get; set; }

        /// <summary>Creep coefficient by DIN.</summary>
        public double Phit_t0_DIN { get; set; }
        /// <summary>Ratio of the moduli of steel and concrete under the quasi-permanent load.</summary>
        public double Alphae_quasi_perm { get; set; }
        /// <summary>Stress of the concrete the creep was worked out for.</summary>
        public double Stress { get; set; }

        #region Equals + GetHashCode

        /// <summary>
        /// Value equality with per-field tolerances passed to Extension.IsEqual: 0.001 for T0, 0.1
        /// for the two creep coefficients and the modular ratio, and 0.00001 for stress. The
        /// XmlIgnore factors and CementClass are not compared. Because the check uses "as", a
        /// ResCreepStageSIA can equal a ResCreepSIA.
        /// </summary>
        public override bool Equals(object obj)
        {
            ResCreepSIA otherResCreepSIA = obj as ResCreepSIA;

            if (otherResCreepSIA == null)
            {
                return false;
            }
            // Only checks whether each side's Automatic is true, so the two sides match when both
            // are true or both are not true.
            if ((this.Automatic == true) != (otherResCreepSIA.Automatic == true))
            {
                return false;
            }
            if (this.CalculatorId.Equals(otherResCreepSIA.CalculatorId) == false)
            {
                return false;
            }
            if (Extension.IsEqual(this.T0, otherResCreepSIA.T0, 0.001) == false)
            {
                return false;
            }
            if (Extension.IsEqual(this.CreepCoefficient, otherResCreepSIA.CreepCoefficient, 0.1) == false)
            {
                return false;
            }
            if (Extension.IsEqual(this.Phit_t0_DIN, otherResCreepSIA.Phit_t0_DIN, 0.1) == false)
            {
                return false;
            }
            if (Extension.IsEqual(this.Alphae_quasi_perm, otherResCreepSIA.Alphae_quasi_perm, 0.1) == false)
            {
                return false;
            }
            if (Extension.IsEqual(this.Stress, otherResCreepSIA.Stress, 0.00001) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// XORs the hashes of the same seven fields that Equals compares, using their exact values
        /// rather than the tolerances.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Automatic.GetHashCode() ^
                   this.T0.GetHashCode() ^
                   this.CalculatorId.GetHashCode() ^
                   this.CreepCoefficient.GetHashCode() ^
                   this.Phit_t0_DIN.GetHashCode() ^
                   this.Alphae_quasi_perm.GetHashCode() ^
                   this.Stress.GetHashCode();
        }        

        #endregion
    }

    #endregion

    #region CreepStageSIA

    /// <summary>
    /// Adds nothing and inherits ResCreepSIA's equality and hashing, so a stage result is compared
    /// like a plain creep result.
    /// </summary>
    [Serializable]
    public class ResCreepStageSIA : ResCreepSIA, IResCreepStageSIA
    {
        public ResCreepStageSIA() : base(false, Guid.Empty) { }
        public ResCreepStageSIA(bool automatic, Guid calculatorId) : base(automatic, calculatorId) { }
    }

    #endregion

    #region ResShrinkageSia

    [Serializable]
    public class ResShrinkageSIA : ResShrinkage
    {
        /// <summary>
        /// Unlike the creep defaults, which pass false, this passes true as the first base
        /// argument, with an empty calculator id.
        /// </summary>
        public ResShrinkageSIA() : base(true, Guid.Empty) { }

        /// <summary>Basic autogenous shrinkage strain.</summary>
        [XmlIgnore]
        public double? Betatts { get; set; }

        /// <summary>Final value of basic autogenous shrinkage strain.</summary>
        [XmlIgnore]
        public double? Epscsinf { get; set; }

        /// <summary>Final value of drying shrinkage strain.</summary>
        [XmlIgnore]
        public double? EpscdInf { get; set; }

        /// <summary>For graphical using.</summary>
        [XmlIgnore]
        public double? Epsca { get; set; }

        /// <summary>For graphical using.</summary>
        [XmlIgnore]
        public double? Epscs { get; set; }
    }

    #endregion

    #region ResDesignReinforcementOneCombiSIA

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Design={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
    public class ResDesignReinforcementOneCombiSIA : ResDesignReinforcementOneCombi
    {
        /// <summary>
        /// The default time is 28*24*60*60 = 2,419,200, the number of seconds in 28 days, used with
        /// a permanent SLS combination and no check angle. Both constructors set ModelTypeTot to
        /// SP001 after the base constructor runs.
        /// </summary>
        public ResDesignReinforcementOneCombiSIA() : base(CombinationType.PermanentDesignSLS, 28*24*60*60, null) { this.ModelTypeTot = ReinfSectModelType.SP001; }
        public ResDesignReinforcementOneCombiSIA(CombinationType combiType, double time, double? checkAngle) : base(combiType, time, checkAngle) { this.ModelTypeTot = ReinfSectModelType.SP001; }
    }

    #endregion
}
